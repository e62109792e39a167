using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;

namespace TellaLin.Interfaces.SyncService
{
    public interface ITimeEntrySyncService
    {
        /// <summary>
        /// Applies the given time entries to the target user in the target connection, obeying the following rules:
        /// 
        /// * See ApplyProject(...) for rules on how projects and tasks are mapped from source
        /// * All time entries will be assigned to the given target user
        /// * All time entries that overlap with the exist time span (min-max), will be deleted in target
        /// * All other time entries will be added to the target 
        /// </summary>
        /// <param name="connection">Opened connection to the target database</param>
        /// <param name="targetUserId">Target user id. All new projects will be assigned to this user</param>
        /// <param name="timeEntries">The time entries that shall be created in the target</param>
        void ApplyTimeEntries(ITellaLinConnection connection, Guid targetUserId,
            IEnumerable<ITimeEntry> timeEntries, IEnumerable<IProject> projects, IEnumerable<ITask> commonTasks, 
            Action<int, int> showProgressAction);
    }
}
