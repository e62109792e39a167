using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AraCrypt;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Dao.Core;
using TellaLin.Dao.Users;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Core.Services.NUnits
{
    /// <summary>
    /// Makes the tests' database anew (TestDb/TellaLin.CoreServicesTest.mdb) and sets it as the default connection the
    /// services open: admin, manager (projects and times), testuser (times), viewer (view rights only) and protected
    /// (times, password "password"); all registered for the trial, as after their first logon.
    /// </summary>
    public static class TestDatabase
    {
        public static void Create()
        {
            var connection = Factory.DatabaseProvider.CreateConnection();
            connection.DatabaseFile = Path.GetFullPath(Path.Combine("TestDb", "TellaLin.CoreServicesTest.mdb"));
            connection.TpDatabaseType = TpDatabaseType.Access;
            Directory.CreateDirectory(Path.GetDirectoryName(connection.DatabaseFile));
            File.Delete(connection.DatabaseFile);
            Factory.DatabaseProvider.CreateDatabase(connection);
            Factory.DatabaseProvider.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());

            var userIds = new List<Guid>
                {
                    AddUser(connection, "admin", UserRights.Admin, null),
                    AddUser(connection, "manager", UserRights.Full, null),
                    AddUser(connection, "testuser", UserRights.Edit, null),
                    AddUser(connection, "viewer", UserRights.View, null),
                    AddUser(connection, "protected", UserRights.Edit, Md5Crypt.ComputeHash("password"))
                };
            Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).RegisterUsers(connection, userIds);
            ClientFactory.TpClientGuiProvider.SetDefaultConnection(connection);
        }

        /// <summary>The authentication a client of the user sends (without password).</summary>
        public static TpAuthentication As(string user)
        {
            return new TpAuthentication(new CultureInfo("en-US"), TpProducts.ApplicationKey, user, null);
        }

        private static Guid AddUser(TellaLin.Dao.ITellaLinConnection connection, string logonName, UserRights rights, string passwordHash)
        {
            IUser user = Factory.UserService.CreateUser(connection, logonName);
            user.Rights = rights;
            user.Md5PassHash = passwordHash;
            return Factory.UserService.SaveUser(connection, user).Id;
        }
    }
}
