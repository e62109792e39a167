/*
 * Rebuilds the Access test database from an empty file, adds three users registered for the trial,
 * a project and two time entries, then makes it the default connection and publishes it as
 * Connection. Create has to run before anything reads Connection or the default connection.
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
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Synchronize.NUnits
{
    /// <summary>
    /// Makes the tests' database anew (TestDb/TellaLin.SynchronizeTest.mdb) as the default connection: the sender (an
    /// administrator, with the project "Sync" and one time entry on it, another on the common task "Meeting" of the default
    /// project), the receiver and the password-protected "guarded", all registered for the trial.
    /// </summary>
    public static class TestDatabase
    {
        public const string ProjectName = "Sync";
        public const string Description = "Synchronized entry";
        public const string Password = "secret";

        public static ITellaLinConnection Connection { get; private set; }

        public static void Create()
        {
            ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
            // Relative to the working directory, so the TestDb folder must exist there.
            connection.DatabaseFile = Path.GetFullPath(Path.Combine("TestDb", "TellaLin.SynchronizeTest.mdb"));
            connection.TpDatabaseType = TpDatabaseType.Access;
            // Removing the old file makes each run start from an empty database; File.Delete does
            // nothing when the file is absent.
            File.Delete(connection.DatabaseFile);
            Factory.DatabaseProvider.CreateDatabase(connection);
            Factory.DatabaseProvider.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());

            Guid sender = AddUser(connection, "sender", UserRights.Admin);
            Guid receiver = AddUser(connection, "receiver", UserRights.Edit);
            // Only "guarded" gets a password hash; the other two keep null and log on without one.
            Guid guarded = AddUser(connection, "guarded", UserRights.Edit, Md5Crypt.ComputeHash(Password));
            Factory.GetTpClientLicensingService(TpProducts.ApplicationKey).RegisterUsers(connection, new List<Guid> { sender, receiver, guarded });

            IProject project = Factory.ProjectService.CreateProject(connection);
            project.ProjectName = ProjectName;
            // The saved project is taken back so project.Id is the one stored.
            project = Factory.ProjectService.SaveProject(connection, project);

            // Guid.Empty as task id puts the entry on the project without a task; hour 8 gives
            // 08:00 to 10:00 today.
            AddTimeEntry(connection, sender, project.Id, Guid.Empty, 8, Description);
            Factory.ProjectService.SaveCommonTasks(connection, new List<ITask> { new TaskStub { Description = "Meeting" } });
            // Single takes the only common task, "Meeting", saved just before; hour 13 gives 13:00
            // to 15:00 on the default project.
            AddTimeEntry(connection, sender, Factory.ProjectService.GetDefaultProjectId(connection),
                Factory.ProjectService.GetCommonTasks(connection).Single().Id, 13, "Meeting entry");

            ClientFactory.TpClientGuiProvider.SetDefaultConnection(connection);
            Connection = connection;
        }

        private static Guid AddUser(ITellaLinConnection connection, string logonName, UserRights rights, string passwordHash = null)
        {
            IUser user = Factory.UserService.CreateUser(connection, logonName);
            user.Rights = rights;
            user.Md5PassHash = passwordHash;
            // The Id of the saved user, which RegisterUsers needs.
            return Factory.UserService.SaveUser(connection, user).Id;
        }

        private static void AddTimeEntry(ITellaLinConnection connection, Guid userId, Guid projectId, Guid taskId, int hour, string description)
        {
            ITimeEntry timeEntry = Factory.TimeEntryService.CreateNewTimeEntry(connection, userId, DateTime.Today);
            timeEntry.ProjectId = projectId;
            timeEntry.TaskId = taskId;
            timeEntry.LogonTime = DateTime.Today.AddHours(hour);
            // Every seeded entry lasts two hours from its start hour.
            timeEntry.LogoffTime = DateTime.Today.AddHours(hour + 2);
            timeEntry.Description = description;
            TimeEntrySaveResult result;
            // The save result is not checked.
            Factory.TimeEntryService.SaveTimeEntry(connection, timeEntry, out result);
        }
    }
}
