/*
 * Drives the logging service through start, break, commit, end and cancel sequences for the
 * current user, then checks how many time entries each sequence leaves in the database. Each test
 * first saves the user's logging settings and records the time before starting. It then sleeps
 * real seconds while logging runs, closes the run, searches entries between the recorded start and
 * end, and asserts the count. Setup deletes the entries returned by a blank-filter search before
 * every test, and found entries are deleted after most tests.
 */
using System;
using NUnit.Framework;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Business;
using TellaLin.Dao.Core;
using TellaLin.Interfaces.TimeEntrfyLoggingService;
using System.Collections.Generic;
using System.Threading;
namespace TellaLin.Facade.NUnits
{
	/// <summary>
	/// The LongRunning category lets runners include or exclude these tests as a group; each one
	/// blocks on Thread.Sleep for at least 15 seconds, and RoundLogging for over two minutes.
	/// </summary>
	[TestFixture, Category("LongRunning")]
	public class TimeEntryLoggingServiceTest : BaseInterfaceTest<ITimeEntryLoggingService>
	{
		public TimeEntryLoggingServiceTest()
			: base ( Factory.TimeEntryLoggingService )
		{ }

		/// <summary>
		/// NUnit runs this before each test: it searches with a new, unset filter stub and deletes
		/// every entry that search returns, so the count assertions start from that state.
		/// </summary>
		[SetUp]
		public void Setup()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(connection, new TimeEntryFilterStub());
			Factory.TimeEntryService.DeleteTimeEntries(connection, TypeHelper.ExtractIds(entries));
		}

		[Test]
		public void WorktimeLogging()
		{			
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser ( connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName ( connection ) );

			// The settings are stored per user and persist, so they are saved before logging
			// starts and stay in effect for later tests that do not overwrite them.
			INorneRexSettings settings = Factory.ConfigurationProvider.LoadNorneRexSettings ( connection, user.Id );
			settings.RecordBreakTimeAsSeparateEntries = false;
			settings.Precision = TpPrecision.Minutes;
			Factory.ConfigurationProvider.SaveNorneRexSettings ( connection, user.Id, settings );


			// begin is read before logging starts and end after it stops, so the search window
			// covers the whole logged interval.
			DateTime begin = DateTime.Now;
			TimeSpan wait = new TimeSpan (0,0,15 );
			// Logging targets the default project, with Guid.Empty and an empty string passed for
			// the two trailing arguments.
			Service.StartWorkTimeLogging ( connection, user.Id, Factory.ProjectService.GetDefaultProjectId ( connection ),
				Guid.Empty, String.Empty );
			Thread.Sleep ( wait );
			// CommitLogging closes the 15-second run, after which exactly one entry must lie
			// between begin and end.
			Service.CommitLogging ( connection, user.Id );

			DateTime end = DateTime.Now;
			ITimeEntryFilter filter = new TimeEntryFilterStub();
			filter.UserId = user.Id;
			filter.LogonTime = begin;
			filter.LogoffTime = end;

			List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(connection, filter);
			Assert.IsTrue ( entries.Count == 1, "One entry expected" );
			Factory.TimeEntryService.DeleteTimeEntries(connection, TypeHelper.ExtractIds(entries));
		}

		[Test]
		public void EndLogging()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser ( connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName ( connection ) );
			INorneRexSettings settings = Factory.ConfigurationProvider.LoadNorneRexSettings ( connection, user.Id );
			settings.RecordBreakTimeAsSeparateEntries = false;
			settings.Precision = TpPrecision.Minutes;
			Factory.ConfigurationProvider.SaveNorneRexSettings ( connection, user.Id, settings );

			DateTime begin = DateTime.Now;
			TimeSpan wait = new TimeSpan (0,0,15 );
			Service.StartWorkTimeLogging ( connection, user.Id, Factory.ProjectService.GetDefaultProjectId ( connection ),
				Guid.Empty, String.Empty );
			Thread.Sleep ( wait );
			// EndLogging is the other way to close the run and must also yield exactly one entry.
			Service.EndLogging ( connection, user.Id );

			DateTime end = DateTime.Now;
			ITimeEntryFilter filter = new TimeEntryFilterStub();
			filter.UserId = user.Id;
			filter.LogonTime = begin;
			filter.LogoffTime = end;

