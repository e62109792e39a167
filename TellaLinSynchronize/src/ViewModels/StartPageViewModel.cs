/*
 * Handles logon on the first page of the synchronization assistant. When the page is first
 * reached, Handle checks for a default database connection and calls EvaluatePasswordProtection,
 * which asks the authentication service whether a password is required and shows the password box
 * if so. NextStep stores the entered user and password hash on the shared Authentication object,
 * and CheckPassword validates them and requires the sync access permission before navigating on.
 * IsLoading is set during each asynchronous call and blocks the next step until its callback
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Navigation;
using AraCrypt;
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel.Attributes;
using System.Linq.Expressions;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.Resources;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.Core;
using IEventAggregator = TellaLin.Common.Wpf.EventAggregation.IEventAggregator;

namespace TellaLin.Synchronize.ViewModels
{
    public class StartPageViewModel : TpAssistantViewModel, IHandleMessage<NavigationCompletedEvent<StartPageViewModel>>
    {
        public override void Initialize()
        {
            // ViewAuthentication and IsNextStepEnabled are computed, so each is tied to every
            // property it reads.
            base.AddDependentNotification(() => IsDefective, () => ViewAuthentication);
            base.AddDependentNotification(() => PasswordIsNeeded, () => ViewAuthentication);

            base.AddDependentNotification(() => IsDefective, () => IsNextStepEnabled);
            base.AddDependentNotification(() => IsLoading, () => IsNextStepEnabled);
        }

        private void EvaluatePasswordProtection()
        {
            IsLoading = true;

            MelneTixServiceLocator.TpAuthenticationService(
                 service => service.BeginValidateAuthentication(MelneTixServiceLocator.Authentication, async =>
                 {
                     TpFault fault = null;
                     string[] permissions = null;

                     SecuredWebCall(service, () => permissions = service.EndValidateAuthentication(out fault, async));

                     // A PasswordRequired authentication fault is not an error here; it only means
                     // the password box must be shown.
                     var passwordNeeded = fault is TpAuthenticationFault && ((TpAuthenticationFault)fault).Failure == AuthenticationFailure.PasswordRequired;

                     if (passwordNeeded)
                         fault = null;

                     if (fault != null)
                     {
                         Error = fault.Message;
                     }
                     else
                     {
                         PasswordIsNeeded = passwordNeeded;
                         // Permissions are replaced on every check; a null result yields an empty
                         // set.
                         MelneTixServiceLocator.Authentication.Permissions = permissions != null ? new HashSet<string>(permissions) : new HashSet<string>();
                     }

                     IsLoading = false;
                 }, null)
                 );
        }

        private void CheckPassword(Action<TpFault> afterAction)
        {
            IsLoading = true;

            MelneTixServiceLocator.TpAuthenticationService(
                 service => service.BeginValidateAuthentication(MelneTixServiceLocator.Authentication, async =>
                 {
                     TpFault fault = null;
                     string[] permissions = null;

                     SecuredWebCall(service, () => permissions = service.EndValidateAuthentication(out fault, async));

                     MelneTixServiceLocator.Authentication.Permissions = permissions != null ? new HashSet<string>(permissions) : new HashSet<string>();

                     // The permission check only runs when validation itself returned no fault, so
                     // a validation fault takes priority.
                     fault = fault ?? CheckPermission(MelneTixServiceLocator.Authentication, "sync@access");

                     // The action runs before IsLoading is cleared, so navigation starts while the
                     // page still reports loading.
                     afterAction(fault);
                     IsLoading = false;
                 }, null)
                 );
        }

        public bool ViewAuthentication
        {
            get
            {
                return !IsDefective && PasswordIsNeeded;
            }
        }

        public bool PasswordIsNeeded
        {
            get { return GetPropertyValue(() => PasswordIsNeeded); }
            set
            {
                // The focus event is published only when the value actually changes and the
                // password box is visible, i.e. no error is present.
                if (SetPropertyValue(() => PasswordIsNeeded, value) && ViewAuthentication)
                {
                    ((IEventAggregator)EventAggregator).PublishMessage(new SetFocusOnPasswordBoxEvent());
                }
            }
        }

        public override bool IsNextStepEnabled
        {
            get
            {
                return !IsLoading && !IsDefective;
            }
        }

        public override bool IsPreviousStepEnabled
        {
            get
            {
                return false;
            }
        }

        public override void NextStep()
        {
            // Credentials are written to the shared Authentication object before the check, so the
            // service validates the newly entered values.
            MelneTixServiceLocator.Authentication.TpUser = LogonName;
            MelneTixServiceLocator.Authentication.TpHashedPwd = Md5Crypt.ComputeHash(Password);

            CheckPassword(fault =>
            {
                // Any fault, including a missing permission, marks the logon as failed and shows
                // its message.
                LogonFailed = fault != null;
                LogonFailure = fault != null ? fault.Message : String.Empty;

                if (!LogonFailed)
                    ((IEventAggregator)EventAggregator).PublishMessage(new NavigateToChooseSynchronizationPage());
            });
        }

        public override void InitializePage(object extraData)
        {
            base.InitializePage(extraData);
        }

        public bool LogonFailed
        {
            get { return GetPropertyValue(() => LogonFailed); }
            set { SetPropertyValue(() => LogonFailed, value); }
        }

        public string LogonFailure
        {
            get { return GetPropertyValue(() => LogonFailure); }
            set { SetPropertyValue(() => LogonFailure, value); }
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

        public void Handle(NavigationCompletedEvent<StartPageViewModel> message)
        {
            // Back, forward and refresh navigations return here without repeating the connection
            // and password checks.
            if (message.NavigationMode != NavigationMode.New)
                return;

            var connection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();

            if (connection.IsEmpty)
            {
                Error = Resource.Validation_NoDbConnectionSet;
                return;
            }

            // The check runs asynchronously, so LogonName below is filled before its result
            // arrives.
            EvaluatePasswordProtection();

            LogonName = MelneTixServiceLocator.Authentication.TpUser;
        }
    }
}
