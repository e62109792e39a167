/*
 * Contract that a sync client calls to read what it uploads and to mark a sync as done.
 * SearchTimeEntriesForSynchronisation returns three data sets through out parameters and returns
 * the fault itself, named fault on the wire. UpdateLastSyncDate stores the current time as the
 * identity's last sync time.
 */
using System;
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.SyncService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;

namespace TellaLin.Core.Services.SyncService
{
    /// <summary>What a sync client uploads: the profiles it may sync, their entries since the last sync, the projects.</summary>
    [ServiceContract]
    public interface ITpSyncInfoService
    {
        [OperationContract]
        SyncUserProfileDto[] GetUseableSyncUserProfiles(out TpFault fault, TpAuthentication authentication);

        /// <summary>
        /// Only entries updated after lastSyncTime come back.
        /// </summary>
        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault SearchTimeEntriesForSynchronisation(out TimeEntryDto[] timeEntries, out ProjectDto[] projects, out TaskDto[] commonTasks,
            TpAuthentication authentication, DateTime lastSyncTime);

        [OperationContract]
        ProjectDto[] SearchProjectsForSynchronisation(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault UpdateLastSyncDate(TpAuthentication authentication);
    }
}
