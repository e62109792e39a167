/*
 * Asks the user to re-enter a password for an existing authentication object and reports the
 * outcome through a callback. InitializePage takes both the authentication and the callback from
 * an EnterPasswordEvent. OK stores a hash of the password on the authentication and validates it
 * through the authentication service. On success it refreshes the permissions and calls the
 * callback with true. Cancel clears the hash and calls it with false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Ninject;
using TellaLin.Wpf.Common.UI.Core;
using PrilaVia.Utils;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using AraCrypt;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Core.Services.AuthenticationService.Dto;

namespace TellaLin.Wpf.Common.UI.ViewModels
{
    public class EnterPasswordViewModel : TpViewModelBase
    {
        /// <summary>
        /// OK and Cancel both write TpHashedPwd on this object.
        /// </summary>
        private TpAuthentication authentication;
        /// <summary>
        /// Called with true after a successful check and with false on cancel; a failed check does
        /// not call it.
        /// </summary>
        private Action<bool> afterAction;

        public EnterPasswordViewModel()
        {
            OkCommand = RegisterCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = RegisterCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            // The commands are set up in the constructor, so Initialize stays empty. Password
            // changes are linked to OkCommand, whose CanExecute requires a non-empty password.
            AddDependentNotification(() => Password, OkCommand);
        }

        public override void Initialize()
        {}

        public override void InitializePage(Object extraData)
        {
            EnterPasswordEvent viewEvent = extraData as EnterPasswordEvent;
            if (viewEvent == null) return;
            authentication = viewEvent.Authentication;
            afterAction = viewEvent.Action;
            // The user name comes from the authentication, so only Password is typed in.
            LogonName = authentication.TpUser;
        }

        public string LogonName
        {
            get { return GetPropertyValue(() => LogonName); }
            set { SetPropertyValue(() => LogonName, value); }
        }

        public string Password
        {
            get { return GetPropertyValue(() => Password); }
            set { SetPropertyValue(() => Password, value); }
        }

        #region OkCommand
        public ICommand OkCommand
        {
            get { return GetPropertyValue(() => OkCommand); }
            set { SetPropertyValue(() => OkCommand, value); }
        }

        public void CanExecuteOkCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
             eventArgs.CanExecute = !String.IsNullOrEmpty(Password);
        }

        public void ExecuteOkCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // The hash, not the plain password, is stored on the authentication before validation.
            authentication.TpHashedPwd = Md5Crypt.ComputeHash(Password);
            IsLoading = true;          
            Ninjects.Kernel.Get<AuthenticationServiceDelegate>().Invoke(service => service.BeginValidateAuthentication(authentication, async =>
            {
                TpFault fault = null;
                string[] permissions = null;
                bool success = SecuredWebCall(service, () => permissions = service.EndValidateAuthentication(out fault, async));
                // A license fault does not count as a failed login: the result is forced to
                // success and the fault is dropped.
                if (fault is TpLicenseFault)
                {
                    success = true;
                    fault = null;
                }
                if (EvaluateFault(success, fault, OkCommand, authentication))
                {
                    // A null permission list becomes an empty set, so later Contains checks find
                    // no permissions.
                    authentication.Permissions = permissions != null
                                                     ? new HashSet<string>(permissions)
                                                     : new HashSet<string>();
                    afterAction(true);
                }
                // Reset whether the check succeeded or not; on failure afterAction is not called.
                IsLoading = false;
            }, null));
        }
        #endregion

        #region CancelCommand
        public ICommand CancelCommand
        {
            get { return GetPropertyValue(() => CancelCommand); }
            set { SetPropertyValue(() => CancelCommand, value); }
        }

        public void CanExecuteCancelCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteCancelCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Cancel does nothing unless InitializePage has first received an event with a
            // callback.
            if (afterAction != null)
            {
                // The stored hash is removed and any error message is cleared before the cancel is
                // reported.
                authentication.TpHashedPwd = null;
                Error = null;
                afterAction(false);
            }
        }

        #endregion
    }
}
