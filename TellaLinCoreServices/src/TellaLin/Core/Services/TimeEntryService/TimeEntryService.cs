/*
 * Maps the time entry contract onto the business TimeEntryService through Call. Delete and the
 * whole save need TIME_ENTRIES_MANAGE, and the restricted save needs CAN_LOGON. Both saves report
 * the business layer's TimeEntrySaveResult and keep NotSaved when the call faults.
 */
using System;
using System.Linq;
using TellaLin.Business;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.TimeEntries;
using TellaLin.Interfaces.Core;

namespace TellaLin.Core.Services.TimeEntryService
{
    /// <summary>
    /// The identity's time entries: those with the right to manage them save and delete them whole; everybody may
    /// change the project, task and text of his own (the restricted save). The business layer validates each save.
    /// </summary>
    public class TimeEntryService : TpServiceBase, ITimeEntryService
    {
        public TpFault DeleteTimeEntries(TpAuthentication authentication, Guid[] timeEntryIds)
        {
            // A null id array makes ToList throw inside the delegate, which Call returns as a
            // TpFault.
            return Call(authentication, TIME_ENTRIES_MANAGE, () => Factory.TimeEntryService.DeleteTimeEntries(Connection, timeEntryIds.ToList()));
        }

        public TimeEntrySaveResult ValidateAndSaveTimeEntry(out TpFault fault, TpAuthentication authentication, TimeEntrySaveDto timeEntry)
        {
            TimeEntrySaveResult result = TimeEntrySaveResult.NotSaved;
            fault = Call(authentication, TIME_ENTRIES_MANAGE, () =>
            {
                TimeEntryStub entry = timeEntry.ToTimeEntryStub();
                // The owner is set to the identity, whatever the DTO carries.
                entry.UserId = Identity.Id;
                Factory.TimeEntryService.SaveTimeEntry(Connection, entry, out result);
            });
            return result;
        }

        public TimeEntrySaveResult ValidateAndSaveRestrictedTimeEntry(out TpFault fault, TpAuthentication authentication, TimeEntryRestrictedSaveDto timeEntry)
        {
            TimeEntrySaveResult result = TimeEntrySaveResult.NotSaved;
            fault = Call(authentication, CAN_LOGON, () =>
            {
                ITimeEntry entry = Factory.TimeEntryService.LoadTimeEntry(Connection, timeEntry.Id);
                // A missing entry and an entry owned by another user fault alike, with
                // NotAllowedFunctionException.
                if (entry == null || entry.UserId != Identity.Id)
                {
                    throw new NotAllowedFunctionException();
                }

                // Only these three fields change; the rest stay as loaded.
                entry.ProjectId = timeEntry.ProjectId;
                entry.TaskId = timeEntry.TaskId;
                entry.Description = timeEntry.Description;
                Factory.TimeEntryService.SaveTimeEntry(Connection, entry, out result);
            });
            return result;
        }
    }
}
