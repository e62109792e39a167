/*
 * Lets the user enter a license holder name and key and submit them to the licensing web service,
 * or open a product web page. Save is enabled only when both fields are non-empty. Saving chains
 * two asynchronous calls: AddLicense with the current authentication, then, only if that result
 * passes EvaluateFault, ValidateAuthentication to reload the user's permission set. After that,
 * PermissionsChangedEvent and a back-navigation request are published. IsLoading is raised before
 * the first call and cleared inside the callbacks on both outcomes of AddLicense. Failures to open
 * the web page are reported through Error, and Cancel just navigates back.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using TellaLin.Wpf.Common.UI.LicensingService;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.UIDataModel.Settings;
using TellaLin.Watcher.Core;
using TellaLin.Watcher.Resources;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Common.Wpf.Events;

namespace TellaLin.Watcher.ViewModels
{
    public class TrialLicenseExpiredViewModel : NorneRexViewModelBase
    {
        public override void Initialize()
        {
            base.Initialize();

            SaveCommand = RegisterCommand(ExecuteSaveCommand, CanExecuteSaveCommand, true);
            CancelCommand = RegisterCommand(ExecuteCancelCommand, CanExecuteCancelCommand, true);
            OpenWebsiteCommand = RegisterCommand(ExecuteOpenWebsiteCommand, CanExecuteOpenWebsiteCommand, true);

            // Both fields are linked to SaveCommand because CanExecuteSaveCommand reads both of
            // them.
            AddDependentNotification(() => LicensedFor, SaveCommand);
            AddDependentNotification(() => LicenseKey, SaveCommand);
        }

        public string LicensedFor
        {
            get { return GetPropertyValue(() => LicensedFor); }
            set { SetPropertyValue(() => LicensedFor, value); }
        }

        public string LicenseKey
        {
            get { return GetPropertyValue(() => LicenseKey); }
            set { SetPropertyValue(() => LicenseKey, value); }
        }

        public ICommand OpenWebsiteCommand
        {
            get { return GetPropertyValue(() => OpenWebsiteCommand); }
            set { SetPropertyValue(() => OpenWebsiteCommand, value); }
        }

        public void CanExecuteOpenWebsiteCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteOpenWebsiteCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            try
            {
                // The URL depends on the product line. Any other product line throws
                // ArgumentOutOfRangeException, which the catch below reports through Error in the
                // same way as a Process.Start failure.
                switch (TpProducts.ProductLine)
                {
                    case TpProduct.TellaLinPro:
                        Process.Start(TrialLicenseExpiredStrings.TellaLinPro_Url);
                        break;
                    case TpProduct.TellaLinOne:
                        Process.Start(TrialLicenseExpiredStrings.TellaLinOne_Url);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception exp)
            {
                // Only the exception message reaches the view; the command handler itself does not
                // throw.
                Error = exp.Message;
            }
        }

        public ICommand SaveCommand
        {
            get { return GetPropertyValue(() => SaveCommand); }
            set { SetPropertyValue(() => SaveCommand, value); }
        }

        public void CanExecuteSaveCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // Example: LicensedFor "x" with an empty LicenseKey disables Save. Both must be
            // non-null and non-empty, and whitespace counts as content.
            eventArgs.CanExecute = !String.IsNullOrEmpty(LicensedFor) && !String.IsNullOrEmpty(LicenseKey);
        }

        public void ExecuteSaveCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // IsLoading is cleared only inside the web callbacks, so it stays set until a response
            // is handled.
            IsLoading = true;
            // The locator passes a licensing client to this delegate. The request starts with the
            // current authentication, holder name and key, and its completion is handled in the
            // callback below.
            NorneRexServiceLocator.TpLicensingService(delegate(LicensingServiceClient service)
                                                           {
                                                               service.BeginAddLicense(NorneRexServiceLocator.Authentication, LicensedFor, LicenseKey,
                                                                                       async =>
                                                                                           {
                                                                                               TpFault fault = null;
                                                                                               // fault is filled through EndAddLicense's out
                                                                                               // parameter inside the lambda that SecuredWebCall
                                                                                               // runs. EvaluateFault then decides from success and
                                                                                               // fault whether the chain continues.
                                                                                               var success = SecuredWebCall(service, () => service.EndAddLicense(out fault, async));
                                                                                               if (EvaluateFault(success, fault, SaveCommand, NorneRexServiceLocator.Authentication))
                                                                                               {
                                                                                                   // The second service call is made only when the
                                                                                                   // license call passed EvaluateFault.
                                                                                                   NorneRexServiceLocator.TpAuthenticationService(
                                                                                                      delegate(TpAuthenticationServiceClient authService)
                                                                                                      {
                                                                                                          authService.BeginValidateAuthentication(
                                                                                                             NorneRexServiceLocator.Authentication, async2 =>
                                                                                                                 {
                                                                                                                     TpFault authFault = null;
                                                                                                                     // Starting from an empty array means the HashSet
                                                                                                                     // below gets an empty set instead of a null argument
                                                                                                                     // if the lambda never assigns userRights.
                                                                                                                     string[] userRights = new string[0];
                                                                                                                     var authSuccess = SecuredWebCall(authService,
                                                                                                                                    () => userRights = authService.EndValidateAuthentication(out authFault, async2));

                                                                                                                     // Permissions are replaced before the validation
                                                                                                                     // fault is evaluated, so this assignment happens
                                                                                                                     // whether or not validation succeeded.
                                                                                                                     NorneRexServiceLocator.Authentication.Permissions = new System.Collections.Generic.HashSet<string>(userRights);

                                                                                                                     // On this path, loading ends here whatever the
                                                                                                                     // validation result is.
                                                                                                                     IsLoading = false;
                                                                                                                     if (EvaluateFault(authSuccess, authFault, SaveCommand, NorneRexServiceLocator.Authentication))
                                                                                                                     {
                                                                                                                         // Subscribers are told about the changed permissions
                                                                                                                         // before the back-navigation request is published.
                                                                                                                         EventAggregator.PublishMessage(new PermissionsChangedEvent());
                                                                                                                         EventAggregator.PublishMessage(new GoBackNavigationRequest());
                                                                                                                     }
                                                                                                                 }, null);
                                                                                                      });
                                                                                                   // Returning skips the IsLoading reset below, because
                                                                                                   // the validation callback clears it instead.
                                                                                                   return;
                                                                                               }
                                                                                               // This is reached when EvaluateFault rejects the
                                                                                               // AddLicense result, and no navigation is published
                                                                                               // on this path.
                                                                                               IsLoading = false;
                                                                                           }, null);
                                                           });
        }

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
            // The entered name and key are discarded without any service call.
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }
    }
}
