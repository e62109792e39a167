/*
 * Routes navigation messages from the event aggregator to WPF pages and ties the local named-pipe
 * services to this controller's lifetime: constructing it starts the service host, and an
 * ApplicationClosedEvent stops it. Most handlers map one message type to one XAML page path,
 * passing the message along where the target page takes its data. The picker full-mode overrides
 * hide the navigation area and switch to a fast fade before handing off to the base class.
 * OnNavigated undoes both once navigation lands on content whose type name does not end in
 * FullMode.
 */
using System.Windows.Navigation;
using TellaLin.Common.Wpf.Controller;
using TellaLin.Common.Wpf.Controls.Picker;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Synchronize.Pages;
using TellaLin.Common.Wpf.Frames;

namespace TellaLin.Synchronize.Core
{
    /// <summary>
    /// There is one IHandleMessage interface per message type, so a new page needs both an
    /// interface entry here and a matching Handle overload.
    /// </summary>
    public class MelneTixController : BaseController,
                                           IHandleMessage<NavigateToEnterSyncDataPage>,
                                           IHandleMessage<NavigateToValidatePulledTimeEntryPage>,
                                           IHandleMessage<NavigateToSynchronizeTimeEntryPage>,
                                           IHandleMessage<NavigateToChooseSynchronizationPage>,
                                           IHandleMessage<SetFocusOnPasswordBoxEvent>,
                                           IHandleMessage<NavigateToChooseProjectsToUploadPage>,
                                           IHandleMessage<NavigateToEnterUploadDataPage>,
                                           IHandleMessage<NavigateToUploadProjectsPage>,
                                           IHandleMessage<NavigateToValidatePulledProjectsPage>,
                                           IHandleMessage<NavigateToSynchronizeProjectsPage>,
                                           IHandleMessage<NavigateToChooseTimeEntriesToUploadPage>,
                                           IHandleMessage<NavigateToUploadTimeEntryPage>,
                                           IHandleMessage<ApplicationClosedEvent>
                                           
    {
        public MelneTixController()
        {
            // Start blocks until every service host has opened or the host thread has ended early,
            // so an exception from opening a host surfaces here, during construction.
            MelneTixServiceHoster.Start();
        }

        public void Handle(NavigateToEnterSyncDataPage message)
        {
            // The message is passed to NavigateToPage along with the path, unlike the choose-page
            // handlers, which navigate with the path alone.
            NavigateToPage("Pages/EnterSyncDataPage.xaml", message);
        }

        public void Handle(ApplicationClosedEvent message)
        {
            // This only signals the host thread, which then begins closing the hosts
            // asynchronously, so the call returns before they have finished closing.
            MelneTixServiceHoster.Stop();
        }

        public void Handle(NavigateToValidatePulledTimeEntryPage message)
        {
            NavigateToPage("Pages/ValidatePulledTimeEntryPage.xaml", message);
        }

        public void Handle(NavigateToSynchronizeTimeEntryPage message)
        {
            NavigateToPage("Pages/SynchronizeTimeEntryPage.xaml", message);
        }
        
        public void Handle(SetFocusOnPasswordBoxEvent message)
        {
            // Focus is set only when the start page is the current page; any other page, or a null
            // current page, ends the handler.
            StartPage startPage = CurrentPage as StartPage;
            if (startPage == null)
            {
                return;
            }

            try
            {
                // BeginInvoke queues the work on the page's dispatcher and returns at once; the
                // empty catch covers only this queuing call, and the 200 ms sleep then runs on
                // that UI thread before Focus, blocking it for that time.
                startPage.Dispatcher.BeginInvoke(new System.Action(() =>
                                                                       {
                                                                           System.Threading.Thread.Sleep(200);
                                                                           startPage.pwdBox.Focus();
                                                                       }));
            }
            catch
            { }
        }

        public void Handle(NavigateToChooseSynchronizationPage message)
        {
            // Navigates without the message, so this page receives no message data; the same holds
            // for the other two choose pages.
            NavigateToPage("Pages/ChooseSynchronizationPage.xaml");
        }

        public void Handle(NavigateToChooseProjectsToUploadPage message)
        {
            NavigateToPage("Pages/ChooseProjectsToUploadPage.xaml");
        }

        public void Handle(NavigateToEnterUploadDataPage message)
        {
            NavigateToPage("Pages/EnterUploadDataPage.xaml", message);
        }

        public void Handle(NavigateToUploadProjectsPage message)
        {
            NavigateToPage("Pages/UploadProjectsPage.xaml", message);
        }

        public void Handle(NavigateToValidatePulledProjectsPage message)
        {
            NavigateToPage("Pages/ValidatePulledProjectsPage.xaml", message);
        }

        public void Handle(NavigateToSynchronizeProjectsPage message)
        {
            NavigateToPage("Pages/SynchronizeProjectsPage.xaml", message);
        }

        public void Handle(NavigateToChooseTimeEntriesToUploadPage message)
        {
            NavigateToPage("Pages/ChooseTimeEntriesToUploadPage.xaml");
        }

        public override void Handle(ListPickerFullModeRequest message)
        {
            // The navigation area is hidden and the fast fade is set before base.Handle, so both
            // are already in effect when the base handler runs.
            EventAggregator.PublishMessage(new HideNavigationArea());
            EventAggregator.PublishMessage(new SetAnimationMode(AnimationMode.FastFadeInOut));
            base.Handle(message);
        }

        public override void Handle(DatePickerFullModeRequest message)
        {
            // Same sequence as the list picker request, so both full-mode pickers share the hidden
            // area and fast fade.
            EventAggregator.PublishMessage(new HideNavigationArea());
            EventAggregator.PublishMessage(new SetAnimationMode(AnimationMode.FastFadeInOut));
            base.Handle(message);
        }

        protected override void OnNavigated(object sender, NavigationEventArgs e)
        {
            // Normal fade and the navigation area are restored only for content that is not full
            // mode. For example, a page typed ListPickerFullMode keeps the hidden area and fast
            // fade, while StartPage or null content restores both, before base.OnNavigated runs.
            if (e.Content == null || !e.Content.GetType().Name.EndsWith("FullMode"))
            {
                EventAggregator.PublishMessage(new SetAnimationMode(AnimationMode.FadeInOut));
                EventAggregator.PublishMessage(new ShowNavigationArea());    
            }
            
            base.OnNavigated(sender, e);
        }

        public void Handle(NavigateToUploadTimeEntryPage message)
        {
            // Passes the message on like the other pages that take message data.
            NavigateToPage("Pages/UploadTimeEntryPage.xaml", message);
            
        }
    }
}
