/*
 * Declares the time entry contract for deleting, a whole save and a restricted save; each reports
 * a TpFault, returned as fault by the delete and given as an out parameter by the saves.
 */
using System;
using System.ServiceModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.TimeEntries;

namespace TellaLin.Core.Services.TimeEntryService
{
    [ServiceContract]
    public interface ITimeEntryService
    {
        [OperationContract]
        [return: MessageParameter(Name = "fault")]
        TpFault DeleteTimeEntries(TpAuthentication authentication, Guid[] timeEntryIds);

        [OperationContract]
        TimeEntrySaveResult ValidateAndSaveTimeEntry(out TpFault fault, TpAuthentication authentication, TimeEntrySaveDto timeEntry);

        [OperationContract]
        TimeEntrySaveResult ValidateAndSaveRestrictedTimeEntry(out TpFault fault, TpAuthentication authentication, TimeEntryRestrictedSaveDto timeEntry);
    }
}
