/*
 * Exercises the business-layer project service against the shared test database connection. The
 * tests cover the project life cycle with soft then hard deletion, the last-used lookup through
 * time entries, search filters, copying, common tasks, per-user access restriction and per-user
 * hourly rates. Each test builds its own projects and users, named with
 * TestFactory.CreateIdentifier. Time entries saved for the current user link projects to that
 * user. State lives in the database, so counts such as exactly one "NN" project depend on what it
 * already holds. TestDifferentWorkRatesForProject switches both the connection's current user and
 * the thread principal's logon user, and restores them before cleanup.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TellaLin.Facade.NUnits.Helper;
using TellaLin.Interfaces.ProjectService;
using TellaLin.Business;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Security;
using System.Threading;
using TellaLin.Business.Client;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
    public class ProjectServiceTest : Core.BaseInterfaceTest<IProjectService>
	{
        /// <summary>
        /// Here Factory is the business factory, so Service is the business-layer IProjectService
        /// rather than a client interface.
        /// </summary>
        public ProjectServiceTest()
            : base(Factory.ProjectService)
        {
        }

        [Test]
        public void ProjectLifeCylce()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;

            var project = Service.CreateProject(connection);
            project.ProjectName = TestFactory.CreateIdentifier(32);
            project.StartDate = DateTime.Today.AddDays(-1);
            Service.SaveProject(connection, project);

            IWorkday workday;
            // Only the returned day is used. The workday out value is ignored.
            var day = Factory.TimeEntryService.GetNextFreeWorkday(connection, GetCurrentUser(connection).Id, DateTime.Now, out workday);
            var newTimeEntry = Factory.TimeEntryService.CreateNewTimeEntry(connection, GetCurrentUser(connection).Id, day);
            newTimeEntry.ProjectId = project.Id;
            newTimeEntry.ProjectName = project.ProjectName;

            TimeEntrySaveResult result;
            // Saving a time entry on the project for the current user is what lets
            // GetLastProjectUsedByUser return this project. The save result is not checked.
            Factory.TimeEntryService.SaveTimeEntry(connection, newTimeEntry, out result);

            var projectResult = Service.GetLastProjectUsedByUser(connection, GetCurrentUser(connection).Id);
            Assert.AreEqual(project.Id, projectResult.ProjectId, "The last project should be the newly created.");

            // This first delete happens while the time entry still references the project. The
            // test then expects the project to stay loadable, only flagged with IsProjectDeleted.
            Service.DeleteProject(connection, projectResult.ProjectId);
            Assert.AreEqual(true, Service.LoadProject(connection, projectResult.ProjectId).IsProjectDeleted, "Project must be deleted virtual");


            // The time entry has to be removed first. Only then does the second delete remove the
            // project so that LoadProject returns null.
            Factory.TimeEntryService.DeleteTimeEntry(connection, newTimeEntry.Id);

            Service.DeleteProject(connection, projectResult.ProjectId);
            Assert.IsNull(Service.LoadProject(connection, projectResult.ProjectId), "Project must be null");
        }

        [Test]
        public void GetLastUsedProjects()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;

            var project01 = Service.CreateProject(connection);
            project01.ProjectName = TestFactory.CreateIdentifier(32);
            project01.StartDate = DateTime.Today.AddDays(-1);
            Service.SaveProject(connection, project01);
            var project02 = Service.CreateProject(connection);
            project02.ProjectName = TestFactory.CreateIdentifier(32);
            project02.StartDate = DateTime.Today.AddDays(-1);
            Service.SaveProject(connection, project02);

            IWorkday workday;
            var day = Factory.TimeEntryService.GetNextFreeWorkday(connection, GetCurrentUser(connection).Id, DateTime.Now, out workday);

            var date = DateTime.Today;

            var newTimeEntry01 = Factory.TimeEntryService.CreateNewTimeEntry(connection, GetCurrentUser(connection).Id, day);
            newTimeEntry01.ProjectId = project01.Id;
            // Project01's entry runs from 08:00 to 16:00 today, and project02's entry runs the
            // same hours one day earlier.
            newTimeEntry01.LogonTime = new DateTime(date.Year, date.Month, date.Day, 8, 0, 0);
            newTimeEntry01.LogoffTime = new DateTime(date.Year, date.Month, date.Day, 16, 0, 0);

            TimeEntrySaveResult result;
            // Both entries start from the same free day but get explicit logon and logoff times.
            // The result out value is overwritten by the second save and never checked.
            Factory.TimeEntryService.SaveTimeEntry(connection, newTimeEntry01, out result);

            var newTimeEntry02 = Factory.TimeEntryService.CreateNewTimeEntry(connection, GetCurrentUser(connection).Id, day);
            newTimeEntry02.ProjectId = project02.Id;
            newTimeEntry02.LogonTime = newTimeEntry01.LogonTime.AddDays(-1);
            newTimeEntry02.LogoffTime = newTimeEntry01.LogoffTime.AddDays(-1);

            Factory.TimeEntryService.SaveTimeEntry(connection, newTimeEntry02, out result);

            // Although 1 is passed as the last argument, the test expects both project01 and
            // project02 in the result.
            var projectResult = Service.SearchProjectsLastUsedByUser(connection, GetCurrentUser(connection).Id, 1);
            Assert.IsTrue(projectResult.Exists(item => item.ProjectId == project01.Id), "Project01 could not be found.");
            Assert.IsTrue(projectResult.Exists(item => item.ProjectId == project02.Id), "Project02 could not be found.");
        }

        [Test]
        public void CheckProjectDeletion()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            var project = Service.CreateProject(connection);
            project.ProjectName = TestFactory.CreateIdentifier(32);
            project.StartDate = DateTime.Today.AddDays(-1);
            Service.SaveProject(connection, project);
            List<IProject> searchResult =
                Service.SearchProjects(connection, new ProjectSearchStub());
            // MatchSourceInList returns null when the project is not in the list, and both
            // assertions here rely on that.
            Assert.IsTrue(TypeHelper.MatchSourceInList(searchResult, project) != null, "Project could not be found.");
            Service.DeleteProject(connection, project.Id);
            // The search that must miss the deleted project is SearchActiveProjects, while the
            // earlier search that found it was SearchProjects.
            searchResult =
                Service.SearchActiveProjects(connection, new ProjectSearchStub());
            Assert.IsTrue(TypeHelper.MatchSourceInList(searchResult, project) == null, "Project has not been correct deleted.");
        }

        [Test]
        public void ProjectCopyTest()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;

            var source = Service.CreateProject(connection);
            source.ProjectName = TestFactory.CreateIdentifier(16);
            Service.SaveProject(connection, source);

            var newName = TestFactory.CreateIdentifier(16);
            // CopyProject returns the id of the new project. The checks below compare that id with
            // the search hit and confirm the stored name.
            var id = Service.CopyProject(connection, source.Id, newName);

            var searchStub = new ProjectSearchStub();
            searchStub.ProjectName = newName;

            var searchResult = Service.SearchActiveProjects(connection, searchStub);
            // Exactly one active project is expected under the new name, which relies on the
            // generated name matching no other project.
            Assert.AreEqual(1, searchResult.Count, "Wrong project count");
            Assert.AreEqual(id, searchResult[0].Id, "Wrong project id");
            Assert.AreEqual(newName, Service.GetProjectName(connection, id));
        }

        [Test]
        public void CheckProjectRunout()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            var project = Service.CreateProject(connection);
            project.ProjectName = TestFactory.CreateIdentifier(32);
            project.StartDate = DateTime.Today.AddDays(-2);
            Service.SaveProject(connection, project);
            List<IProject> searchResult =
                Service.SearchProjects(connection, new ProjectSearchStub());
            Assert.IsTrue(TypeHelper.MatchSourceInList(searchResult, project) != null, "Project could not be found.");
            // The project is reloaded from the database before its end date is changed and saved
            // again.
            project = Service.LoadProject(connection, project.Id);
            // The end date is moved to yesterday, after a start two days ago, so the project has
            // run out. The test still expects SearchActiveProjects to return it.
            project.EndDate = DateTime.Today.AddDays(-1);
            Service.SaveProject(connection, project);
            searchResult =
                Service.SearchActiveProjects(connection, new ProjectSearchStub());
            Assert.IsTrue(TypeHelper.MatchSourceInList(searchResult, project) != null, "Project must still be found.");
        }

        [Test]
        public void TestDefaultProjectId()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            // StringAssert.IsMatch treats "NN" as a regular expression, so any default project
            // name containing NN passes.
            StringAssert.IsMatch("NN", Service.GetProjectName(connection, Service.GetDefaultProjectId(connection)));
        }

        [Test]
        public void SearchProjects()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            IProjectSearch searchCriteria = new ProjectSearchStub();
            searchCriteria.ProjectName = "NN";
            var result = Service.SearchProjects(connection, searchCriteria);
            // Exactly one project whose name matches "NN" must exist in the database.
            Assert.AreEqual(1, result.Count, "One project expected");

            // Adding the current user's id to the same criteria must leave no result, because that
            // user has no time entry on the NN project.
            searchCriteria.UserId = GetCurrentUser(connection).Id;
            result = Service.SearchProjects(connection, searchCriteria);
            Assert.AreEqual(0, result.Count, "Zero project expected, because the user has no time entry for it.");
        }

        [Test]
        public void TestCommonTasks()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;

            var newTasks = new List<ITask>();
            var officeTask = new TaskStub { Description = "Office" };
            var invoiceTask = new TaskStub { Description = "Invoice" };
            newTasks.Add(officeTask);
            newTasks.Add(invoiceTask);
            Service.SaveCommonTasks(connection, newTasks);

            var searchResult = Service.GetCommonTasks(connection);
            Assert.IsNotNull(searchResult);
            // Two tasks are saved and exactly two are expected back, so the saved list must form
            // the whole set of common tasks rather than being added to earlier ones.
            Assert.AreEqual(newTasks.Count, searchResult.Count);
        }

        [Test]
        public void TestProjectAccessForDifferentUsers()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            var project = Business.Factory.ProjectService.CreateProject(connection);
            project.ProjectName = TestFactory.CreateIdentifier(32);
            Business.Factory.ProjectService.SaveProject(connection, project);
            // The project is reloaded so that the user relations added below are saved on the
            // stored state.
            project = Business.Factory.ProjectService.LoadProject(connection, project.Id);

            var user = Business.Factory.UserService.CreateUser(connection, TestFactory.CreateIdentifier(16));
            Business.Factory.UserService.SaveUser(connection, user);

            IList<IProject> searchResult =
                Business.Factory.ProjectService.SearchAuthorizedProjects(connection, new ProjectSearchStub { ProjectName = project.ProjectName }, user.Id);
            // Before any restriction, a freshly created user can find the project by its name.
            Assert.AreEqual(1, searchResult.Count, "Project could not be found");

            // Access is denied only through the combination of a relation with
            // IsAllowedToUseProject false and IsAccessRestricted set on the project.
            var user2ProjData = new ProjectUserRelationStub { IsAllowedToUseProject = false, UserId = user.Id };
            project.UserRelations = new List<IProjectUserRelation> { user2ProjData };
            project.IsAccessRestricted = true;

            Business.Factory.ProjectService.SaveProject(connection, project);
            searchResult =
                Business.Factory.ProjectService.SearchAuthorizedProjects(connection, new ProjectSearchStub { ProjectName = project.ProjectName }, user.Id);
            Assert.AreEqual(0, searchResult.Count, "Project still found - that's an error");

            // The hard delete removes the extra user. The project is then deleted as well.
            Business.Factory.UserService.DeleteUser(connection, user.Id, DeleteMode.HardDelete);
            Business.Factory.ProjectService.DeleteProject(connection, project.Id);
        }

        [Test]
        public void TestDifferentWorkRatesForProject()
        {
            var connection = TestDatabaseProvider.DatabaseConnection;
            // The original user id is kept so that the connection can be switched back after
            // impersonating the test users.
            var ownId = connection.CurrentUserId;

            // The logged-on user is loaded so that it can be put back on the thread principal at
            // the end.
            var adminUser = Business.Factory.UserService.LoadUser(connection, connection.CurrentUserId);

            var project = Business.Factory.ProjectService.CreateProject(connection);
            project.ProjectName = TestFactory.CreateIdentifier(32);
            Business.Factory.ProjectService.SaveProject(connection, project);
            project = Business.Factory.ProjectService.LoadProject(connection, project.Id);

            var user01 = Business.Factory.UserService.CreateUser(connection, TestFactory.CreateIdentifier(16));
            user01.Rights = UserRights.HasPassword;
            Business.Factory.UserService.SaveUser(connection, user01);

            var user02 = Business.Factory.UserService.CreateUser(connection, TestFactory.CreateIdentifier(16));
            user02.Rights = UserRights.HasPassword;
            Business.Factory.UserService.SaveUser(connection, user02);

            // Rates are 50 for user01, 80 for user02 and 30 project-wide. Loading as the original
            // user must give 30, as user01 gives 50 and as user02 gives 80.
            var user01ProjData = new ProjectUserRelationStub { PricePerHour = 50, UserId = user01.Id };
            var user02ProjData = new ProjectUserRelationStub { PricePerHour = 80, UserId = user02.Id };
            project.UserRelations = new List<IProjectUserRelation> { user01ProjData, user02ProjData };
            project.PricePerHour = 30;

            Business.Factory.ProjectService.SaveProject(connection, project);
            project = Business.Factory.ProjectService.LoadProject(connection, project.Id);
            Assert.AreEqual(30, project.PricePerHour, "Common Price Per hour is not correct");

            // Both the connection's current user and the principal's logon user are switched
            // before LoadProject, and the per-user rate is then expected.
            connection.CurrentUserId = user01.Id;
            // The test requires Thread.CurrentPrincipal to be a TellaLinPrincipal, because the
            // as-cast gives null otherwise.
            var userPrincipal = (Thread.CurrentPrincipal as TellaLinPrincipal);
            userPrincipal.LogonUser = user01;
            project = Business.Factory.ProjectService.LoadProject(connection, project.Id);
            Assert.AreEqual(50, project.PricePerHour, "User1 Price Per hour is not correct");

            connection.CurrentUserId = user02.Id;
            userPrincipal.LogonUser = user02;
            project = Business.Factory.ProjectService.LoadProject(connection, project.Id);
            Assert.AreEqual(80, project.PricePerHour, "User1 Price Per hour is not correct");

            // The admin user was loaded from the original CurrentUserId, so this line and the one
            // after it set the same id. The cleanup below then runs as the original user.
            connection.CurrentUserId = adminUser.Id;
            userPrincipal.LogonUser = adminUser;
            connection.CurrentUserId = ownId;

            // Clean up the project, user01 and user02.
            Business.Factory.ProjectService.DeleteProject(connection, project.Id);
            Business.Factory.UserService.DeleteUser(connection, user01.Id, DeleteMode.HardDelete);
            Business.Factory.UserService.DeleteUser(connection, user02.Id, DeleteMode.HardDelete);
        }
	}
}
