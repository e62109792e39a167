/*
 * Renders every report that the report service lists, using a temporary project and time entry,
 * and exports each one to EMF image files; the test fails on any rendering warning. TestReports
 * saves a project and a time entry for the current user. For each report element it asks the
 * service for a LocalReport, initializes it with a month-wide filter and passes it to Export.
 * Export sets the file-name prefix and resets the stream list before Render calls back into
 * CreateStream once for each stream it needs, and it closes all of those streams afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Reporting.WinForms;
using NUnit.Framework;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Facade.NUnits.Helper;
using TellaLin.UIDataModel.Reports;
using TellaLin.Xtras;
using TellaLin.Xtras.ReportService;
using Factory=TellaLin.Business.Factory;
using TellaLin.Business;

namespace TellaLin.Facade.NUnits
{
  /// <summary>
  /// This class offers a test for the ReportService.
  /// </summary>
  [TestFixture]
  public class ReportServiceTest
    : BaseInterfaceTest<IReportService>
  {
    #region Konstruktor

    /// <summary>
    /// This is the default constructor.
    /// </summary>
    public ReportServiceTest()
      : base(CombiFactory.ReportService)
    { }

    #endregion

    #region Render and Export support

    /// <summary>
    /// File-name prefix for rendered output. Export sets it to the report's display name before
    /// Render invokes CreateStream.
    /// </summary>
    private string renderingReport;
    /// <summary>
    /// Collects the streams that CreateStream opens during one Render call, so that Export can
    /// close them afterwards.
    /// </summary>
    private IList<Stream> streams = new List<Stream>();

    /// <summary>
    /// Render callback that opens a file in the working directory named prefix + name + "." +
    /// extension; for example, prefix "P", name "N" and extension "emf" give "PN.emf".
    /// FileMode.Create overwrites an existing file. The encoding, mimeType and willSeek arguments
    /// are not used.
    /// </summary>
    private Stream CreateStream(string name, string fileNameExtension,
      System.Text.Encoding encoding,
      string mimeType, bool willSeek)
    {
      Stream stream = new FileStream(renderingReport + name + "." + fileNameExtension, FileMode.Create);
      streams.Add(stream);
      return stream;
    }

    private void Export(LocalReport report)
    {
      // Starts a fresh list for each export, so the finally block closes only this report's
      // streams.
      streams = new List<Stream>();

      renderingReport = report.DisplayName;

      Warning[] warnings;
      try
      {
        // Renders EMF images on an 11 x 8.5 inch landscape page with quarter-inch margins.
        report.Render("Image",
                      "<DeviceInfo>"
                      + "  <OutputFormat>EMF</OutputFormat>"
                      + "  <PageWidth>11in</PageWidth>"
                      + "  <PageHeight>8.5in</PageHeight>"
                      + "  <MarginTop>0.25in</MarginTop>"
                      + "  <MarginLeft>0.25in</MarginLeft>"
                      + "  <MarginRight>0.25in</MarginRight>"
                      + "  <MarginBottom>0.25in</MarginBottom>"
                      + "</DeviceInfo>",
                      CreateStream, out warnings);
      }
      catch(Exception ex)
      {
        Exception exception = ex;

        // Writes each message along the InnerException chain to both stdout and stderr, so the
        // root cause is visible before the exception is rethrown.
        do
        {
          Console.Out.WriteLine(exception.Message);
          Console.Error.WriteLine(exception.Message);

          exception = exception.InnerException;
        }
        while(exception != null);

        // A bare throw keeps the original stack trace.
        throw;
      }
      finally
      {
        // Runs even when rendering fails, so every opened file is flushed and released.
        foreach(Stream stream in streams)
          stream.Close();
      }

      // Reached only after a successful Render, which has assigned warnings.
      Assert.AreEqual(0, warnings.Length, "Warnings found in report.");
    }

    #endregion

    [Test]
    public void TestReports()
    {
      // Arranges the data first: a project that started yesterday and a time entry for today on
      // that project, so the reports have something to show.
      ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
      IProject project = Factory.ProjectService.CreateProject(connection);
      project.ProjectName = TestFactory.CreateIdentifier(32);
      project.StartDate = DateTime.Today.AddDays(-1);
      Factory.ProjectService.SaveProject(connection, project, null);

      IUser user = Factory.UserService.GetCurrentUser(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));
      ITimeEntry timeEntry = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, DateTime.Today);
      timeEntry.ProjectId = project.Id;
      TimeEntrySaveResult result;
      timeEntry = Factory.TimeEntryService.SaveTimeEntry(connection, timeEntry,
        out result);

      // Everything from here on is covered by the finally block, which deletes the time entry and
      // the project even if a report throws.
      try
      {
      List<ReportElement> reports = Service.SearchReports();
      foreach(ReportElement reportType in reports)
      {
        string reportName = Service.GetReportName(reportType);
        Console.Out.WriteLine("Create " + reportType + ", " + reportName);

        LocalReport report = Service.CreateReport();
        ITimeEntryFilter timeEntryFilter = new TimeEntryFilterStub();
        // Includes weekends and public holidays, over a one-month time frame.
        timeEntryFilter.ShowPublicHolidays = timeEntryFilter.ShowWeekends = true;
        timeEntryFilter.TimeFrame = TimeEntrySearchTimeFrame.Month;

        report.DisplayName = reportType.ToString();

        IProjectSearch projectSearch = new ProjectSearchStub();
        projectSearch.UserId = user.Id;
        List<IProject> projects = Factory.ProjectService.SearchProjects(connection, projectSearch);
        // Checks that the user sees at least one project, such as the project saved above, before
        // the report is initialized.
        Assert.IsTrue(projects.Count > 0, "No Projects found");

        Service.InitializeReport(connection, reportType, report, user.Id, timeEntryFilter);
        Export(report);
      }

      }
      finally
      {
        Factory.TimeEntryService.DeleteTimeEntry(connection, timeEntry.Id);
        Factory.ProjectService.DeleteProject(connection, project.Id);
      }
    }
  }
}
