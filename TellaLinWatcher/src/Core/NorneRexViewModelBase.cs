/*
 * Supplies a view-model base whose EvaluateFault turns a service call's outcome into the Error
 * text and FaultedCommand. It returns true only when the call succeeded with no fault. License
 * faults are mapped to localized messages, and expired trial or full licenses also publish
 * navigation messages that NorneRexController handles.
 */
using System.Threading;
using System.Windows.Input;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Dao.Licensing;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Watcher.NavigationEvents;
using TellaLin.Wpf.Extensions.Resources;

namespace TellaLin.Watcher.Core
{
    public class NorneRexViewModelBase : TpViewModelBase
    {
        /// <summary>
        /// These empty overrides give derived view models no-op defaults.
        /// </summary>
        public override void Initialize()
        {
        }

        public override void InitializePage(object extraData)
        {
        }

        protected override bool EvaluateFault(bool webServiceSuccess, TpFault fault, ICommand callingCommand, TpAuthentication authentication)
        {
            // Set first so the CoreStrings lookups below use the app's UI culture.
            Thread.CurrentThread.CurrentUICulture = App.CurrentUICulture;

            if (!webServiceSuccess)
            {
                // An Error that is already set is kept; only an empty one is replaced with the
                // generic message.
                if (string.IsNullOrEmpty(Error))
                {
                    Error = CoreStrings.GenericServiceCallError;
                }

                FaultedCommand = callingCommand;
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
                    // callingCommand and authentication are passed by ref, so
                    // HandleAuthenticationFault may replace the command that is stored as
                    // FaultedCommand below.
                    Error = HandleAuthenticationFault(authenticationFault, ref callingCommand, ref authentication);
                }
                else
                {
                    var licenseFault = fault as TpLicenseFault;
                    if (licenseFault != null)
                    {
                        Error = HandleLicenseFault(licenseFault);                        
                    }
                    else
                    {
                        Error = fault.Message;
                    }
                }

                FaultedCommand = callingCommand;
            }
            
            // Any non-null fault returns false, even a license fault in an OK state that leaves
            // Error empty.
            return fault == null;
        }

        /// <summary>
        /// Maps the licensing state to error text. For TrialDayLimitExceeded and LicenseExpired it
        /// also publishes the message that opens the matching expired-license view.
        /// </summary>
        private string HandleLicenseFault(TpLicenseFault fault)
        {
            switch(fault.LicensingState)
            {
                case LicensingState.NoUserAvailable:
                    return CoreStrings.NoUserLicenseLeft;
                case LicensingState.TrialDayLimitExceeded:
                    EventAggregator.PublishMessage(new NavigateToTrialLicenseExpiredView());
                    return CoreStrings.TestLicenseExpired;
                case LicensingState.LicenseExpired:
                    EventAggregator.PublishMessage(new NavigateToLicenseExpiredView());
                    return CoreStrings.LicenseExpired;
                case LicensingState.LicenseNotValid:
                    return fault.Message;
                case LicensingState.OK:
                case LicensingState.LicenseMatch:
                    return string.Empty;
                default:
                    return fault.Message;
            }
        }
    }
}
