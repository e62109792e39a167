/*
 * Exercises the licensing service on the shared test database: adding and removing application
 * licenses, registering users against them and reading the resulting licensing state. Each test
 * gets its connection from TestDatabaseProvider and uses the service handed to the base class.
 * Each test that adds a license removes it again at the end. This matters because every test
 * expects to find exactly one license after its own add, so a license left over from another test
 * would break those count checks.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TellaLin.Business;
using TellaLin.Dao.Users;
using TellaLin.Dao.Licensing;
using TellaLin.Interfaces.LicensingService;
using static TellaLin.Business.Client.ClientFactory;
using TellaLin.UIDataModel.Settings;
using TellaLin.Interfaces;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Dao;
using TellaLin.Dao.Core;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class TpClientLicensingServiceTest : BaseInterfaceTest<TellaLin.Interfaces.LicensingService.ILicensingService>
	{
		/// <summary>
		/// Builds the licensing service for the application key in TpProducts and hands it to the
		/// base class, where the tests reach it as Service.
		/// </summary>
		public TpClientLicensingServiceTest()
			: 
			base(Factory.GetTpClientLicensingService(TpProducts.ApplicationKey))
		{ }

		[TestFixtureTearDown]
		public void Cleanup()
		{
		}

		[Test]
		public void TestLicensingLifeCycle()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser(connection, TpClientGuiProvider.GetLogonName(connection));

			// Initally, there are no application license entries. 
			// Expected, since ApplicationLicenseCount is missing, the license state is LicensingStart
			int count;
			// count is an out value that the test does not check; only the returned state is
			// asserted.
			LicensingState state = Service.GetLicensingState(connection, user.Id, out count);
			Assert.AreEqual(LicensingState.LicensingStart, state);

			List<Guid> userIds = new List<Guid>();
			userIds.Add(user.Id);
			// The license has to exist before RegisterUsers is called, and registering the user
			// then moves the state from LicensingStart to Licensed.
			Service.AddApplicationLicense(connection, "Demo", "66E50820BE4AA335A87F22");
			Service.RegisterUsers(connection, userIds);
			state = Service.GetLicensingState(connection, user.Id, out count);
			Assert.AreEqual(LicensingState.Licensed, state);

			// Unregistering leaves the license in place, which is why the state becomes Unlicensed
			// instead of going back to LicensingStart.
			Service.UnregisterUsers(connection, userIds);
			state = Service.GetLicensingState(connection, user.Id, out count);
			Assert.AreEqual(LicensingState.Unlicensed, state);

			List<IApplicationLicense> license = Service.GetApplicationLicenses(connection);
			Assert.AreEqual(1, license.Count, "Application License count wrong");

			// Removing the only license brings the state back to LicensingStart, the same state
			// seen before any license existed.
			Service.RemoveApplicationLicense(connection, license[0].Id);
			state = Service.GetLicensingState(connection, user.Id, out count);
			Assert.AreEqual(LicensingState.LicensingStart, state);
		}

		[Test]
		public void TestApplicationLicenseExistsException()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser(connection, TpClientGuiProvider.GetLogonName(connection));

			// test adding the same license twice
			try
			{
				Service.AddApplicationLicense(connection, "Demo", "66E50820BE4AA335A87F22");
				// The identical second add is expected to throw, so Assert.Fail is reached only if
				// the duplicate is accepted.
				Service.AddApplicationLicense(connection, "Demo", "66E50820BE4AA335A87F22");
				Assert.Fail("ApplicationLicenseExistsException expected.");
			}
			catch (ApplicationLicenseExistsException)
			{
				// Cleanup sits in the catch block: the duplicate must not have been stored, so
				// exactly one license is found and removed.
				List<IApplicationLicense> license = Service.GetApplicationLicenses(connection);
				Assert.AreEqual(1, license.Count, "Application License count wrong");
				Service.RemoveApplicationLicense(connection, license[0].Id);
			}
		}

		[Test]
		public void TestNoUserLicenseLeftException()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;

			// Two users are created because the single license can take only one of them.
			IUser user1 = Factory.UserService.CreateUser(connection, "test01");
			IUser user2 = Factory.UserService.CreateUser(connection, "test02");

			Factory.UserService.SaveUser(connection, user1);
			Factory.UserService.SaveUser(connection, user2);
			List<Guid> userIds;

			try
			{
				Service.AddApplicationLicense(connection, "SingleLicense", "71E9162ABE88A337AD"); // number of user licenses = 1 (other tests could have foiled this, so use teardown)
				userIds = new List<Guid>();
				userIds.Add(user1.Id);
				Service.RegisterUsers(connection, userIds);

				userIds = new List<Guid>();
				userIds.Add(user2.Id);
				// Registering the second user exceeds the one user license and is expected to
				// raise NoUserLicenseLeftException.
				Service.RegisterUsers(connection, userIds);
				Assert.Fail("NoUserLicenseLeftException expected");
			}
			catch (NoUserLicenseLeftException)
			{
			}

			// Cleanup runs once the expected exception has been caught: the two users are deleted
			// first, then the one license added above is removed.
			Factory.UserService.DeleteUser(connection, user1.Id);
			Factory.UserService.DeleteUser(connection, user2.Id);

			List<IApplicationLicense> license = Service.GetApplicationLicenses(connection);
			Assert.AreEqual(1, license.Count, "Application License count wrong");
			Service.RemoveApplicationLicense(connection, license[0].Id);
		}

		[Test]
		public void TestApplicationLicenseException()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			try
			{
				// A key this short is expected to be rejected with ApplicationLicenseException, so
				// nothing is stored and no cleanup follows.
				Service.AddApplicationLicense(connection, "Demo", "ABCDE");
				Assert.Fail("ApplicationLicenseException has been expected.");
			}
			catch (ApplicationLicenseException)
			{
			}
		}
	}
}
