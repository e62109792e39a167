/*
 * Tests the summary service on the test database for the current user. It covers monthly summaries
 * for an empty month, a fully booked month and a future month, summary searches by time span and
 * by current month, and setting and clearing the summary lock date. Setup runs before each test
 * and deletes every time entry that a default filter returns, so each test starts from its own
 * bookings. The tests book entries through the time entry service, call CalculateSummary, and
 * compare the loaded summaries with the work model and the holiday service.
 */
using System;
using System.Collections.Generic;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Utils;
using NUnit.Framework;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Interfaces.SummaryService;
using Factory=TellaLin.Business.Factory;

namespace TellaLin.Facade.NUnits
{
  /// <summary>
  /// Summary description for SummaryServiceTest.
  /// </summary>
  [TestFixture]
  public class SummaryServiceTest
    : BaseInterfaceTest<ISummaryService>
  {
    #region Konstruktor

    /// <summary>
    /// Hands the business factory's summary service to the base class, which exposes it to the
    /// tests as Service.
    /// </summary>
    public SummaryServiceTest()
      :base(Factory.SummaryService)
    {}

    #endregion

    #region Test implementation

    [SetUp]
    public void Setup()
    {
      ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;

      // A filter stub with its default settings; every entry it matches is deleted.
      TimeEntryFilterStub timeEntryFilter = new TimeEntryFilterStub();

      // Get all exist entries. All need to be deleted.
      List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(
        connection, timeEntryFilter);

      // Deletes by the ids of the found entries, so later summary calculations see only the
      // bookings the test itself makes.
      Factory.TimeEntryService.DeleteTimeEntries(connection, TypeHelper.ExtractIds(entries));
    }

    [Test]
    public void SimpleCreateOfEmptySummary()
    {
      ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
      IUser user = GetCurrentUser(connection);

      DateTime date = DateTime.Today;
      // With no bookings, calculating the current month must still store a summary that
      // LoadSummary can return.
      Service.CalculateSummary(connection, user.Id, date.Month, date.Year);

      ISummary summary =
        Service.LoadSummary(connection, user.Id, date.Month, date.Year);
      Assert.IsNotNull(summary, "Simple summary could not created.");
    }

    /// <summary>
    /// This test case should offer a complete check of all monthly summary relevant
    /// values.
    /// </summary>
    [Test]
    public void TestCompleteMonthSummary()
    {
      ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
      IUser user = GetCurrentUser(connection);
      // The span runs from 08:00 on the first day to 16:00 on the last day of the current month;
      // in a 30-day month, that is the 1st at 08:00 to the 30th at 16:00.
      DateTime beginOfSpan = TimeHelper.FirstDateInMonth(DateTime.Now).AddHours(8);
      DateTime endOfSpan = TimeHelper.LastDateInMonth(DateTime.Now).AddHours(16);

      // Create TimeEntry from beginOfSpan to endOfSpan
      IWorkday workmodel;
      DateTime startDate = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, 
        beginOfSpan, out workmodel);
      ITimeEntry timeEntry = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, startDate);
      // Saved as a series with its logoff time at the end of the month; the test expects this to
      // book every workday of the month.
      timeEntry.LogoffTime = endOfSpan;
      timeEntry.Description = "Complete Month Summary";

      TimeEntrySaveResult timeEntryResult;
      Factory.TimeEntryService.SaveTimeEntrySeries(connection, timeEntry,
        out timeEntryResult);

