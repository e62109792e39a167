/*
 * Exercises the user service on the shared test database: creating, saving, copying, searching and
 * deleting users. It also tests the rule that a user with time entries cannot be deleted in the
 * default mode. Tests that create users delete them again, so the counts in TestSearchUser see
 * only their own test users. The current user is looked up by the logon name TpClientGuiProvider
 * reports for the connection. EnumerateUserTest lists the Windows logons of the current domain
 * without touching the database.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TellaLin.Interfaces.UserService;
using TellaLin.Business;
using TellaLin.Dao.Users;
using TellaLin.Dao.TimeEntries;
using static TellaLin.Business.Client.ClientFactory;
using TellaLin.Interfaces;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using PrilaVia.Utils;
using TellaLin.Xtras;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class UserServiceTest : BaseInterfaceTest<IUserService>
	{
		/// <summary>
		/// The factory's user service is the one the tests reach as Service.
		/// </summary>
		public UserServiceTest()
			: base(Factory.UserService)
		{ }


		[Test]
		public void RetrieveCurrentWindowsUser()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Service.GetCurrentUser(connection, TpClientGuiProvider.GetLogonName(connection));
			Console.WriteLine(user.LogonName);
		}

		[Test]
		public void TestSearchUser()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;

			IUser userNo = Service.CreateUser(connection, "TestUser - None");
			IUser userView = Service.CreateUser(connection, "TestUser - View");
			IUser userEdit = Service.CreateUser(connection, "TestUser - Edit");
			IUser userFull = Service.CreateUser(connection, "TestUser - Full");
			IUser userAdmin = Service.CreateUser(connection, "TestUser - Admin");

			userNo.Rights = UserRights.None;
			userView.Rights = UserRights.View;
			userEdit.Rights = UserRights.Edit;
			userFull.Rights = UserRights.Full;
			userAdmin.Rights = UserRights.Administrator;

			Service.SaveUser(connection, userNo);
			Service.SaveUser(connection, userView);
			Service.SaveUser(connection, userEdit);
			Service.SaveUser(connection, userFull);
			Service.SaveUser(connection, userAdmin);

			// The pattern is expected to match all five logon names beginning with TestUser.
			IUserSearch example = new UserSearchStub();
			example.LogonName = "TestUser*";
			List<IUser> users = Service.SearchUsers(connection, example);
			Assert.AreEqual(5, users.Count, "Wrong user count (all Users)");

			// Four of the five users are expected, which fits the user with UserRights.None being
			// left out of the authorized search.
			List<IUser> authorizedUsers = Service.SearchAuthorizedUsers(connection, example);
			Assert.AreEqual(4, authorizedUsers.Count, "Wrong user count (authorized Users)");

			// This call takes no search example, so the five counts every authorized logon in the
			// database, not only the users created here.
			List<IUserLogonView> logons = Service.GetAllAuthorizedUserLogons(connection);
			Assert.AreEqual(5, logons.Count, "Wrong user count (user logon views)");

			Service.DeleteUser(connection, userNo.Id);
			Service.DeleteUser(connection, userView.Id);
			Service.DeleteUser(connection, userEdit.Id);
			Service.DeleteUser(connection, userFull.Id);
			Service.DeleteUser(connection, userAdmin.Id);
		}

		[Test]
		public void CreateAndCopyUser()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Service.GetCurrentUser(connection, TpClientGuiProvider.GetLogonName(connection));
			IUser copyUser = Service.CopyUser(connection, user.Id);
			// The copy is saved before the delete, so the delete removes a stored user.
			Service.SaveUser(connection, copyUser);
			Service.DeleteUser(connection, copyUser.Id);
		}

		[Test]
		public void CreateAndDeleteUser()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			// The first create, save and delete shows that a user with no time entries is deleted
			// directly; the same logon name is then used again.
			IUser user = Service.CreateUser(connection, "fritz");

			Service.SaveUser(connection, user);
			Service.DeleteUser(connection, user.Id);

			user = Service.CreateUser(connection, "fritz");
			Service.SaveUser(connection, user);
			IWorkday dummy;
			// The next free workday from today gives a date on which the new entry can be saved;
			// the workday out value is not used.
			DateTime nextWorkday = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, DateTime.Today, out dummy);
			ITimeEntry entry = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, nextWorkday);

			TimeEntrySaveResult dummyResult;
			Factory.TimeEntryService.SaveTimeEntry(connection, entry, out dummyResult);
			try
			{
				// With a saved time entry, the plain delete must be refused with
				// DeleteUserNotAllowedException.
				Service.DeleteUser(connection, user.Id);
				Assert.Fail("We expected a DeleteUserNotAllowedException.");
			}
			catch (DeleteUserNotAllowedException)
			{
				//OK, entry exists! 
			}
			// DeleteWithTimeEntries is the mode that allows deleting a user who still has time
			// entries.
			Service.DeleteUser(connection, user.Id, DeleteMode.DeleteWithTimeEntries);
			Factory.TimeEntryService.DeleteTimeEntry(connection, entry.Id);
			Service.DeleteUser(connection, user.Id);
		}

		[Test]
		public void EnumerateUserTest()
		{
			// Lists the Windows accounts of the current domain; nothing is asserted, and the names
			// only go to the console.
			List<PrilaVia.Utils.NetworkApi.USER_INFO_0> logons = PrilaVia.Utils.NetworkApi.EnumerateWindowsLogons(Environment.UserDomainName);
			foreach (PrilaVia.Utils.NetworkApi.USER_INFO_0 info in logons)
			{
				Console.WriteLine(info.Username);
			}
		}

		[Test]
		public void TestCopyTypes()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
			IUser user = Factory.UserService.GetCurrentUser(connection, TpClientGuiProvider.GetLogonName(connection));
			// Clone copies the user into a UserStub; equal Ids show that the data came across.
			IUser copy = (IUser) ObjectHelper.Clone<UserStub, IUser>(user);
			Assert.AreEqual(user.Id, copy.Id, "Object not copied as expected");
		}
	}
}
