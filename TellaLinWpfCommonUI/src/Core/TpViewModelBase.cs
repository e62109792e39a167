/*
 * Common base for view models. It logs service errors and turns a call's outcome into the
 * inherited Error text. EvaluateFault also stores the failing command in FaultedCommand. When the
 * fault says a password is required, that stored command is replaced by a wrapper that asks for
 * the password through an EnterPasswordEvent and then reruns the original. CheckPermission builds
 * a TpFault, or null, which fits the fault parameter of EvaluateFault.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using System.Windows.Threading;
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.Commands;
using static TellaLin.Common.Wpf.Controller.Kernel;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.Resources;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Wpf.Common.UI.Events;

namespace TellaLin.Wpf.Common.UI.Core
{
    public abstract class TpViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Logs under the concrete view model's type. The dispatcher is not used, and any failure
        /// while logging is swallowed.
        /// </summary>
        public override void ReportServiceCallError(Exception exception, Dispatcher dispatcher)
        {
            try
            {
                ClientFactory.TechLogService.LogException(GetType(), exception);
                string trace = Environment.NewLine + new StackTrace();
                ClientFactory.TechLogService.LogError(GetType(), trace);
            }
            catch (Exception)
            {
                /*we suppress errors in error handling.*/
            }
        }
        
        /// <summary>
        /// Returns true only for a successful call with no fault, and in that case clears both
        /// Error and FaultedCommand. On a fault, FaultedCommand receives the calling command, or
        /// the password-prompting wrapper if HandleAuthenticationFault replaced it. A failed call
        /// keeps any existing message and leaves FaultedCommand untouched.
        /// </summary>
        protected virtual bool EvaluateFault(bool webServiceSuccess, TpFault fault, ICommand callingCommand, TpAuthentication authentication)
        {
            if (!webServiceSuccess)
            {
                if (string.IsNullOrEmpty(Error))
                {
                    Error = TellaLin.Wpf.Extensions.Resources.CoreStrings.GenericServiceCallError;
                }
                return false;
            }

            if (fault == null)
            {
                Error = string.Empty;
                FaultedCommand = null;
            }
            else
            {
                var authenticationFault = fault as TpAuthenticationFault;
                if (authenticationFault != null)
                {
                    // callingCommand is passed by ref so the PasswordRequired case can replace it
                    // before it is stored below.
                    Error = HandleAuthenticationFault(authenticationFault, ref callingCommand, ref authentication);
                }
                else
                {
                    Error = fault.Message;
                }
                FaultedCommand = callingCommand;
            }
            return fault == null;
        }
        
        /// <summary>
        /// Uses the same failure-to-message mapping as the static helper. The exception is
        /// PasswordRequired, which also wraps the command. The authentication reference is never
        /// reassigned here.
        /// </summary>
        protected static string HandleAuthenticationFault(TpAuthenticationFault fault, ref ICommand callingCommand, ref TpAuthentication authentication)
        {
            switch (fault.Failure)
            {
                case AuthenticationFailure.None:
                    return fault.Message;
                    
                case AuthenticationFailure.DatabaseConnectionFailed:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.NoDatabaseConnection;
                    
                case AuthenticationFailure.RemoteServiceConnectionFailed:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.NoRemoteConnection;
                    
                case AuthenticationFailure.UserNotFound:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.UserProfileNotFound;
                    
                case AuthenticationFailure.IncorrectPassword:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.IncorrectPassword;
                    
                case AuthenticationFailure.AuthenticationRequired:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.InsufficientRightsToSwitchIdentity;
                    
                case AuthenticationFailure.IdentityUserNotFound:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.IdentityProfileNotFound;
                    
                case AuthenticationFailure.PasswordRequired:
                    // Without both a command and credentials there is nothing to retry, so only
                    // the message is returned.
                    if (callingCommand != null && authentication != null)
                    {
                        callingCommand = EncapsulateCallingCommandForAuthentication(callingCommand, authentication);
                    }
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.PasswordRequired;
                    
                case AuthenticationFailure.OldDatabaseVersion:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.OldDatabaseVersion;
                    
                case AuthenticationFailure.LibraryVersionConflict:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.TellaLinOutdated;
                
                default:
                    return fault.Message;
            }
        }
        
        /// <summary>
        /// Builds a command that publishes an EnterPasswordEvent. Its callback does not read its
        /// boolean argument. Instead it switches to the current page's dispatcher, requests a back
        /// navigation, and reruns the original command with the same sender if that command can
        /// still execute.
        /// </summary>
        private static ICommand EncapsulateCallingCommandForAuthentication(ICommand callingCommand, TpAuthentication authentication)
        {
            // These copies are needed because callingCommand is reassigned on the next line. A
            // closure over that variable would run the wrapper itself instead of the original
            // command.
            var copyOfCallingCommand = callingCommand;
            TpAuthentication copyOfAuthentication = authentication;
            callingCommand = new DynamicCommand(sender => TellaLin.Common.Wpf.Controller.Kernel.EventAggregator.PublishMessage(new EnterPasswordEvent(copyOfAuthentication, authenticated => TellaLin.Common.Wpf.Controller.Kernel.Controller.CurrentPage.Dispatcher.Invoke(new Action(() =>
            {
                TellaLin.Common.Wpf.Controller.Kernel.EventAggregator.PublishMessage(new GoBackNavigationRequest());
                if (copyOfCallingCommand.CanExecute(sender))
                {
                    copyOfCallingCommand.Execute(sender);
                }
            })))));
            return callingCommand;
        }
        
        /// <summary>
        /// Returns a fault with the insufficient-rights message when the permission list is null or
        /// does not contain the permission; otherwise returns null, which EvaluateFault treats as
        /// no fault. For example, permissions {"A"} checked for "B" yields a fault.
        /// </summary>
        protected TpFault CheckPermission(TpAuthentication authentication, string permission)
        {
            if (authentication.Permissions == null || !authentication.Permissions.Contains(permission))
            {
                return new TpFault(TellaLin.Wpf.Extensions.Resources.CoreStrings.InsufficientRights);
            }
            return null;
        }
    }
}
