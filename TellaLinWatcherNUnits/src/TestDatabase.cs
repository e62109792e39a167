/*
 * Builds a fresh Access database for the tests and makes it the client's default connection, then
 * fills in ProjectId for later tests. Create deletes any earlier file, creates and pre-fills the
 * schema, adds two users through AddUser, registers both with licensing, and only then looks up
 * the pre-filled project. Each step relies on the ones before it, so the order must be kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AraCrypt;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Users;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Watcher.NUnits
{
    /// <summary>
    /// Makes the tests' database anew (TestDb/TellaLin.WatcherTest.mdb) as the default connection: the user who runs the
    /// tests (the Watcher's default user, all rights) and editor (password "password"), registered for the trial.
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>The "NN" project of common tasks that PreFillDatabase adds.</summary>
        public static Guid ProjectId { get; private set; }

        public static void Create()
        {
            ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
            connection.DatabaseFile = Path.GetFullPath(Path.Combine("TestDb", "TellaLin.WatcherTest.mdb"));
            connection.TpDatabaseType = TpDatabaseType.Access;
            // Removes the previous run's file so that CreateDatabase starts from nothing;
            // File.Delete throws nothing when the file is absent.
            File.Delete(connection.DatabaseFile);
            Factory.DatabaseProvider.CreateDatabase(connection);
            Factory.DatabaseProvider.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());

            List<Guid> userIds = new List<Guid>
            {
                AddUser(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection), UserRights.Admin, null),
                AddUser(connection, "editor", UserRights.Edit, Md5Crypt.ComputeHash("password"))
            };
            // Registration needs the saved users' Ids, so it has to come after both AddUser calls.
            Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).RegisterUsers(connection, userIds);
            ClientFactory.TpClientGuiProvider.SetDefaultConnection(connection);
            // Single throws unless the search returns exactly one project, so this relies on the
            // pre-filled database holding only that one project at this point.
            ProjectId = Factory.ProjectService.SearchProjects(connection, new ProjectSearchStub()).Single().Id;
        }

        private static Guid AddUser(ITellaLinConnection connection, string logonName, UserRights rights, string passwordHash)
        {
            IUser user = Factory.UserService.CreateUser(connection, logonName);
            user.Rights = rights;
            // The first user gets null here; the sign-on test validates that user without sending
            // any password hash.
            user.Md5PassHash = passwordHash;
            return Factory.UserService.SaveUser(connection, user).Id;
        }
    }
}
