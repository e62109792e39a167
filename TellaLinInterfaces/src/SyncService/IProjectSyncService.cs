using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Projects;

namespace TellaLin.Interfaces.SyncService
{
    public interface IProjectSyncService
    {
        /// <summary>
        /// Applies the given projects to the target user in the target connection, obeying the following rules:
        /// 
        /// * All projects will be assigned to the given target user
        /// * Projects will be identified by their ID and overwritten completely
        /// * Every task not contained in a project will be considered a top-level task and will try to find an 
        ///   identically named top-level task in the target
        /// * Every common task that is still not found after the above step will be added to the target as new common task
        /// * Every project not present in the target will be created including all its tasks
        /// * Every task to be created will be identified by its name when a project is updated
        /// * Every task contained in a project will be considered a project task and will try to find an
        ///   identically named task in the target
        /// * Every task that is still not found after the above step will be created inside the given project
        /// * Every task that is no longer present in a project will be deleted in the target
        /// * For every common task that is no longer present in the source all identically named common tasks in the target
        ///   will be deleted
        /// </summary>
        /// <param name="connection">Opened connection to the target database</param>
        /// <param name="targetUserId">Target user id. All new projects will be assigned to this user</param>
        /// <param name="projects">The list of project DTOs that shall be (re-)created in the target</param>
        /// <param name="projectIdLookup">Allows to lookup a projectId in the source and will return the 
        /// corresponding project Id in the target</param>
        /// <param name="taskIdLookup">Allows to lookup a taskId in the source and will return the 
        /// corresponding task Id in the target</param>
        void ApplyProjects(ITellaLinConnection connection, Guid targetUserId,
            IEnumerable<IProject> projects,
            IEnumerable<ITask> newCommonTasks,
            out Dictionary<Guid, Guid> projectIdLookup, out Dictionary<Guid, Guid> taskIdLookup,
            Action<int, int> showProgressAction);
    }
}
