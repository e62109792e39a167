/*
 * Message carrying the active time entry DTO passed at construction; it cannot be replaced
 * afterwards.
 */
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;

namespace TellaLin.Wpf.Common.UI.Events
{
    public class ActiveTimeEntryChangedEvent
    {
        public ActiveTimeEntryChangedEvent(ActiveTimeEntryDto activeTimeEntryDto)
        {
            ActiveTimeEntry = activeTimeEntryDto;
        }

        public ActiveTimeEntryDto ActiveTimeEntry { get; private set; }
    }
}
