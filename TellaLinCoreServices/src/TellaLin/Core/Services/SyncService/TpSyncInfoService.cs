/*
 * Serves sync clients with what they upload. Each operation goes through Call with its permission
 * (ALLOWED_TO_SYNC, TIME_ENTRIES_UPLOAD or PROJECTS_UPLOAD) and works for the acting Identity
 * where the data is personal. Results are gathered in locals that the lambda sets and are copied
 * to the out parameters afterwards, because a lambda cannot capture out parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.SyncService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;

namespace TellaLin.Core.Services.SyncService
{
    public class TpSyncInfoService : TpServiceBase, ITpSyncInfoService
    {
        /// <summary>The profiles the user may sync: all with the right to choose a profile, else his own.</summary>
        public SyncUserProfileDto[] GetUseableSyncUserProfiles(out TpFault fault, TpAuthentication authentication)
        {
            SyncUserProfileDto[] result = null;
            // Without CAN_CHOOSE_PROFILE, the list holds only the logon user.
            fault = Call(authentication, ALLOWED_TO_SYNC, () => result = (Permissions.Contains(CAN_CHOOSE_PROFILE)
                ? Factory.UserService.SearchAuthorizedUsers(Connection, new UserSearchStub())
                : new List<IUser> { LogonUser }).Select(MappingDefinitions.ToSyncUserProfileDto).ToArray());
            return result;
        }

        /// <summary>
        /// The identity's entries changed since the last sync, with the projects they refer to and the common tasks
        /// (the tasks of the default project) they use.
        /// </summary>
        public TpFault SearchTimeEntriesForSynchronisation(out TimeEntryDto[] timeEntries, out ProjectDto[] projects, out TaskDto[] commonTasks,
            TpAuthentication authentication, DateTime lastSyncTime)
        {
            TimeEntryDto[] entryDtos = null;
            ProjectDto[] projectDtos = null;
            TaskDto[] taskDtos = null;
            TpFault fault = Call(authentication, TIME_ENTRIES_UPLOAD, () =>
            {
                // All of the identity's entries are loaded and then filtered in memory; an entry
                // updated exactly at lastSyncTime is not returned.
                List<ITimeEntry> entries = Factory.TimeEntryService.SearchTimeEntries(Connection, new TimeEntryFilterStub { UserId = Identity.Id })
                    .Where(e => e.LastUpdate > lastSyncTime).ToList();
                entryDtos = entries.ToDtos<ITimeEntry, TimeEntryDto>();
                // Each entry is stamped with the identity's logon name, since all of them were
                // searched by that identity's id.
                foreach (TimeEntryDto entry in entryDtos)
                    entry.LogonName = Identity.LogonName;
                // Each distinct project id is loaded once, and ids whose project cannot be loaded
                // are dropped rather than sent as null.
                projectDtos = entries.Select(e => e.ProjectId).Distinct()
                    .Select(id => Factory.ProjectService.LoadProject(Connection, id, true)).Where(p => p != null).ToDtos<IProject, ProjectDto>();
                // The set keeps only the common tasks that the entries use; with no entries, it is
                // empty and no task is sent.
                HashSet<Guid> taskIds = new HashSet<Guid>(entries.Select(e => e.TaskId));
                taskDtos = Factory.ProjectService.GetAllCommonTasks(Connection).Where(t => taskIds.Contains(t.Id)).ToDtos<ITask, TaskDto>();
            });
            timeEntries = entryDtos;
            projects = projectDtos;
            commonTasks = taskDtos;
            return fault;
        }

        /// <summary>The projects that may be uploaded: those not deleted, the default project of the common tasks aside.</summary>
        public ProjectDto[] SearchProjectsForSynchronisation(out TpFault fault, TpAuthentication authentication)
        {
            ProjectDto[] result = null;
            fault = Call(authentication, PROJECTS_UPLOAD, () =>
            {
                // The default project is left out by its id, as its tasks travel as common tasks.
                Guid defaultProjectId = Factory.ProjectService.GetDefaultProjectId(Connection);
                result = Factory.ProjectService.SearchActiveProjects(Connection, new ProjectSearchStub())
                    .Where(p => p.Id != defaultProjectId).ToDtos<IProject, ProjectDto>();
            });
            return result;
        }

        public TpFault UpdateLastSyncDate(TpAuthentication authentication)
        {
            return Call(authentication, ALLOWED_TO_SYNC, () =>
            {
                // Stores the server's local current time on Identity, not on the logon user, and
                // saves it through the user service.
                Identity.LastSyncTime = DateTime.Now;
                Factory.UserService.SaveUser(Connection, Identity);
            });
        }
    }
}
