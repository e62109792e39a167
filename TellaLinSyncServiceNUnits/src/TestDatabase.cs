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

namespace TellaLin.SyncService.NUnits {
    /// <summary>
    /// Makes the tests' database anew (TestDb/TellaLin.SyncTest.mdb) and sets it as the default connection the services open:
    /// testuser (may sync), protected (password "password"), admin, viewer (view rights only), and further users up to the
    /// 38 profiles an administrator may choose from; all registered for the trial, as after their first logon.
    /// </summary>
    public static class TestDatabase {
        public const int ProfileCount = 38;

        public static ITellaLinConnection Connection { get; private set; }

        public static void Create() {
            ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
            connection.DatabaseFile = Path.GetFullPath(Path.Combine("TestDb", "TellaLin.SyncTest.mdb"));
            connection.TpDatabaseType = TpDatabaseType.Access;
            File.Delete(connection.DatabaseFile);
            Factory.DatabaseProvider.CreateDatabase(connection);
            Factory.DatabaseProvider.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());

            List<Guid> userIds = new List<Guid> {
                AddUser(connection, "testuser", UserRights.Edit, null),
                AddUser(connection, "protected", UserRights.Edit, Md5Crypt.ComputeHash("password")),
                AddUser(connection, "admin", UserRights.Admin, null),
                AddUser(connection, "viewer", UserRights.View, null)
            };
            while (userIds.Count < ProfileCount) {
                userIds.Add(AddUser(connection, "user" + userIds.Count, UserRights.View, null));
            }
            AddUser(connection, "norights", UserRights.None, Md5Crypt.ComputeHash("password"));

            Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).RegisterUsers(connection, userIds);
            ClientFactory.TpClientGuiProvider.SetDefaultConnection(connection);
            Connection = connection;
        }

        private static Guid AddUser(ITellaLinConnection connection, string logonName, UserRights rights, string passwordHash) {
            IUser user = Factory.UserService.CreateUser(connection, logonName);
            user.Rights = rights;
            user.Md5PassHash = passwordHash;
            return Factory.UserService.SaveUser(connection, user).Id;
        }
    }
}
