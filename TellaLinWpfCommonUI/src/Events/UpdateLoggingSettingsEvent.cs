/*
 * Message carrying a logging settings DTO, set at construction and read-only afterwards.
 */
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;

namespace TellaLin.Wpf.Common.UI.Events
{
    public class UpdateLoggingSettingsEvent
    {
        public UpdateLoggingSettingsEvent(LoggingSettingsDto settings)
        {
            Settings = settings;
        }

        public LoggingSettingsDto Settings { get; private set; }
    }
}
