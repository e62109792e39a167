using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TellaLin.Core.Services.SyncService;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.Dto;
using TellaLin.SyncService.Mappings;

// ReSharper disable once CheckNamespace
namespace TellaLin.SyncService.Implementation
{
    /// <summary>
    /// Writes the projects and time entries a client sends into the database of the authenticated user's identity,
    /// through the business layer's sync services, and reports progress and the outcome through the callback.
    /// </summary>
    public class TpSyncService : TpAuthenticationService, ITpSyncService
    {
        static TpSyncService()
        {
            TaskStubMapping.Init();
            TimeEntryStubMapping.Init();
            ProjectStubMapping.Init();
        }

        public void ApplyProjects(TpAuthentication authentication, IEnumerable<ProjectDto> projects, IEnumerable<TaskDto> commonTasks)
        {
            Sync(authentication, (connection, progress) =>
                SyncJob.ApplyProjects(connection, IdentityId, ToProjects(projects), ToTasks(commonTasks), progress));
        }

        public void ApplyTimeEntries(TpAuthentication authentication, IEnumerable<TimeEntryDto> timeEntries,
            IEnumerable<ProjectDto> projects, IEnumerable<TaskDto> commonTasks)
        {
            Sync(authentication, (connection, progress) =>
                SyncJob.ApplyTimeEntries(connection, IdentityId,
                    timeEntries.Select(e => TimeEntryStubMapping.ToTimeEntryStub(e, IdentityId)).ToList<ITimeEntry>(),
                    ToProjects(projects), ToTasks(commonTasks), progress));
        }

        /// <summary>Authenticates the caller with the right to sync, applies, and tells the callback how it went (SyncJob).</summary>
        private void Sync(TpAuthentication authentication, Action<ITellaLinConnection, Action<int, int>> apply)
        {
            ITpSyncCallbackService callback = OperationContext.Current.GetCallbackChannel<ITpSyncCallbackService>();
            SyncJob.Run((out TpFault fault) => Evaluate(authentication, out fault, ALLOWED_TO_SYNC), ex => new TpFault(ex), apply,
                callback.SyncProgress, callback.SyncSucceeded, callback.SyncFailed);
        }

        private static List<IProject> ToProjects(IEnumerable<ProjectDto> projects)
        {
            return projects == null ? null : projects.Select(ProjectStubMapping.ToProjectStub).ToList<IProject>();
        }

        private static List<ITask> ToTasks(IEnumerable<TaskDto> tasks)
        {
            return tasks == null ? null : tasks.Select(TaskStubMapping.ToTaskStub).ToList<ITask>();
        }
    }
}
