/*
 * Fetches the current user's time entries for the whole calendar year containing today and passes
 * them, with a Date and an Irc column, to the export service's clipboard builder in copy mode. The
 * test has no assertion, so it passes whenever the search and the clipboard build finish without
 * throwing.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TellaLin.Dao;
using System.Windows.Forms;
using TellaLin.ClientInterfaces.ExportService;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Business;
using WinSys = System.Windows.Forms;
using TellaLin.Dao.Core;
using TellaLin.UIDataModel.Clipboard;
using TellaLin.UIDataModel.Grids;
using TellaLin.Dao.Projects;
namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class TimeEntryExportServiceTest : BaseInterfaceTest<ITimeEntryExportService>
	{	public TimeEntryExportServiceTest()
			: base ( Business.Client.ClientFactory.TimeEntryExportService )
		{

		}
		[Test]
		public void CopyCurrentMonthToClipboard ()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;

			IUser user = Factory.UserService.GetCurrentUser ( connection, Business.Client.ClientFactory.TpClientGuiProvider.GetLogonName ( connection ) );
			DateTime time = DateTime.Today;
			ITimeEntryFilter filter = new TimeEntryFilterStub ();
			filter.UserId = user.Id;
			// Today's year with fixed month and day values bounds the search from midnight January
			// 1 to midnight December 31 of that year.
			filter.LogonTime = new DateTime ( time.Year, 1, 1 );
			filter.LogoffTime = new DateTime ( time.Year, 12, 31 );
			List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries ( connection, filter );
			List<TimeSheetColumn> columns = new List<TimeSheetColumn> ();
			columns.Add ( TimeSheetColumn.Date );
			columns.Add ( TimeSheetColumn.Irc );
			Service.CreateClipboardData ( columns, entries, ViewingSystem.Custom, ClipboardCommand.Copy );
		}
	}
}
