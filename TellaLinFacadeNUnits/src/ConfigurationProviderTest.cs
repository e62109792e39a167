/*
 * Tests for the configuration provider facade that run against the test database connection. Each
 * test loads a settings object, sometimes changes one value, and saves it back, so most tests pass
 * simply when no exception is thrown. Settings scoped to a user need the current user's id, which
 * is fetched first through GetCurrentUser. TipTest is the only test with an assertion.
 */
using System;
using System.Security.Principal;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Interfaces.ConfigurationProvider;
using NUnit.Framework;
using PrilaVia.Windows;
using TellaLin.Utils;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.HolidayService;
using TellaLin.Dao.Settings;
using IConfigurationProvider=TellaLin.Interfaces.ConfigurationProvider.IConfigurationProvider;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class ConfigurationProviderTest : BaseInterfaceTest<IConfigurationProvider>
	{

		/// <summary>
		/// Hands the configuration provider to the base constructor, which stores it as Service and
		/// initializes the helper.
		/// </summary>
		public ConfigurationProviderTest()
			: base(Factory.ConfigurationProvider)
		{ }

		[Test]
		public void TestNorneRexSettings()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
            IUser user = GetCurrentUser(connection);
			INorneRexSettings watcherSettings = Service.LoadNorneRexSettings(connection, user.Id);
			// Saves the unchanged object, so this only checks that a load and save round trip
			// works.
			Service.SaveNorneRexSettings(connection, user.Id, watcherSettings);
		}

		[Test]
		public void TestTpProfileSettings()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			ITpProfileSettings profileSettings = Service.LoadTpProfileSettings(connection);
			// The shared profile settings stay set to Modify after the test; the loaded value is
			// not restored.
			profileSettings.DefaultUserRights = UserRights.Modify;
			Service.SaveTpProfileSettings(connection, profileSettings);
		}

		[Test]
		public void TestTpClientSettings()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
            IUser user = GetCurrentUser(connection);
			ITpClientSettings clientSettings = Service.LoadTpClientSettings(connection, user.Id);
			Service.SaveTpClientSettings(connection, user.Id, clientSettings);
		}

		[Test]
		public void TestTpProjectSettings()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			ITpProjectSettings projectSettings = Service.LoadTpProjectSettings(connection);
			// As above, InstantProjectCreation stays true in the test database afterwards.
			projectSettings.InstantProjectCreation = true;
			Service.SaveTpProjectSettings(connection, projectSettings);
		}

		[Test]
		public void TipTest()
		{
		    ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
            IUser user = GetCurrentUser(connection);
            // Every name of the TipResources enum is used as a tip key, so each known tip gets
            // hidden for this user.
            foreach (string tip in Enum.GetNames(typeof(CommonDialogs.TipResources)))
			{
                Service.HideTip(connection, user.Id, tip);
                // Hiding must take effect at once: a following check for the same user and tip has
                // to report false.
                Assert.IsFalse(Service.IsTipAllowedToShow(connection, user.Id, tip));
			}
		}

	}
}
