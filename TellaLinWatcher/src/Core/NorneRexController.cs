/*
 * Routes navigation messages to pages. The controller implements IHandleMessage for eleven message
 * types, and each Handle method passes a relative XAML view path to the inherited NavigateToPage,
 * usually with the message itself as extra data. Its constructor first registers the DTO mappings
 * for projects, tasks and time entries, so they are set up before any view is opened through it.
 */
using System.Windows;
using static TellaLin.Business.Client.ClientFactory;
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Core.Services;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Wpf.Common.UI.NavigationEvents;
using TellaLin.Watcher.NavigationEvents;
using TellaLin.Wpf.Extensions.Resources;

namespace TellaLin.Watcher.Core
{
    /// <summary>
    /// Each IHandleMessage&lt;T&gt; in this list is paired with a Handle(T) below. A new view needs
    /// both the interface entry and a handler that names its XAML path.
    /// </summary>
    public class NorneRexController : BaseController,
        IHandleMessage<NavigateToLoggingConfigurationView>,
        IHandleMessage<NavigateToDisplaySettingsView>,
        IHandleMessage<NavigateToEditTimeEntryView>,
        IHandleMessage<NavigateToEditActiveTimeEntryView>,
        IHandleMessage<NavigateToTrialLicenseExpiredView>,
        IHandleMessage<NavigateToLicenseExpiredView>,
        IHandleMessage<NavigateToStopWatchView>,
        IHandleMessage<EnterPasswordEvent>,
        IHandleMessage<NavigateToEditProjectsView>,
        IHandleMessage<NavigateToEditTaskView>,
        IHandleMessage<NavigateToEditProjectView>
    {
        public NorneRexController()
        {
            InitMappings();
        }

        /// <summary>
        /// Runs on every construction of the controller, so each instance repeats the three mapping
        /// Init calls.
        /// </summary>
        private static void InitMappings()
        {
            ProjectDtoMapping.Init();
            TaskDtoMapping.Init();
            TimeEntryDtoMapping.Init();
        }

        public void Handle(NavigateToLoggingConfigurationView message)
        {
            NavigateToPage("Views/ConfigurationView.xaml", message);
        }

        public void Handle(NavigateToDisplaySettingsView message)
        {
            // Unlike most handlers here, this one does not forward the message, so the display
            // settings page gets no extra data.
            NavigateToPage("Views/DisplaySettingsView.xaml");
        }

        public void Handle(NavigateToEditTimeEntryView message)
        {
            NavigateToPage("Views/EditTimeEntryView.xaml", message);
        }

        public void Handle(NavigateToEditActiveTimeEntryView message)
        {
            NavigateToPage("Views/EditActiveTimeEntryView.xaml", message);
        }

        public void Handle(NavigateToTrialLicenseExpiredView message)
        {
            NavigateToPage("Views/TrialLicenseExpiredView.xaml", message);
        }

        public void Handle(NavigateToLicenseExpiredView message)
        {
            NavigateToPage("Views/LicenseExpiredView.xaml", message);
        }

        public void Handle(NavigateToStopWatchView message)
        {
            // The stopwatch page is also opened without the message as extra data.
            NavigateToPage("Views/StopWatchView.xaml");
        }

        public void Handle(EnterPasswordEvent message)
        {
            // EnterPasswordEvent is not a Navigate message type, but it is still handled by
            // opening the password page with the event as extra data.
            NavigateToPage("Views/EnterPasswordView.xaml", message);
        }

        public void Handle(NavigateToEditProjectsView message)
        {
            NavigateToPage("Views/EditProjectsView.xaml", message);
        }

        public void Handle(NavigateToEditTaskView message)
        {
            NavigateToPage("Views/EditTaskView.xaml", message);
        }
        
        public void Handle(NavigateToEditProjectView message)
        {
            NavigateToPage("Views/EditProjectView.xaml", message);
        }
    }
}
