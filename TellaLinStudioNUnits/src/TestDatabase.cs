/*
 * Builds an Access database in TestDb under the working directory and prefills it with the default
 * holidays. It then adds three users and registers them with the licensing service, and only after
 * that makes the database the default connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AraCrypt;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Users;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// Makes the tests' database anew (TestDb/TellaLin.StudioTest.mdb) and sets it as the default connection: the
    /// terminal's own user (the logon name TpStudioServiceLocator.CreateNewAuthentication sends) as administrator,
    /// "worker" who records time, and "protected" (password "password"); all registered for the trial.
    /// </summary>
    public static class TestDatabase
    {
        public static void Create()
        {
            ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
            connection.DatabaseFile = Path.GetFullPath(Path.Combine("TestDb", "TellaLin.StudioTest.mdb"));
            connection.TpDatabaseType = TpDatabaseType.Access;
            // File.Delete throws when the folder is missing but not when only the file is, so the
            // folder is created first; the delete makes every run start from an empty database.
            Directory.CreateDirectory("TestDb");
            File.Delete(connection.DatabaseFile);
            Factory.DatabaseProvider.CreateDatabase(connection);
            Factory.DatabaseProvider.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());

            List<Guid> userIds = new List<Guid>
            {
                AddUser(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection), UserRights.Admin, null),
                AddUser(connection, "worker", UserRights.Edit, null),
                AddUser(connection, "protected", UserRights.Edit, Md5Crypt.ComputeHash("password"))
            };

            Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).RegisterUsers(connection, userIds);
            // This is set last, so CreateNewAuthentication's logon-name lookup reads this
            // database, whose first user has that same logon name.
            ClientFactory.TpClientGuiProvider.SetDefaultConnection(connection);
        }

        /// <summary>
        /// Creates and saves one user. A null hash means the user has no password, while the hash
        /// of "password" makes the protected profile. Returns the saved user's id so the user can
        /// be licensed.
        /// </summary>
        private static Guid AddUser(ITellaLinConnection connection, string logonName, UserRights rights, string passwordHash)
        {
            IUser user = Factory.UserService.CreateUser(connection, logonName);
            user.Rights = rights;
            user.Md5PassHash = passwordHash;
            return Factory.UserService.SaveUser(connection, user).Id;
        }
    }
}
