/*
 * Runs the two sync downloads for a duplex caller. Each public method hands SyncJob a delegate
 * that converts the DTOs into stubs and applies them, while Sync wires in the authentication, the
 * error conversion and the caller's callback channel through SyncJob.Run. The conversion and
 * Identity.Id are read inside that delegate, after the authentication delegate has set them on
 * this instance. Progress and the outcome go back through the callback's SyncProgress,
 * SyncSucceeded and SyncFailed, since both public methods return void.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;

namespace TellaLin.Core.Services.SyncService
{
    public class TpSyncService : TpServiceBase, ITpSyncService
    {
        public void ApplyProjects(TpAuthentication authentication, ProjectDto[] projects, TaskDto[] commonTasks)
        {
            Sync(authentication, PROJECTS_DOWNLOAD, (connection, progress) =>
                SyncJob.ApplyProjects(connection, Identity.Id, ToProjects(projects), ToTasks(commonTasks), progress));
        }

        public void ApplyTimeEntries(TpAuthentication authentication, TimeEntrySaveDto[] timeEntries, ProjectDto[] projects, TaskDto[] commonTasks)
        {
            Sync(authentication, TIME_ENTRIES_DOWNLOAD, (connection, progress) =>
                SyncJob.ApplyTimeEntries(connection, Identity.Id, timeEntries.Select(e => (ITimeEntry)e.ToTimeEntryStub()).ToList(),
                    ToProjects(projects), ToTasks(commonTasks), progress));
        }

        private void Sync(TpAuthentication authentication, string permission, Action<ITellaLinConnection, Action<int, int>> apply)
        {
            // Needs the current operation context of a duplex call, so the channel is taken here,
            // before SyncJob.Run receives its methods.
            ITpSyncServiceCallback callback = OperationContext.Current.GetCallbackChannel<ITpSyncServiceCallback>();
            SyncJob.Run((out TpFault fault) =>
            {
                fault = Authenticate(authentication, permission);
                // A refused authentication clears Connection, so this returns null alongside the
                // fault.
                return Connection;
            }, ex => new TpFault(ex), apply, callback.SyncProgress, callback.SyncSucceeded, callback.SyncFailed);
        }

        private static List<IProject> ToProjects(IEnumerable<ProjectDto> projects)
        {
            // A null array stays null rather than becoming an empty list; ToTasks does the same
            // for tasks.
            return projects == null ? null : projects.Select(p => (IProject)p.ToProjectStub()).ToList();
        }

        private static List<ITask> ToTasks(IEnumerable<TaskDto> tasks)
        {
            return tasks == null ? null : tasks.Select(t => (ITask)t.ToTaskStub()).ToList();
        }
    }
}
