/*
 * Declares the live recording contract. Every operation reports a TpFault, either as its first,
 * out parameter or as the return value named fault. The other results hand back the running entry,
 * today's entries or the whole context, so a client can refresh after one round trip.
 */
using System;
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;

namespace TellaLin.Core.Services.TimeEntryLoggingService
{
    [ServiceContract]
    public interface ITimeEntryLoggingService
    {
        [OperationContract]
        ActiveTimeEntryDto GetActiveTimeEntry(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        ActiveTimeEntryDto StartWorkTimeLogging(out TpFault fault, out TimeEntryDto[] todayEntries, TpAuthentication authentication, Guid projectId, Guid taskId, string description);

        [OperationContract]
        ActiveTimeEntryDto StartBreakTimeLogging(out TpFault fault, TpAuthentication authentication);

        /// <summary>
        /// committedWorkTime is nullable; it and todayEntries stay null when the call faults.
        /// </summary>
        [OperationContract]
        ActiveTimeEntryDto EndLogging(out TpFault fault, out TimeSpan? committedWorkTime, out TimeEntryDto[] todayEntries, TpAuthentication authentication);

        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault CancelLogging(TpAuthentication authentication);

        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault LockSession(TpAuthentication authentication);

        [OperationContract]
        ActiveTimeEntryDto UnlockSession(out TpFault fault, TpAuthentication authentication);

        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault SaveLoggingSettings(TpAuthentication authentication, LoggingSettingsDto settingsDto);

        [OperationContract]
        TimeEntryDto CreateNewTimeEntry(out TpFault fault, TpAuthentication authentication, DateTime date);

        [OperationContract]
        LoggingContextDto GetLoggingContext(out TpFault fault, TpAuthentication authentication);

        /// <summary>
        /// The full save also changes the start and the break; the restricted one below takes only
        /// project, task and text.
        /// </summary>
        [OperationContract]
        ActiveTimeEntryDto ValidateAndSaveActiveTimeEntry(out TpFault fault, TpAuthentication authentication, ActiveTimeEntryDto activeTimeEntry);

        [OperationContract]
        ActiveTimeEntryDto ValidateAndSaveRestrictedActiveTimeEntry(out TpFault fault, TpAuthentication authentication, TimeEntryRestrictedSaveDto activeTimeEntry);
    }
}
