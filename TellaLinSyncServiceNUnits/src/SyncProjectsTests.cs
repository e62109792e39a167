/*
 * Pushes one project with its own task, plus two common tasks, to the sync service. It then checks
 * the result through both the duplex callback and a direct database read. Because ApplyProjects is
 * one-way, the test blocks on the callback while the client is still open. After the client is
 * torn down, it asserts that no fault arrived, that progress reached 100, and that project "p1"
 * was stored with its single task.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NUnit.Framework;
using TellaLin.Business;
using TellaLin.Dao.Projects;
using TellaLin.SyncService.Dto;
using TellaLin.SyncService.NUnits.TpSyncService;

namespace TellaLin.SyncService.NUnits {
    [TestFixture]
    public class SyncProjectsTests {
        [Test]
        public void ApplyProjects() {
            var authentication = new Core.TpAuthentication(new CultureInfo("de-DE"), "testuser", null);

            // The project carries one task of its own, which is distinct from the two common tasks
            // passed separately.
            ProjectDto project = new ProjectDto {
                Id = Guid.NewGuid(), BackgroundColor = long.MaxValue, Currency = "@", ProjectName = "p1", TaskList = new List<TaskDto>{
                   new TaskDto{Id = Guid.NewGuid(), IsDeleted = false, TaskName = "p1-t1"}
                }
            };

            TaskDto task1 = new TaskDto {Id = Guid.NewGuid(), IsDeleted = false, TaskName = "t1"};
            TaskDto task2 = new TaskDto { Id = Guid.NewGuid(), IsDeleted = false, TaskName = "t2" };

            var callback = new SyncCallback();

            ServiceLocator.TpSyncService(callback, service => {
                service.ApplyProjects(authentication, new[]{project}, new []{task1, task2});
                // Waiting happens inside the delegate because the helper aborts the client as soon
                // as the delegate returns, which would cut off the callbacks.
                Assert.IsTrue(callback.WaitForEnd(), "No end of sync");
            });

            Assert.IsNull(callback.Fault, callback.Fault != null ? callback.Fault.Message : string.Empty);
            Assert.AreEqual(100, callback.Percent);
            // Single fails if no project, or more than one project, named "p1" exists, so repeated
            // runs against a store already holding "p1" fail here.
            var saved = Factory.ProjectService.SearchProjects(TestDatabase.Connection, new ProjectSearchStub()).Single(p => p.ProjectName == "p1");
            // The task name sent in the DTO is expected back as the stored task's Description.
            Assert.AreEqual("p1-t1", saved.TaskList.Single().Description);
        }
    }
}
