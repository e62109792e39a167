/*
 * Decides, at start-up of the main window, whether the stopwatch can open straight away or whether
 * a password must be entered first. Initialize registers the Close command, shows the splash
 * screen and starts an asynchronous authentication check. The completion callback sorts the
 * returned fault into one of three outcomes: blocking, password prompt, or proceed. It then either
 * hands over to the password screen through an EnterPasswordEvent or stores the permissions and
 * publishes NavigateToStopWatchView. The view model also handles the reminder start and stop
 * messages by toggling IndicateReminderAnimation.
 */
using System.Collections.Generic;
using System.Windows.Input;
using TellaLin.Common.Wpf.Commands;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Watcher.Core;
using TellaLin.Watcher.Events;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Watcher.NavigationEvents;

namespace TellaLin.Watcher.ViewModels
{
    /// <summary>
    /// Receives StartReminderEvent and StopReminderEvent through the two IHandleMessage
    /// implementations below.
    /// </summary>
    public class MainWindowViewModel : NorneRexViewModelBase,
                                       IHandleMessage<StopReminderEvent>,
                                       IHandleMessage<StartReminderEvent>
    {
        #region Initialize

        public override void Initialize()
        {
            base.Initialize();

            this.RegisterApplicationCommand(ApplicationCommands.Close, ExecuteCloseCommand, CanExecuteCloseCommand, true);

            // The splash stays visible until the check in EvaluatePasswordProtection lets
            // navigation go ahead, or until the password callback runs.
            this.IsSplashScreenVisible = true;
            EvaluatePasswordProtection();
        }

        #endregion //Initialize

        #region Methods

        /// <summary>
        /// Also serves as its own retry: the DynamicCommand passed to EvaluateFault calls this
        /// method again, so every run must restart from IsLoading = true.
        /// </summary>
        private void EvaluatePasswordProtection()
        {
            this.IsLoading = true;
            NorneRexServiceLocator.TpAuthenticationService(service =>
                                                                {
                                                                    service.BeginValidateAuthentication(
                                                                        NorneRexServiceLocator.Authentication, async =>
                                                                                                                    {
                                                                                                                        TpFault fault = null;
                                                                                                                        string[] permissions = null;
                                                                                                                        // The permissions array is the return value of
                                                                                                                        // EndValidateAuthentication and the fault comes back
                                                                                                                        // through the out parameter; both stay null if the
                                                                                                                        // delegate never runs to completion.
                                                                                                                        bool securedWebCallSucceded = SecuredWebCall(service,
                                                                                                                            () =>
                                                                                                                            permissions =
                                                                                                                            service.
                                                                                                                            EndValidateAuthentication
                                                                                                                            (out fault,
                                                                                                                             async));
                                                                                                                        // A licence fault does not block start-up. The call
                                                                                                                        // is counted as succeeded even if SecuredWebCall
                                                                                                                        // returned false, and the fault is dropped before
                                                                                                                        // EvaluateFault sees it.
                                                                                                                        if (fault is TpLicenseFault)
                                                                                                                        {
                                                                                                                            securedWebCallSucceded = true;
                                                                                                                            fault = null;
                                                                                                                        }
                                                                                                                        var authenticationFault = fault as TpAuthenticationFault;
                                                                                                                        // Only an authentication fault whose Failure is
                                                                                                                        // PasswordRequired counts as "needs a password". It
                                                                                                                        // is cleared from fault so that EvaluateFault does
                                                                                                                        // not treat it as an error, but it is remembered in
                                                                                                                        // passwordRequired. Any other authentication failure
                                                                                                                        // keeps its fault.
                                                                                                                        var passwordRequired = authenticationFault != null && authenticationFault.Failure == AuthenticationFailure.PasswordRequired;
                                                                                                                        if (passwordRequired)
                                                                                                                        {
                                                                                                                            fault = null;
                                                                                                                        }

                                                                                                                        // Navigation happens only when EvaluateFault returns
                                                                                                                        // true. Otherwise the splash stays shown and the
                                                                                                                        // retry command is the way back in here.
                                                                                                                        if (this.EvaluateFault(securedWebCallSucceded, fault, new DynamicCommand(sender => this.EvaluatePasswordProtection()), null))
                                                                                                                        {
                                                                                                                            this.IsSplashScreenVisible = false;
                                                                                                                            if (passwordRequired)
                                                                                                                            {
                                                                                                                                // The permissions from this call are not stored on
                                                                                                                                // the password branch. The stopwatch is reached only
                                                                                                                                // through the callback in the EnterPasswordEvent,
                                                                                                                                // which hides the splash again and navigates.
                                                                                                                                base.EventAggregator.PublishMessage(new EnterPasswordEvent(NorneRexServiceLocator.Authentication,
                                                                                                                                    authenticated =>
                                                                                                                                        {
                                                                                                                                            this.IsSplashScreenVisible = false;
                                                                                                                                            EventAggregator.PublishMessage(new NavigateToStopWatchView());
                                                                                                                                        }));
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // A null permissions array becomes an empty set, so
                                                                                                                                // later lookups on Authentication.Permissions never
                                                                                                                                // meet null. For example, a reply of ["a","b"] gives
                                                                                                                                // a set of two entries.
                                                                                                                                NorneRexServiceLocator.Authentication.Permissions = permissions != null ? new HashSet<string>(permissions) : new HashSet<string>();
                                                                                                                                EventAggregator.PublishMessage(new NavigateToStopWatchView());
                                                                                                                            }
                                                                                                                        }
                                                                                                                        // Runs after every completed callback, whatever
                                                                                                                        // EvaluateFault returned, so the loading state ends
                                                                                                                        // even when navigation did not happen.
                                                                                                                        this.IsLoading = false;
                                                                                                                    }, null);
                                                                });
        }

        #endregion //Mehtods

        /// <summary>
        /// Bound state that keeps the splash screen shown. Initialize sets it to true, and it is
        /// cleared only on the navigation paths of EvaluatePasswordProtection.
        /// </summary>
        public bool IsSplashScreenVisible
        {
            get { return this.GetPropertyValue(() => this.IsSplashScreenVisible);  }
            set { this.SetPropertyValue(() => this.IsSplashScreenVisible, value);  }
        }

        /// <summary>
        /// Close is always allowed, including while the authentication check is still running.
        /// </summary>
        public void CanExecuteCloseCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Does not shut down directly; it publishes a CloseApplicationCommand with false and
        /// leaves the closing to whoever handles that message.
        /// </summary>
        public void ExecuteCloseCommand(object sender, ExecutedRoutedEventArgs e)
        {
            base.EventAggregator.PublishMessage(new CloseApplicationCommand(false));
        }

        /// <summary>
        /// Set to true by StartReminderEvent and to false by StopReminderEvent; it has no other
        /// writer here.
        /// </summary>
        public bool IndicateReminderAnimation
        {
            get { return this.GetPropertyValue(() => this.IndicateReminderAnimation); }
            set { this.SetPropertyValue(() => this.IndicateReminderAnimation, value, NotifyChangeType.None); }
        }

        #region Implementation of IHandleMessage<StopReminderEvent>

        public void Handle(StopReminderEvent message)
        {
            this.IndicateReminderAnimation = false;
        }

        #endregion

        #region Implementation of IHandleMessage<StartReminderEvent>

        public void Handle(StartReminderEvent message)
        {
            this.IndicateReminderAnimation = true;
        }

        #endregion
    }
}
