/*
 * Declares a session-bound WCF sync contract: one-way calls apply projects or time entries with
 * credentials, and outcome and progress return through the callback contract.
 */
using System.Collections.Generic;
using System.ServiceModel;
using TellaLin.SyncService.Core;
using TellaLin.SyncService.Dto;

namespace TellaLin.SyncService {
    [ServiceContract]
    public interface ITpSyncCallbackService {
        [OperationContract(IsOneWay = true)]
        void SyncFailed(TpFault fault);

        [OperationContract(IsOneWay = true)]
        void SyncSucceeded();

        /// <summary>
        /// Reports a percentage, though the contract itself sets no range on it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SyncProgress(int percent);

    }

    /// <summary>
    /// Required sessions give the duplex callback a channel tied to the calling client.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ITpSyncCallbackService))]
    public interface ITpSyncService {
        [OperationContract(IsOneWay = true)]
        void ApplyProjects(TpAuthentication authentication, IEnumerable<ProjectDto> projects, IEnumerable<TaskDto> commonTasks);

        [OperationContract(IsOneWay = true)]
        void ApplyTimeEntries(
            TpAuthentication authentication,
            IEnumerable<TimeEntryDto> timeEntries,
            IEnumerable<ProjectDto> projects,
            IEnumerable<TaskDto> commonTasks);
    }
}
