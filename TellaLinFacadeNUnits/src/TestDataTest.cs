/*
 * Fills a SQL Server test database with users, projects with their tasks, and randomized time
 * entries, all read from worksheets of the SpreadsheetML file TestData.xml. CreateTestData is
 * explicit, so it runs only on request. It creates users first, then projects, then time entries,
 * because the time entries look up users and projects by name and skip any row that does not match
 * exactly one of each. ExtractWorksheet turns a named worksheet into a list of dictionaries keyed
 * by the cell values of the first row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Utils;
using NUnit.Framework;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Users;
using TellaLin.Dao.TimeEntries;
using TellaLin.Facade.NUnits.Helper;
using TellaLin.Xtras;
using Factory=TellaLin.Business.Factory;

namespace TellaLin.Facade.NUnits
{
  /// <summary>
  /// This class offers methods to create testdata.
  /// </summary>
  [TestFixture]
  public class TestDataTest
  {
    #region Initialize

    /// <summary>
    /// One shared generator supplies task choices and time variety, so the generated data differs
    /// on every run.
    /// </summary>
    private readonly Random rnd = new Random();
    /// <summary>
    /// A relative path, resolved against the working directory of the test run.
    /// </summary>
    private const string TestData = "TestData.xml";

    [Test()]
    [Category("InitialSqlServer")]
    [Explicit()]
    public void CreateTestData()
    {
      Xtras.TellaLinHelper.Initialize();
      ITellaLinConnection connection = TestDatabaseProvider.SqlServerConnection;

      // Order matters: time entries need the users and projects to exist already.
      CreateUsers(connection);
      CreateProjects(connection);
      CreateTimeEntries(connection);
    }

    /// <summary>
    /// Each row of the Users worksheet names a Project and a LogonName. Time entries are booked for
    /// that user on that project.
    /// </summary>
    private void CreateTimeEntries(ITellaLinConnection connection)
    {
      string[] header;

      List<Dictionary<string, string>> users = ExtractWorksheet(
        TestData, "Users", out header);

      foreach (Dictionary<string, string> row in users)
      {
        IProjectSearch projectSearch = new ProjectSearchStub();
        projectSearch.ProjectName = row["Project"];

        List<IProject> projects = Factory.ProjectService.SearchProjects(connection, projectSearch);
        // Rows whose project name matches no project, or more than one, are skipped; the same rule
        // applies to users below.
        if (projects.Count != 1)
          continue;

        IProject project = Factory.ProjectService.LoadProject(connection, projects[0].Id);

        IUserSearch usersSearch = new UserSearchStub();
        usersSearch.LogonName = row["LogonName"];
        List<IUser> loadedUsers = Factory.UserService.SearchUsers(connection, usersSearch);
        if (loadedUsers.Count != 1)
          continue;

        IUser user = Factory.UserService.LoadUser(connection, loadedUsers[0].Id);

        // Projects without a time limit get entries from 1 January 2007. The end is capped at
        // today, so no entries are booked in the future.
        DateTime firstDate = project.IsProjectTimeLimited ? project.StartDate : new DateTime(2007, 1, 1);
        DateTime lastDate = project.IsProjectTimeLimited ? project.EndDate : DateTime.Today;
        if (lastDate > DateTime.Today)
          lastDate = DateTime.Today;

        // taskIndex and repate carry over from day to day within one row: a task is drawn, then
        // kept for repate more working days, where repate is between 0 and 9.
        int taskIndex = 0;
        int repate = 0;
        for (DateTime date = firstDate; date <= lastDate; date = date.AddDays(1))
        {
          Console.WriteLine(string.Format("Create TimeEntry for {0} at {1}",
            user.LogonName, date.ToShortDateString()));

          IWorkday workday = Factory.WorkModelService.GetWorkDayModel(connection, user.Id,
            date.Date);
          bool isBankHoliday = Factory.HolidayService.IsBankHoliday(connection, user.Id,
            date.Date);

          // Entries are booked only on days the work model marks as workdays that are not bank
          // holidays.
          if (workday.HasToWork && !isBankHoliday)
          {
            // Work on same task for a few hours to prevent breaks
            if (repate == 0) 
            {
              // rnd.Next() is never negative, so the modulo gives an index from 0 to
              // TaskList.Count - 1; the project must therefore have at least one task.
              taskIndex = rnd.Next() % project.TaskList.Count;
              repate = rnd.Next() % 10;
            }
            else
              --repate;

            // Create time entry
            IWorkday dummy;
            // The entry is created on the date GetNextFreeWorkday returns, which can differ from
            // the loop date.
            DateTime newDate = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, 
              date, out dummy);
            ITimeEntry item = Factory.TimeEntryService.CreateNewTimeEntry(
              connection, user.Id, newDate);

            item.ProjectId = project.Id;
            item.Description = project.TaskList[taskIndex].Description;
            // Some variety in logon time
            item.LogonTime = item.LogonTime.Date.AddHours(workday.BeginOfWork.TimeOfDay.TotalHours +
              rnd.NextDouble() - 1);
            // Logoff time gets the same kind of random shift from the end of work.
            item.LogoffTime = item.LogoffTime.Date.AddHours(workday.EndOfWork.TimeOfDay.TotalHours +
              rnd.NextDouble() - 1);
              
            // The break is shifted in the same way but clamped at 0; for example, 0.5 + 0.2 - 1 =
            // -0.3 becomes 0.
            if (workday.IsBreakDefined)
              item.BreakTime100 = Math.Max(workday.EstimatedBreakTime + rnd.NextDouble() - 1, 0);
                
            TimeEntrySaveResult result;
            Factory.TimeEntryService.SaveTimeEntry(connection, item, false, out result);
          }
        }

        // Recalculates only the current month's summary, once for each row, after all of that
        // row's entries are saved.
        Factory.SummaryService.CalculateSummary(connection, user.Id, 
          DateTime.Today.Month, DateTime.Today.Year);
      }
    }

    /// <summary>
    /// Reads the Projects and Tasks worksheets. Tasks are attached to the project whose name equals
    /// the task row's ProjectName exactly.
    /// </summary>
    private void CreateProjects(ITellaLinConnection connection)
    {
      string[] projectHeader, taskHeader;

      List<Dictionary<string, string>> projects = ExtractWorksheet(
        TestData, "Projects", out projectHeader);
      List<Dictionary<string, string>> tasks = ExtractWorksheet(
        TestData, "Tasks", out taskHeader);

      foreach (Dictionary<string, string> row in projects)
      {
        IProject project = Factory.ProjectService.CreateProject(connection);
        project.ProjectName = row["ProjectName"];
        // double.Parse and DateTime.Parse below use the current culture, so the cell texts must
        // match its number and date formats.
        project.PricePerHour = double.Parse(row["PricePerHour"]);
        project.Vat = double.Parse(row["MwSt"]);
        // The cell holds a known color name, which is stored as its ARGB integer.
        project.TextColor = Color.FromName(row["TextColorObject"]).ToArgb();
        // Empty date cells leave the dates the new project already has.
        if (!string.IsNullOrEmpty(row["StartDate"]))
          project.StartDate = DateTime.Parse(row["StartDate"]);
        if (!string.IsNullOrEmpty(row["EndDate"]))
          project.EndDate = DateTime.Parse(row["EndDate"]);

        foreach (Dictionary<string, string> taskRow in tasks)
        {
          if (taskRow["ProjectName"] == project.ProjectName)
          {
            ITask task = new TaskStub();
            task.Description = taskRow["Task"];
             
            project.TaskList.Add(task);
          }
        }

        Console.WriteLine(string.Format("Create Project {0}", project.ProjectName));

        Factory.ProjectService.SaveProject(connection, project, null);
      }
    }

    private void CreateUsers(ITellaLinConnection connection)
    {
      string[] header;

      List<Dictionary<string, string>> users = ExtractWorksheet(
        TestData, "Users", out header);

      foreach (Dictionary<string, string> row in users)
      {
        IUser user = Factory.UserService.CreateUser(connection, row["LogonName"]);
        user.UserName = row["UserName"];
        // The Rights text must match a UserRights member name; Enum.Parse is case-sensitive here.
        user.Rights = (UserRights)Enum.Parse(typeof(UserRights), row["Rights"]);
        Guid countryId;
        Guid districtId;
        SetCountryAndDistrictId(connection, out countryId, row["Country"],
          out districtId, row["District"]);
        user.DefaultCountryId = countryId;
        user.DefaultDistrictId = districtId;

        Console.WriteLine(string.Format("Create User {0}", user.LogonName));

        Factory.UserService.SaveUser(connection, user);
      }
    }

    /// <summary>
    /// Resolves the country and district names to ids by exact Name match. The district is searched
    /// only among the districts of the country that was found.
    /// </summary>
    private void SetCountryAndDistrictId(ITellaLinConnection connection, 
      out Guid countryId, string country, out Guid districtId, string district)
    {
      List<ICountry> countries =
        Factory.HolidayService.GetCountryCollection(connection);
      countryId = countries.Find(
        delegate(ICountry value){ return value.Name == country; }).Id;

      List<IDistrict> districts =
        Factory.HolidayService.GetDistrictCollection(connection, countryId);
      districtId = districts.Find(
        delegate(IDistrict value){ return value.Name == district; }).Id;
    }

    #endregion

    #region Excel Extraction

    /// <summary>
    /// Reads the worksheet in two passes. The first pass takes the column count from the Table
    /// element's ExpandedColumnCount. The second pass reads every row with child elements into a
    /// string array of that width. The first such row becomes the header, and each later row
    /// becomes a dictionary from header names to cell values.
    /// </summary>
    private List<Dictionary<string, string>> ExtractWorksheet(string excelXmlFile, 
      string worksheet, out string[] header)
    {
      //open the xml file into an XPathDocument
      XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
      // Binds the ss prefix used in the XPath expressions to the SpreadsheetML namespace.
      nsmgr.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
      XmlReaderSettings settings = new XmlReaderSettings();
      // With DTDs prohibited and no resolver, the reader loads no external DTDs or entities.
      settings.DtdProcessing = DtdProcessing.Prohibit;
      settings.XmlResolver = null;
      XPathDocument document;
      using (XmlReader reader = XmlReader.Create(excelXmlFile, settings))
        document = new XPathDocument(reader);

      XPathNavigator navigator = document.CreateNavigator();
      XPathExpression getColumnCountExpression = navigator.Compile(
        string.Format("/ss:Workbook/ss:Worksheet[@ss:Name='{0}']/*", worksheet));
      getColumnCountExpression.SetContext(nsmgr);


      XPathNodeIterator nodes =
        navigator.Select(getColumnCountExpression);

      // Extract the column count
      int columnCount = 0;
      while (nodes.MoveNext())
      {
        // XPathNavigator.Name is the qualified name, so this matches only an unprefixed Table
        // element. If none is found, columnCount stays 0.
        if (nodes.Current.Name == "Table")
        {
          string expandedColumnCount = nodes.Current.GetAttribute("ExpandedColumnCount", 
            "urn:schemas-microsoft-com:office:spreadsheet");

          columnCount = int.Parse(expandedColumnCount);
          break;
        }
      }

      // Selects all children of Table; elements without children are skipped below, so only rows
      // with cells are read.
      XPathExpression getValuesExpression = navigator.Compile(string.Format(
        "/ss:Workbook/ss:Worksheet[@ss:Name='{0}']/ss:Table/*", worksheet));
      getValuesExpression.SetContext(nsmgr);
      nodes = navigator.Select(getValuesExpression);

      // Sample Header:
      //  "StartDate", "ProjectName", "PricePerHour", "MwSt", 
      //  "Description", "Hours", "OpenMonth", "AbsencePeriod"
      // Sample:
      //  "2007-01-01T00:00:00.000", "--", "0", "0", "Office", "8", "Y", "N"
      List<Dictionary<string, string>> content = 
        new List<Dictionary<string, string>>();
      header = null;

      while (nodes.MoveNext())
      {
        if (nodes.Current.HasChildren)
        {
          string[] row = new string[columnCount];
          int column = 0;

          XPathNodeIterator cells = nodes.Current.SelectChildren(XPathNodeType.Element);
          while (cells.MoveNext())
          {
            // ss:Index is 1-based and skips omitted cells. For example, a first cell followed by a
            // cell with Index="4" fills row[0] and row[3], and leaves row[1] and row[2] null.
            string cellIndex = cells.Current.GetAttribute("Index",
              "urn:schemas-microsoft-com:office:spreadsheet");
            if (!string.IsNullOrEmpty(cellIndex))
              column = int.Parse(cellIndex) - 1;
            // Value is the concatenated text of the cell, such as the text of its data element.
            row[column++] = cells.Current.Value;
          }

          // The first row with cells is taken as the header and is not added to the content.
          if (header == null)
            header = row;
          else
          {
            Dictionary<string, string> rowValues = new Dictionary<string, string>(columnCount);
            for(int i = 0; i < columnCount; i++)
            {
              // Each header name keys the value in its column; cells that are missing are stored
              // as null.
              rowValues.Add(header[i], row[i]);
            }

            content.Add(rowValues);
          }
        }
      }

      return content;
    }

    #endregion
  }
}
