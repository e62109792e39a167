/*
 * Wraps an active time entry DTO as an event payload, set once in the constructor and read-only
 * outside the class.
 */
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;

namespace TellaLin.Watcher.Events
{
    public class ActiveTimeEntryChangedEvent
    {
        public ActiveTimeEntryChangedEvent( ActiveTimeEntryDto activeTimeEntryDto )
        {
            ActiveTimeEntry = activeTimeEntryDto;
        }

        public ActiveTimeEntryDto ActiveTimeEntry { get; private set; }
    }
}
