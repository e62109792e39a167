using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Transactions;
using AraCrypt;
using NUnit.Framework;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Dao.Projects;
using TellaLin.Synchronize.Mappings;
using TellaLin.Synchronize.TpCloudSyncService;
using TellaLin.Synchronize.TpSyncService;
using LocalProjectDto = TellaLin.Core.Services.ProjectService.Dto.ProjectDto;
using LocalTaskDto = TellaLin.Core.Services.ProjectService.Dto.TaskDto;
using LocalTimeEntryDto = TellaLin.Core.Services.TimeEntryService.Dto.TimeEntryDto;

namespace TellaLin.Synchronize.NUnits
{
    /// <summary>
    /// The upload and download jobs as Synchronize's view models join them: the local sync info service finds what to
    /// send, TellaLinSynchronize's mappings and cloud client push it to the stand-in, which hands out the access code; the receiver pulls
    /// it with e-mail address and code, the local sync service applies it, and the ticket is marked as processed.
    /// </summary>
    [TestFixture]
    public class SynchronizeTests
    {
        /// <summary>
        /// The same address is given to the push and to every pull of that ticket.
        /// </summary>
        private const string Receiver = "receiver@example.com";

        [Test]
        public void UploadAndDownloadTimeEntries()
        {
            TpAuthentication authentication = Setup.Authentication("sender");
            var info = Setup.SyncInfoClient();
            var cloud = Setup.CloudSyncClient();

            LocalTimeEntryDto[] timeEntries;
            LocalProjectDto[] projects;
            LocalTaskDto[] commonTasks;
            // A null return means no fault; DateTime.MinValue as the last sync date takes in both
            // seeded entries of the sender, so the projects are "Sync" and the default project
            // that holds the "Meeting" entry.
            Assert.IsNull(info.SearchTimeEntriesForSynchronisation(out timeEntries, out projects, out commonTasks, authentication, DateTime.MinValue));
            CollectionAssert.AreEquivalent(new[] { TestDatabase.ProjectName, ProjectStub.DEFAULT_PROJECT }, projects.Select(p => p.ProjectName));

            TpSyncFault fault;
            // The local DTOs are converted to the cloud contract's types by the mapping extension
            // methods; the returned ticket carries the access code used by the later pulls and by
            // MarkAsProcessed.
            SyncTicketDto ticket = cloud.PushTimeEntries(out fault, "en", Receiver, "sender", "TpDesktopClient",
                timeEntries.Select(te => te.ToTimeEntryDto()).ToList(), projects.Select(p => p.ToProjectDto()).ToList(), commonTasks.Select(t => t.ToTaskDto()).ToList());
            Assert.IsNull(fault);
            Assert.Greater(ticket.ExpirationDate, DateTime.Now);
            // Records the sync date after a successful push, as the upload job does.
            Assert.IsNull(info.UpdateLastSyncDate(authentication));
            // the receiver's own common task, which the upload doesn't name (out of the ambient transaction that Mono's WCF
            // leaves on this thread, which would swallow the write)
            using (new TransactionScope(TransactionScopeOption.Suppress))
                Factory.ProjectService.SaveCommonTasks(TestDatabase.Connection,
                    Factory.ProjectService.GetCommonTasks(TestDatabase.Connection).Concat(new ITask[] { new TaskStub { Description = "Travel" } }));

            List<TimeEntryDto> pulledTimeEntries;
            List<ProjectDto> pulledProjects;
            List<TaskDto> pulledCommonTasks;
            // A code that matches no ticket yields a fault with reason UnknownAccessCode instead
            // of data.
            Assert.AreEqual(TpSyncFaultReason.UnknownAccessCode,
                cloud.PullTimeEntries(out pulledTimeEntries, out pulledProjects, out pulledCommonTasks, "WRONG1", Receiver).Reason);
            Assert.IsNull(cloud.PullTimeEntries(out pulledTimeEntries, out pulledProjects, out pulledCommonTasks, ticket.AccessCode, Receiver));
            // ValidatePulledTimeEntryViewModel chooses the target profile only where the entries name their owner
            Assert.AreEqual("sender", pulledTimeEntries.Select(t => t.LogonName).Distinct().Single());

            // From here on the pulled entries are applied, and searched for, under the receiver's
            // logon.
            authentication = Setup.Authentication("receiver");
            Apply(service => service.ApplyTimeEntries(authentication, pulledTimeEntries.Select(t => t.ToTimeEntrySaveDto()).ToArray(),
                pulledProjects.Select(p => p.ToProjectDto()).ToArray(), pulledCommonTasks.Select(t => t.ToTaskDto()).ToArray()));
            // Once marked as processed, the same code gives a fault again (non-null), so a ticket
            // can be pulled only until it is processed.
            Assert.IsNull(cloud.MarkAsProcessed(ticket.AccessCode));
            Assert.IsNotNull(cloud.PullTimeEntries(out pulledTimeEntries, out pulledProjects, out pulledCommonTasks, ticket.AccessCode, Receiver));

            Assert.IsNull(info.SearchTimeEntriesForSynchronisation(out timeEntries, out projects, out commonTasks, authentication, DateTime.MinValue));
            // The receiver now finds the applied entries, one on "Sync" and one on the default
            // project.
            CollectionAssert.AreEquivalent(new[] { TestDatabase.ProjectName, ProjectStub.DEFAULT_PROJECT }, timeEntries.Select(t => t.ProjectName));
            // Exactly two common tasks: applying the upload adds no second "Meeting", and the
            // receiver's "Travel" stays.
            CollectionAssert.AreEquivalent(new[] { "Meeting", "Travel" }, Factory.ProjectService.GetCommonTasks(TestDatabase.Connection).Select(t => t.Description));
            info.Close();
            cloud.Close();
        }

