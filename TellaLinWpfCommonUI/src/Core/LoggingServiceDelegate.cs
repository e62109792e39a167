/*
 * Declares three delegate types, each taking an action to run against a specific generated service
 * client, so callers hand over the work and the delegate's implementation supplies the client.
 */
namespace TellaLin.Wpf.Common.UI.Core {
    using System;
    using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;

    public delegate void LoggingServiceDelegate(Action<TimeEntryLoggingServiceClient> serviceCall);

    public delegate void AuthenticationServiceDelegate(Action<AuthenticationService.TpAuthenticationServiceClient> serviceCall);

    public delegate void TimeEntryServiceDelegate(Action<TellaLin.Wpf.Common.UI.TimeEntryService.TimeEntryServiceClient> serviceCall);
}
