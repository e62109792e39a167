/*
 * Sends a project, a task and a time entry to the duplex sync service as admin and waits for the
 * callback. Through the sync info service it then checks that they come back as data to
 * synchronise, that updating admin's last sync date hides them, and that viewer is refused. A
 * second test checks that testuser cannot apply projects.
 */
using System;
using System.Linq;
using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.SyncService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.TimeEntries;
using TellaLin.Synchronize.TpSyncInfoService;

namespace TellaLin.Core.Services.NUnits
{
    [TestFixture]
    public class SyncServiceTest
    {
        /// <summary>Projects and entries downloaded for a profile come back as what is to be uploaded since its last sync.</summary>
        [Test]
        public void TestApplyAndSearchForSynchronisation()
        {
            TpAuthentication admin = TestDatabase.As("admin");
            // The entry takes its project and task ids from these client-side DTOs, so all three
            // link up before anything is sent.
            var project = new ProjectDto { ProjectName = "Harbour", IsNew = true };
            project.TaskList.Add(new TaskDto { TaskName = "Crane", IsNew = true });
            // Ten days ago from 9:00 to 11:00, well in the past.
            DateTime start = DateTime.Today.AddDays(-10).AddHours(9);
            var entry = new TimeEntrySaveDto { LogonTime = start, LogoffTime = start.AddHours(2), ProjectId = project.Id, TaskId = project.TaskList[0].Id, Description = "Loading" };

            var callback = new SyncCallback();
            // CallSync returns once the callback reports an end or a minute passes. Succeeded
            // false with a null Fault therefore means no answer came.
            Services.CallSync(callback, service => service.ApplyTimeEntries(admin, new[] { entry }, new[] { project }, new TaskDto[0]));
            Assert.IsTrue(callback.Succeeded, callback.Fault == null ? "no answer" : callback.Fault.Message);
            // The last progress report must be 100 percent.
            Assert.AreEqual(100, callback.Percent);

            Services.Call<ITpSyncInfoService>(service =>
            {
                TpFault fault;
                TimeEntryDto[] entries;
                ProjectDto[] projects;
                TaskDto[] commonTasks;
                SyncUserProfileDto[] profiles = service.GetUseableSyncUserProfiles(out fault, admin);
                Assert.IsNull(fault, fault == null ? null : fault.Message);
                // admin may sync all five test users' profiles, while testuser gets only its own,
                // never synced, so its time is DateTime.MinValue.
                Assert.AreEqual(5, profiles.Length);
                SyncUserProfileDto own = service.GetUseableSyncUserProfiles(out fault, TestDatabase.As("testuser")).Single();
                Assert.AreEqual(DateTime.MinValue, own.LastSyncTime);

                // Searching from DateTime.MinValue counts every entry, and Single() requires
                // exactly one entry and one project for admin.
                Assert.IsNull(service.SearchTimeEntriesForSynchronisation(out entries, out projects, out commonTasks, admin, DateTime.MinValue));
                Assert.AreEqual("Loading", entries.Single().Description);
                Assert.AreEqual("Harbour", projects.Single().ProjectName);
                Assert.IsTrue(service.SearchProjectsForSynchronisation(out fault, admin).Any(p => p.ProjectName == "Harbour"));

                // Once the last sync date is updated, searching from that stored date finds
                // nothing, because the entry was applied earlier.
                Assert.IsNull(service.UpdateLastSyncDate(admin));
                Assert.IsNull(service.SearchTimeEntriesForSynchronisation(out entries, out projects, out commonTasks, admin,
                    service.GetUseableSyncUserProfiles(out fault, admin).Single(p => p.LogonName == "admin").LastSyncTime));
                Assert.IsEmpty(entries);

                // viewer has view rights only, so the search returns NotAllowedFunctionException
                // as its fault.
                fault = service.SearchTimeEntriesForSynchronisation(out entries, out projects, out commonTasks, TestDatabase.As("viewer"), DateTime.MinValue);
                StringAssert.EndsWith("NotAllowedFunctionException", fault.FaultType, fault.Message);
            });
        }

        [Test]
        public void TestApplyProjectsIsRefused()
        {
            var callback = new SyncCallback();
            // testuser holds Edit rights only, so the refusal arrives through SyncFailed on the
            // callback, not through a return value.
            Services.CallSync(callback, service => service.ApplyProjects(TestDatabase.As("testuser"), new[] { new ProjectDto { ProjectName = "Quay" } }, new TaskDto[0]));
            Assert.IsFalse(callback.Succeeded);
            StringAssert.EndsWith("NotAllowedFunctionException", callback.Fault.FaultType, callback.Fault.Message);
        }
    }
}
