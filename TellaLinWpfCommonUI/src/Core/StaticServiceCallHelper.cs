/*
 * Runs a service call over a WCF communication object and turns its outcome into a success flag
 * and a user-facing message in the static Error property. SecuredWebCall runs the call, closes or
 * aborts the channel, and logs failures through ReportServiceCallError. EvaluateFault takes such a
 * success flag together with the fault the service returned, and maps authentication failures to
 * localized text through HandleAuthenticationFault. Because Error is static, every caller shares
 * one message and the last call to set it wins.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.Resources;
using TellaLin.Core.Services.AuthenticationService.Dto;

namespace TellaLin.Wpf.Common.UI.Core
{
    public static class StaticServiceCallHelper
    {
        /// <summary>
        /// Holds the latest message from SecuredWebCall or EvaluateFault. Only EvaluateFault clears
        /// it, and only after a successful call that returned no fault.
        /// </summary>
        public static string Error { get; private set; }
        
        /// <summary>
        /// Runs T and then closes the channel. Close is inside the try, so a failure while closing
        /// is handled the same way as a failure of the call. On any exception the channel is
        /// aborted instead of closed, the error is logged, and Error gets the web-service message
        /// before false is returned.
        /// </summary>
        public static bool SecuredWebCall(ICommunicationObject communicationObject, Action T)
        {
            try
            {
                T();
                communicationObject.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Abort is used here because calling Close on a faulted channel can throw again.
                communicationObject.Abort();
                ReportServiceCallError(ex);
                Error = CommonResources.Error_WebService;
                return false;
            }
        }
        
        public static void ReportServiceCallError(Exception exception)
        {
            try
            {
                // Each exception from logging is swallowed, so reporting an error can never break
                // the caller that is already handling one.
                ClientFactory.TechLogService.LogException(typeof(StaticServiceCallHelper), exception);
                // The stack trace is captured here, so it shows the path to this reporting method,
                // not the point where the exception was thrown.
                string trace = Environment.NewLine + new StackTrace();
                ClientFactory.TechLogService.LogError(typeof(StaticServiceCallHelper), trace);
            }
            catch (Exception)
            {
                /*we suppress errors in error handling.*/
            }
        }
        
        /// <summary>
        /// Returns true only when the call succeeded and no fault came back. After a failed call,
        /// any message already set, such as the one from SecuredWebCall, is kept; the generic text
        /// is used only when Error is empty. The authentication argument is not read.
        /// </summary>
        public static bool EvaluateFault(bool webServiceSuccess, TpFault fault, TpAuthentication authentication)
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
            }
            else
            {
                // Authentication faults get a message chosen by their failure kind; any other
                // fault passes its own Message through unchanged.
                var authenticationFault = fault as TpAuthenticationFault;
                if (authenticationFault != null)
                {
                    Error = HandleAuthenticationFault(authenticationFault);
                }
                else
                {
                    Error = fault.Message;
                }
            }
            return fault == null;
        }
        
        /// <summary>
        /// Maps each known failure kind to a localized string. None and any unlisted kind fall back
        /// to the fault's own message.
        /// </summary>
        private static string HandleAuthenticationFault(TpAuthenticationFault fault)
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
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.PasswordRequired;
                    
                case AuthenticationFailure.OldDatabaseVersion:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.OldDatabaseVersion;
                    
                case AuthenticationFailure.LibraryVersionConflict:
                    return TellaLin.Wpf.Extensions.Resources.CoreStrings.TellaLinOutdated;
                    
                default:
                    return fault.Message;
            }
        }
    }
}