      Service.CalculateSummary(connection, user.Id, beginOfSpan.Month, beginOfSpan.Year);
      double expectedWorktime = 0;
      // Starts at midnight of the first day. The last day is included because its midnight lies
      // before endOfSpan at 16:00.
      for (DateTime date = beginOfSpan.Date; date <= endOfSpan; date = date.AddDays(1))
      {
        IDailyBasedSummary dailySummary = Service.LoadDailySummary(connection,
          user.Id, date);

        IWorkday workday = Factory.WorkModelService.GetWorkDayModel(connection, user.Id,
          date.Date);
        bool isBankHoliday = Factory.HolidayService.IsBankHoliday(connection,
          user.Id, date.Date);

        Assert.AreEqual(date, dailySummary.Date, "Date is not as expected.");
        // On a bank holiday the daily worktime must be 0; on other days it must equal the work
        // model's estimated time for that date.
        if (!isBankHoliday)
          Assert.AreEqual(workday.EstimatedWorkTime, dailySummary.Worktime, "Worktime is not like expected.");
        else
          Assert.AreEqual(0, dailySummary.Worktime, "At Bank Holiday we don't expect that the user has to work.");

        // Adds up the per-day expectations. The total must match both the estimated and the booked
        // monthly worktime.
        expectedWorktime += isBankHoliday
          ? 0
          : workday.EstimatedWorkTime;
      }

      ISummary summary =
        Service.LoadSummary(connection, user.Id, beginOfSpan.Month, beginOfSpan.Year);

