/*
 * Runs one time entry filter through a full save, search, load, update and delete cycle against
 * the test database. The saved filter is found again by its report title, and the Id from that
 * search result drives every later load, update and delete, so these steps must stay in this
 * order.
 */
using System.Collections.Generic;
using NUnit.Framework;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Business;
using TellaLin.Interfaces.TimeEntryFilterService;
using TellaLin.Dao.Core;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class TimeEntryFilterServiceTest : BaseInterfaceTest<ITimeEntryFilterService>
	{
		public TimeEntryFilterServiceTest()
			: base ( Factory.TimeEntryFilterService )
		{
		}

		[Test]
		public void TestTimeEntryFilter()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = GetCurrentUser ( connection );

			ITimeEntryFilter filter = new TimeEntryFilterStub();
			filter.Confidentiality = Confidentiality.Personal;
			filter.ReportTitle = "TestTimeEntrySearch";
			filter.TimeFrame = TimeEntrySearchTimeFrame.Today;

			Service.SaveTimeEntryFilter ( connection, filter );

			ITimeEntryFilterSearch search = new TimeEntryFilterSearchStub ();
			// Confidentiality NotSet together with the user's Id forms the search, and the
			// Personal filter just saved must come back from it for the test to continue.
			search.Confidentiality = Confidentiality.NotSet;
			search.UserId = user.Id;
			List<ITimeEntryFilter> searchresult = Service.SearchTimeEntryFilters ( connection, search );
			// List.Find returns the first item with a matching title, or null when none match,
			// which the next assert reports. A leftover filter with the same title from an earlier
			// run would be the one picked.
			ITimeEntryFilter searchFilter = searchresult.Find ( delegate ( ITimeEntryFilter item )
			{
				return item.ReportTitle == filter.ReportTitle;
			} );

			Assert.IsNotNull ( searchFilter, "Search not found" );

			ITimeEntryFilter loadedFilter = Service.LoadTimeEntryFilter ( connection, searchFilter.Id );
			Assert.IsNotNull ( loadedFilter, "Unable to load TimeEntryFilter" );
			Assert.AreEqual ( filter.Confidentiality, loadedFilter.Confidentiality, "Confidentiality must be equal" );
			Assert.AreEqual ( filter.ReportTitle, loadedFilter.ReportTitle, "ReportTitle must be equal" );
			Assert.AreEqual ( filter.TimeFrame, loadedFilter.TimeFrame, "TimeFrame must be equal" );

			// The change is written with UpdateTimeEntryFilter and then read back by a fresh load,
			// so the assert checks the stored value and not the object in memory.
			loadedFilter.Confidentiality = Confidentiality.Group;
			Service.UpdateTimeEntryFilter ( connection, loadedFilter );
			loadedFilter = Service.LoadTimeEntryFilter ( connection, searchFilter.Id );
			Assert.AreEqual ( Confidentiality.Group, loadedFilter.Confidentiality, "Confidentiality must be set" );

			Service.DeleteTimeEntryFilter ( connection, searchFilter.Id );
			// After deletion, a load by the same Id is expected to return null rather than throw.
			loadedFilter = Service.LoadTimeEntryFilter ( connection, searchFilter.Id );
			Assert.IsNull ( loadedFilter, "Filter hasn't been removed." );
		}
	}
}
