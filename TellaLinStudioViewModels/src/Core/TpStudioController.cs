/*
 * Turns each navigation message into a frame navigation to its XAML page. The message itself is
 * passed as the page's extra data, so the page and MainWindow can read it. TpStudioKernel binds
 * one instance of this class as a singleton.
 */
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Studio.NavigationEvents;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Wpf.Common.UI.NavigationEvents;

namespace TellaLin.Studio.Core
{
    /// <summary>
    /// Navigates between the Studio's views: start (the first page of MainWindow), recording, closing, and TellaLinWpfCommonUI's
    /// password prompt, time-entry editors and logging configuration, each with its message as the page's extra data.
    /// </summary>
    public class TpStudioController : BaseController,
        IHandleMessage<NavigateToTellaLinStudioView>,
        IHandleMessage<NavigateToStudioClosingView>,
        IHandleMessage<EnterPasswordEvent>,
        IHandleMessage<NavigateToEditTimeEntryView>,
        IHandleMessage<NavigateToEditActiveTimeEntryView>,
        IHandleMessage<NavigateToLoggingConfigurationView>
    {
        /// <summary>
        /// Sets up the project, task and time-entry DTO mappings once, when the kernel first builds
        /// this singleton.
        /// </summary>
        public TpStudioController()
        {
            ProjectDtoMapping.Init();
            TaskDtoMapping.Init();
            TimeEntryDtoMapping.Init();
        }

        /// <summary>
        /// MainWindow removes the back entry when the extra data is this message, so the user
        /// cannot navigate back to the start view.
        /// </summary>
        public void Handle(NavigateToTellaLinStudioView message)
        {
            NavigateToPage("Views/TellaLinStudioView.xaml", message);
        }

        public void Handle(NavigateToStudioClosingView message)
        {
            NavigateToPage("Views/StudioClosingView.xaml", message);
        }

        public void Handle(EnterPasswordEvent message)
        {
            NavigateToPage("Views/EnterPasswordView.xaml", message);
        }

        public void Handle(NavigateToEditTimeEntryView message)
        {
            NavigateToPage("Views/EditTimeEntryView.xaml", message);
        }

        public void Handle(NavigateToEditActiveTimeEntryView message)
        {
            NavigateToPage("Views/EditActiveTimeEntryView.xaml", message);
        }

        public void Handle(NavigateToLoggingConfigurationView message)
        {
            // The logging configuration message opens ConfigurationView.xaml, not a page named
            // after the message.
            NavigateToPage("Views/ConfigurationView.xaml", message);
        }
    }
}
