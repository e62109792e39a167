/*
 * Duplex contract for applying downloaded projects and time entries. Both apply operations are
 * one-way, so the client gets no reply and learns the outcome only through the callback's one-way
 * SyncProgress, SyncSucceeded and SyncFailed. SessionMode.Required keeps a session for that
 * callback channel.
 */
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;

namespace TellaLin.Core.Services.SyncService
{
    public interface ITpSyncServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void SyncFailed(TpFault fault);

        [OperationContract(IsOneWay = true)]
        void SyncSucceeded();

        /// <summary>
        /// Progress is computed as items done times 100 over the item count.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SyncProgress(int percent);
    }

    /// <summary>Writes what a sync client downloaded into the identity's database; the callback tells how it goes.</summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ITpSyncServiceCallback))]
    public interface ITpSyncService
    {
        [OperationContract(IsOneWay = true)]
        void ApplyProjects(TpAuthentication authentication, ProjectDto[] projects, TaskDto[] commonTasks);

        [OperationContract(IsOneWay = true)]
        void ApplyTimeEntries(TpAuthentication authentication, TimeEntrySaveDto[] timeEntries, ProjectDto[] projects, TaskDto[] commonTasks);
    }
}