        [Test]
        public void UploadAndDownloadProjects()
        {
            TpAuthentication authentication = Setup.Authentication("sender");
            var info = Setup.SyncInfoClient();
            var cloud = Setup.CloudSyncClient();

            TpFault localFault;
            // Single throws unless exactly one project named "Sync" comes back.
            LocalProjectDto project = info.SearchProjectsForSynchronisation(out localFault, authentication).Single(p => p.ProjectName == TestDatabase.ProjectName);
            Assert.IsNull(localFault);

            TpSyncFault fault;
            SyncTicketDto ticket = cloud.PushProjects(out fault, "en", Receiver, "sender", "TpDesktopClient",
                new List<ProjectDto> { project.ToProjectDto() }, new List<TaskDto>());
            Assert.IsNull(fault);

            // The local rename happens after the push, so the pulled project has a different name
            // to overwrite.
            IProject local = Factory.ProjectService.LoadProject(TestDatabase.Connection, project.Id);
            local.ProjectName = "Renamed";
            Factory.ProjectService.SaveProject(TestDatabase.Connection, local);

            List<ProjectDto> pulledProjects;
            List<TaskDto> pulledCommonTasks;
            Assert.IsNull(cloud.PullProjects(out pulledProjects, out pulledCommonTasks, ticket.AccessCode, Receiver));
            Apply(service => service.ApplyProjects(authentication, pulledProjects.Select(p => p.ToProjectDto()).ToArray(),
                pulledCommonTasks.Select(t => t.ToTaskDto()).ToArray()));
            Assert.IsNull(cloud.MarkAsProcessed(ticket.AccessCode));

            // The pulled project, matched by the same Id, brings back the pushed name "Sync" over
            // "Renamed".
            Assert.AreEqual(TestDatabase.ProjectName, Factory.ProjectService.LoadProject(TestDatabase.Connection, project.Id).ProjectName);
            info.Close();
            cloud.Close();
        }

        /// <summary>StartPageViewModel's logon of a protected profile: PasswordRequired shows the password box, the password logs on.</summary>
        [Test]
        public void LogOnWithPassword()
        {
            var service = Setup.AuthenticationClient();
            TpAuthentication authentication = Setup.Authentication("guarded");
            TpFault fault;
            // Authentication sends an empty password hash, so the protected user gets
            // PasswordRequired; the cast throws if the fault is another type.
            service.ValidateAuthentication(out fault, authentication);
            Assert.AreEqual(AuthenticationFailure.PasswordRequired, ((TpAuthenticationFault)fault).Failure);

            // The same Md5Crypt.ComputeHash of TestDatabase.Password that was stored for
            // "guarded".
            authentication.TpHashedPwd = Md5Crypt.ComputeHash(TestDatabase.Password);
            // The returned rights include "sync@access" once the password matches.
            CollectionAssert.Contains(service.ValidateAuthentication(out fault, authentication), "sync@access");
            Assert.IsNull(fault);
            service.Close();
        }

        /// <summary>Calls the duplex sync service and waits for its end; the client is aborted (Close of a duplex client hangs under Mono).</summary>
        private static void Apply(Action<TellaLin.Synchronize.TpSyncService.TpSyncServiceClient> call)
        {
            var callback = new Callback();
            var service = Setup.SyncClient(callback);
            try
            {
                call(service);
                // Fails the test if neither SyncSucceeded nor SyncFailed arrives within one
                // minute.
                Assert.IsTrue(callback.Ended.WaitOne(TimeSpan.FromMinutes(1)), "No end of sync");
            }
            finally
            {
                // Abort sits in finally so the channel is torn down even when the call or the wait
                // fails.
                service.Abort();
            }
            // A reported fault fails the test with the fault's own message.
            Assert.IsNull(callback.Fault, callback.Fault != null ? callback.Fault.Message : null);
        }

        private class Callback : ITpSyncServiceCallback
        {
            /// <summary>
            /// Stays set once set, so each Callback serves one Apply only.
            /// </summary>
            public readonly ManualResetEvent Ended = new ManualResetEvent(false);
            public TpFault Fault;

            public void SyncFailed(TpFault fault) { Fault = fault; Ended.Set(); }
            public void SyncSucceeded() { Ended.Set(); }
            /// <summary>
            /// Progress is ignored; only the end matters to Apply.
            /// </summary>
            public void SyncProgress(int percent) { }
        }
    }
}