      Assert.IsNotNull(summary, "Monthly summary could not created.");
      Assert.AreEqual(expectedWorktime, summary.EstimatedWorktime,
        "Estimated worktime does not equal expected worktime from workmodel");
      Assert.AreEqual(expectedWorktime, summary.Worktime,
                      "Real worktime does not equal expected worktime.");
    }

    [Test]
    public void TestForecastSummary()
    {
      ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
      IUser user = GetCurrentUser(connection);

      // Next month lies in the future, so its summary is a forecast.
      DateTime next = DateTime.Today.AddMonths(1);
      Service.CalculateSummary(connection, user.Id, next.Month, next.Year);

      ISummary summary =
        Service.LoadSummary(connection, user.Id, next.Month, next.Year);

      Assert.IsNotNull(summary, "Forecast summary must now be created.");

      // The forecast is saved and then deleted through DeleteForecastSummaries, so the reload
      // below must return null.
      Service.SaveSummary(connection, summary);
      Service.DeleteForecastSummaries(connection, user.Id);

      summary =
        Service.LoadSummary(connection, user.Id, next.Month, next.Year);

      Assert.IsNull(summary, "Forecast summary must now be deleted.");
    }

    [Test]
    public void TestSummarySearch()
    {
      ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
      IUser user = GetCurrentUser(connection);

      // Create TimeEntries
      IWorkday workmodel;
      // Books one entry in each of three consecutive months: November 2008, December 2008 and
      // January 2009. Each entry goes on the next free workday that GetNextFreeWorkday returns for
      // the given start date.
      DateTime startDate = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, 
        new DateTime(2008,11,04), out workmodel);
      ITimeEntry start = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, startDate);

      startDate = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, 
        new DateTime(2008, 12, 01), out workmodel);
      ITimeEntry middle = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, startDate);

      startDate = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, 
        new DateTime(2009, 1, 05), out workmodel);
      ITimeEntry end = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, startDate);

      TimeEntrySaveResult timeEntrySaveResult;
      Factory.TimeEntryService.SaveTimeEntry(connection, start, out timeEntrySaveResult);
      Factory.TimeEntryService.SaveTimeEntry(connection, middle, out timeEntrySaveResult);
      Factory.TimeEntryService.SaveTimeEntry(connection, end, out timeEntrySaveResult);

      // Execute Search
      SummarySearchStub summarySearch = new SummarySearchStub();
      // The span from 4 November 2008 to 5 January 2009 touches November, December and January, so
      // three monthly summaries are expected for the single selected user.
      summarySearch.TimeFrameFiltering = TimeFrameFiltering.TimeSpan;
      summarySearch.StartReporting = new DateTime(2008, 11, 04);
      summarySearch.EndReporting = new DateTime(2009, 1, 5);
      summarySearch.UserFiltering = UserFiltering.Selected;
      summarySearch.FilterUsers = new System.Collections.Generic.List<System.Guid>(1);
      summarySearch.FilterUsers.Add(user.Id);

      List<ISummary> summaries = Service.SearchSummaries(connection, summarySearch);

      Assert.AreEqual(3, summaries.Count, "3 month summaries expected.");

      // Clean up
      System.Collections.Generic.List<System.Guid> timeEntries =
        new System.Collections.Generic.List<System.Guid>();

      // Removes the three entries before the current-month check, so that they cannot add
      // summaries to it.
      timeEntries.Add(start.Id);
      timeEntries.Add(middle.Id);
      timeEntries.Add(end.Id);

      Factory.TimeEntryService.DeleteTimeEntries(connection, timeEntries);

      // Check current month
      // Create TimeEntry
      startDate = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, 
        DateTime.Today, out workmodel);
      // If the next free workday falls in a later month, the current-month check is skipped,
      // because the entry would not be booked in this month.
      if (startDate.Month != DateTime.Today.Month)
        return;

      ITimeEntry current = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, startDate);
      Factory.TimeEntryService.SaveTimeEntry(connection, current, out timeEntrySaveResult);

      summarySearch = new SummarySearchStub();
      summarySearch.TimeFrameFiltering = TimeFrameFiltering.Currentmonth;
      summarySearch.UserFiltering = UserFiltering.All;
      // Searches for the current month across all users; the assertion expects exactly one
      // summary.
      summaries = Service.SearchSummaries(connection, summarySearch);

      Assert.AreEqual(1, summaries.Count, "1 month summary expected.");

      Factory.TimeEntryService.DeleteTimeEntry(connection, current.Id);
    }

    [Test]
    public void TestSummaryLocking()
    {
      ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
      IUser user = GetCurrentUser(connection);

      // Create TimeEntries
      DateTime today = DateTime.Today;
      // The first day of the month three months back; for a date in May this is 1 February, so the
      // series booked below spans February to May.
      DateTime prev = TimeHelper.FirstDateInMonth(today).AddMonths(-3);

      IWorkday workmodel;
      DateTime startDate = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, 
        prev, out workmodel);

      ITimeEntry current = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, startDate);
      // The series runs up to today, so it books into four calendar months including the current
      // one.
      current.SetLogoffDate(today);
      current.Description = "Summary Locking Test";

      TimeEntrySaveResult timeEntryResult;
      Factory.TimeEntryService.SaveTimeEntrySeries(connection, current,
        out timeEntryResult);

      // Check locking period
      DateTime? lockDate;
      IList<DateTime> result = Service.GetSummaryLocking(connection,
        user.Id, out lockDate);

      // One entry per month from prev to the current month is expected, four in all, and no lock
      // date has been set yet.
      Assert.AreEqual(4, result.Count, "4 months expected");
      Assert.IsNull(lockDate, "No locking date expected");

      // Locking
      DateTime locking = TimeHelper.FirstDateInMonth(today).AddDays(-1);

      Service.SetSummaryLocking(connection, user.Id, locking);

      result = Service.GetSummaryLocking(connection, user.Id, out lockDate);

      Assert.AreEqual(4, result.Count, "4 months expected");
      Assert.AreEqual(locking, lockDate, "Locking date has not been set as expected.");

      // Clear Locking
      Service.SetSummaryLocking(connection, user.Id, DateTime.MinValue);

      result = Service.GetSummaryLocking(connection, user.Id, out lockDate);

      Assert.AreEqual(4, result.Count, "4 months expected");
      Assert.IsNull(lockDate, "No locking date expected");

      // Clean up
      ITimeEntryFilter timeEntrySearch = new TimeEntryFilterStub();
      // Finds the entries created by the series, using the same range and user, and deletes them
      // by id.
      timeEntrySearch.TimeFrame = TimeEntrySearchTimeFrame.TimeSpan;
      timeEntrySearch.LogonTime = prev;
      timeEntrySearch.LogoffTime = today;
      timeEntrySearch.UserId = user.Id;

      List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(
        connection, timeEntrySearch);

      System.Collections.Generic.List<System.Guid> ids =
        new System.Collections.Generic.List<System.Guid>();
      foreach (ITimeEntry entry in entries)
        ids.Add(entry.Id);

      Factory.TimeEntryService.DeleteTimeEntries(connection, ids);
    }

    #endregion
  }
}
