/*
 * Syncs time entries to the sync service, then reads them back from the database for the sync's
 * own user. The first test sends entries that refer either to a project's own task or to a common
 * task, and checks that both descriptions are stored. The second test first stores a common task
 * alone, then sends an entry with no project while passing null lists. It checks that the earlier
 * common task survives and that the entry lands under the default project. Each sync waits for the
 * end-of-sync callback before the client is torn down.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NUnit.Framework;
using TellaLin.Business;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.SyncService.Dto;
using TellaLin.SyncService.NUnits.TpSyncService;

namespace TellaLin.SyncService.NUnits {
    [TestFixture]
    public class SyncTimeEntriesTests {
        [Test]
        public void ApplyTimeEntries() {
            var authentication = new Core.TpAuthentication(new CultureInfo("de-DE"), "testuser", null);

            ProjectDto project = new ProjectDto {
                Id = Guid.NewGuid(), BackgroundColor = long.MaxValue, Currency = "@", ProjectName = "p1", TaskList = new List<TaskDto>{
                   new TaskDto{Id = Guid.NewGuid(), IsDeleted = false, TaskName = "p1-t1"}
                }
            };

            TaskDto task1 = new TaskDto { Id = Guid.NewGuid(), IsDeleted = false, TaskName = "t1" };
            TaskDto task2 = new TaskDto { Id = Guid.NewGuid(), IsDeleted = false, TaskName = "t2" };

            // This entry runs from 08:00 to 12:00 today and points at the project's own task.
            TimeEntryDto te1 = new TimeEntryDto {
                LogonTime = DateTime.Today.AddHours(8),
                LogoffTime = DateTime.Today.AddHours(12),
                ProjectId = project.Id,
                TaskId = project.TaskList.First().Id,
                Description = "First project - first task"
            };

            // This entry runs from 08:00 to 12:00 yesterday and pairs the project with common task
            // t1, so the service must resolve a task id that lies outside the project's task list.
            TimeEntryDto te2 = new TimeEntryDto {
                LogonTime = DateTime.Today.AddDays(-1).AddHours(8),
                LogoffTime = DateTime.Today.AddDays(-1).AddHours(12),
                ProjectId = project.Id,
                TaskId = task1.Id,
                Description = "First project - Common task 1"
            };

            var callback = new SyncCallback();

            ServiceLocator.TpSyncService(callback, service => {
                // The project and common tasks are sent along with the entries so that their ids
                // can be resolved in the same call.
                service.ApplyTimeEntries(authentication, new[]{te1, te2}, new[]{project}, new[]{task1,task2});
                Assert.IsTrue(callback.WaitForEnd(), "No end of sync");
            });
            Assert.IsNull(callback.Fault, callback.Fault != null ? callback.Fault.Message : string.Empty);
            Assert.AreEqual(100, callback.Percent);

            // The comparison ignores order but requires exactly these two descriptions among the
            // entries the search returns for testuser, so any other matching entry fails the test.
            var filter = new TimeEntryFilterStub { UserId = Factory.UserService.EvaluateUserId(TestDatabase.Connection, "testuser") };
            CollectionAssert.AreEquivalent(new[] { te1.Description, te2.Description },
                Factory.TimeEntryService.SearchTimeEntries(TestDatabase.Connection, filter).Select(e => e.Description));
        }

        [Test]
        public void ApplyTimeEntriesWithoutProjectOrCommonTasks() {
            var authentication = new Core.TpAuthentication(new CultureInfo("de-DE"), "testuser", null);
            // The entry is set two days back and has neither ProjectId nor TaskId set.
            var entry = new TimeEntryDto { LogonTime = DateTime.Today.AddDays(-2).AddHours(8), LogoffTime = DateTime.Today.AddDays(-2).AddHours(9), Description = "no project" };

            // The first sync stores no projects and only one common task, named "kept".
            Sync(service => service.ApplyProjects(authentication, new ProjectDto[0], new[] { new TaskDto { Id = Guid.NewGuid(), TaskName = "kept" } }));
            // Null project and task lists in the second sync must not remove the common task
            // stored by the first.
            Sync(service => service.ApplyTimeEntries(authentication, new[] { entry }, null, null));

            CollectionAssert.Contains(Factory.ProjectService.GetCommonTasks(TestDatabase.Connection).Select(t => t.Description), "kept");
            var filter = new TimeEntryFilterStub { UserId = Factory.UserService.EvaluateUserId(TestDatabase.Connection, "testuser") };
            // An entry with no project is expected to be stored under ProjectStub.DEFAULT_PROJECT.
            Assert.AreEqual(ProjectStub.DEFAULT_PROJECT,
                Factory.TimeEntryService.SearchTimeEntries(TestDatabase.Connection, filter).Single(e => e.Description == entry.Description).ProjectName);
        }

        /// <summary>
        /// Runs one sync call with a new callback, waits for its end and asserts that no fault
        /// arrived. Unlike the first test, it does not check that progress reached 100.
        /// </summary>
        private static void Sync(Action<TpSyncServiceClient> call) {
            var callback = new SyncCallback();
            ServiceLocator.TpSyncService(callback, service => {
                call(service);
                Assert.IsTrue(callback.WaitForEnd(), "No end of sync");
            });
            Assert.IsNull(callback.Fault, callback.Fault != null ? callback.Fault.Message : string.Empty);
        }
    }
}