			List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(connection, filter);
			Assert.IsTrue ( entries.Count == 1, "One entry expected" );
			Factory.TimeEntryService.DeleteTimeEntries(connection, TypeHelper.ExtractIds(entries));
		}

		[Test]
		public void CancelLogging()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser ( connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName ( connection ) );
			INorneRexSettings settings = Factory.ConfigurationProvider.LoadNorneRexSettings ( connection, user.Id );
			settings.RecordBreakTimeAsSeparateEntries = false;
			settings.Precision = TpPrecision.Minutes;
			Factory.ConfigurationProvider.SaveNorneRexSettings ( connection, user.Id, settings );

			DateTime begin = DateTime.Now;
			TimeSpan wait = new TimeSpan ( 0, 0, 15 );
			Service.StartWorkTimeLogging ( connection, user.Id, Factory.ProjectService.GetDefaultProjectId ( connection ),
				Guid.Empty, String.Empty );
			Thread.Sleep ( wait );
			// Cancelling must leave no entry in the window, so nothing is deleted afterwards.
			Service.CancelLogging ( connection, user.Id );

			DateTime end = DateTime.Now;
			ITimeEntryFilter filter = new TimeEntryFilterStub();
			filter.UserId = user.Id;
			filter.LogonTime = begin;
			filter.LogoffTime = end;

			List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(connection, filter);
			Assert.IsTrue ( entries.Count == 0, "Zero entry expected, because we cancelled" );
		}

		[Test]
		public void IncludedBreakTimeLogging()
		{		
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser ( connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName ( connection ) );

			INorneRexSettings settings = Factory.ConfigurationProvider.LoadNorneRexSettings ( connection, user.Id );
			settings.Precision = TpPrecision.Minutes;
			settings.RecordBreakTimeAsSeparateEntries = false;
			Factory.ConfigurationProvider.SaveNorneRexSettings ( connection, user.Id, settings );

			// With break time kept inside the work entry, one entry is expected for the
			// work-then-break sequence.
			RecordWithBreakTime(connection, user, 1);
		}

		/// <summary>
		/// Shared by both break tests: 15 seconds of work and 15 seconds of break, then two
		/// commits. The number of entries in the window must then equal expectedEntries, and those
		/// entries are deleted.
		/// </summary>
		private void RecordWithBreakTime ( ITellaLinConnection connection, IUser user, Int32 expectedEntries )
		{
			DateTime begin = DateTime.Now;
			TimeSpan wait = new TimeSpan ( 0, 0, 15 );
			Service.StartWorkTimeLogging ( connection, user.Id, Factory.ProjectService.GetDefaultProjectId ( connection ),
				Guid.Empty, String.Empty );
			Thread.Sleep ( wait );
			Service.StartBreakTimeLogging ( connection, user.Id );
			Thread.Sleep ( wait );
			// CommitLogging is called twice after the break has started, against a single
			// StartWorkTimeLogging; the count check covers the outcome of both calls.
			Service.CommitLogging ( connection, user.Id );
			Service.CommitLogging ( connection, user.Id );

			DateTime end = DateTime.Now;
			ITimeEntryFilter filter = new TimeEntryFilterStub ();
			filter.UserId = user.Id;
			filter.LogonTime = begin;
			filter.LogoffTime = end;

			List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries ( connection, filter );
			Assert.AreEqual ( expectedEntries, entries.Count, "Unexpected entry count" );
			Factory.TimeEntryService.DeleteTimeEntries ( connection, TypeHelper.ExtractIds ( entries ) );
		}

		[Test]
		public void SeparateBreakTimeLogging()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser ( connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName ( connection ) );

			INorneRexSettings settings = Factory.ConfigurationProvider.LoadNorneRexSettings ( connection, user.Id );
			settings.RecordBreakTimeAsSeparateEntries = true;
			settings.Precision = TpPrecision.Minutes;
			Factory.ConfigurationProvider.SaveNorneRexSettings ( connection, user.Id, settings );

			// Separate break entries are switched on here, and the expected count passed is 1, the
			// same as in IncludedBreakTimeLogging.
			RecordWithBreakTime ( connection, user, 1 );
		}

		[Test]
		public void RoundLogging()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser ( connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName ( connection ) );

			INorneRexSettings settings = Factory.ConfigurationProvider.LoadNorneRexSettings(connection, user.Id);
			// Only precision is changed here; RecordBreakTimeAsSeparateEntries keeps whatever
			// value was last saved for this user, which depends on the test that ran before.
			settings.Precision = TpPrecision.HundrendedsOfHour;
			Factory.ConfigurationProvider.SaveNorneRexSettings ( connection, user.Id, settings );

			while ( DateTime.Now.Second != 00 ) Thread.Sleep(100);
			// The loop above polls every 100 ms until the clock's seconds reach zero, so logging
			// starts on a minute boundary; begin is then moved one minute back to widen the search
			// window.
			DateTime begin = DateTime.Now.AddMinutes(-1);
			// Logging lasts 2 minutes 15 seconds, 135 seconds in all.
			TimeSpan wait = new TimeSpan (0,2,15 );
			Service.StartWorkTimeLogging ( connection, user.Id,
                Factory.ProjectService.GetDefaultProjectId ( connection ),
				Guid.Empty, String.Empty );
			Thread.Sleep ( wait );
			Service.CommitLogging ( connection, user.Id );

			// end is moved one minute forward, giving the same margin as begin.
			DateTime end = DateTime.Now.AddMinutes(1);
			ITimeEntryFilter filter = new TimeEntryFilterStub();
			filter.UserId = user.Id;
			filter.LogonTime = begin;
			filter.LogoffTime = end;

			List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(connection, filter);
			Assert.AreEqual ( 1, entries.Count, "Only one entry expected" );
			// The stored duration must be exactly 2:00, so the extra 15 seconds of the 135-second
			// run must not appear under hundredths-of-hour precision.
			Assert.AreEqual ( new TimeSpan ( 0,2,0 ), entries[0].DurationTimeSpan, "Duration of 2 minutes expected");
			Factory.TimeEntryService.DeleteTimeEntries(connection, TypeHelper.ExtractIds(entries));
		}
	}

}
