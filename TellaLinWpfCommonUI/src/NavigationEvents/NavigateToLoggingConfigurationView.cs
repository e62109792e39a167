/*
 * Message object that passes the current logging settings and the authentication to the
 * logging-configuration view; both are fixed by the constructor and exposed through read-only
 * properties.
 */
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;

namespace TellaLin.Wpf.Common.UI.NavigationEvents
{
   /// <summary>
   /// =>
   /// We navigate to the logging-configuration-view with the current logging settings.
   /// </summary>
   public class NavigateToLoggingConfigurationView
   {
      public NavigateToLoggingConfigurationView(LoggingSettingsDto settings, TpAuthentication authentication)
      {
         Setttings = settings; Authentication = authentication;
      }
      public LoggingSettingsDto Setttings { get; private set; }
      public TpAuthentication Authentication { get; private set; }
   }
}
