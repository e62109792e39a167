using System;
using System.Collections.Generic;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.SyncService;

namespace TellaLin.Core.Services.SyncService
{
    /// <summary>
    /// A sync job of the sync services (TellaLinSyncService's and the in-process one): authenticates the caller, applies the projects or
    /// time entries it sends to the identity's database through the business layer's sync services, and tells the
    /// caller's callback the progress in percent and how it ended (the authentication's fault, or the job's exception).
    /// </summary>
    public static class SyncJob
    {
        public delegate ITellaLinConnection Authenticate<TFault>(out TFault fault);

        public static void Run<TFault>(Authenticate<TFault> authenticate, Func<Exception, TFault> toFault,
            Action<ITellaLinConnection, Action<int, int>> apply, Action<int> progress, Action succeeded, Action<TFault> failed)
            where TFault : class
        {
            TFault fault = null;
            try
            {
                ITellaLinConnection connection = authenticate(out fault);
                if (fault == null)
                {
                    apply(connection, (done, count) => progress(done * 100 / count));
                }
            }
            catch (Exception ex)
            {
                fault = fault ?? toFault(ex);
                ClientFactory.TechLogService.LogException(typeof(SyncJob), ex);
            }

            if (fault == null)
            {
                succeeded();
            }
            else
            {
                failed(fault);
            }
        }

        public static void ApplyProjects(ITellaLinConnection connection, Guid targetUserId, IEnumerable<IProject> projects,
            IEnumerable<ITask> commonTasks, Action<int, int> progress)
        {
            Dictionary<Guid, Guid> projectIdLookup, taskIdLookup;
            ((IProjectSyncService)Factory.ProjectService).ApplyProjects(connection, targetUserId, projects, commonTasks,
                out projectIdLookup, out taskIdLookup, progress);
        }

        public static void ApplyTimeEntries(ITellaLinConnection connection, Guid targetUserId, IEnumerable<ITimeEntry> timeEntries,
            IEnumerable<IProject> projects, IEnumerable<ITask> commonTasks, Action<int, int> progress)
        {
            ((ITimeEntrySyncService)Factory.TimeEntryService).ApplyTimeEntries(connection, targetUserId, timeEntries, projects,
                commonTasks, progress);
        }
    }
}
