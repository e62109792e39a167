/*
 * Lets the user view and change time-logging settings and save them through the logging service.
 * Initialize registers the commands and builds the three choice lists. InitializePage needs those
 * lists: it selects the entries that match the incoming settings and stores the authentication.
 * Saving copies the selections into a LoggingSettingsDto and sends it asynchronously through a
 * client handed over by the LoggingServiceDelegate taken from the Ninject kernel. On success it
 * navigates back and broadcasts the saved settings. Saving is allowed only when the authentication
 * carries the "logging@settings" permission.
 */
namespace TellaLin.Wpf.Common.UI.ViewModels {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Security.Permissions;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Input;
    using PrilaVia.Utils;
    using Ninject;
    using TellaLin.Common.Wpf.Events;
    using TellaLin.Core.Services.AuthenticationService.Dto;
    using TellaLin.Core.Services.ProjectService.Dto;
    using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
    using TellaLin.Wpf.Common.UI.Core;
    using TellaLin.Wpf.Common.UI.Events;
    using TellaLin.Wpf.Common.UI.NavigationEvents;
    using TellaLin.Wpf.Common.UI.Resources;
    using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;
    using TellaLin.Wpf.Extensions.Entities;

    #endregion

    public class LoggingConfigurationViewModel : TpViewModelBase {
        #region Public Methods and Operators

        /// <summary>
        /// Must run before InitializePage, because the lists built here are searched there and
        /// their first entries serve as fallbacks.
        /// </summary>
        public override void Initialize() {
            SaveCommand = RegisterCommand(ExecuteSaveCommand, CanExecuteSaveCommand);
            CancelCommand = RegisterCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            // CanSaveConfiguration is computed from Authentication and has no setter of its own,
            // so it and SaveCommand are tied to Authentication here.
            AddDependentNotification(() => Authentication, () => CanSaveConfiguration);
            AddDependentNotification(() => Authentication, SaveCommand);
            // Values are minutes. The do-not-remind entry (0) is listed first, so it is also the
            // fallback in InitializePage.
            RemindUser = new List<Resource<int>>() {
                    new Resource<int>(LoggingConfigurationStrings.List_DoNotRemind, 0),
                    new Resource<int>(LoggingConfigurationStrings.List_Remind15Minutes, 15),
                    new Resource<int>(LoggingConfigurationStrings.List_Remind30Minutes, 30),
                    new Resource<int>(LoggingConfigurationStrings.List_Remind60Minutes, 60),
                    };
            // Values are rounding precision in minutes. The 1-minute entry is first and so is the
            // fallback.
            RoundTo = new List<Resource<int>>() {
                    new Resource<int>(LoggingConfigurationStrings.List_Precision1Minute, 1),
                    new Resource<int>(LoggingConfigurationStrings.List_Precision5Minutes, 5),
                    new Resource<int>(LoggingConfigurationStrings.List_Precision10Minutes, 10),
                    new Resource<int>(LoggingConfigurationStrings.List_Precision15Minutes, 15),
                    new Resource<int>(LoggingConfigurationStrings.List_Precision30Minutes, 30),
                    };
            // Values are hours, not minutes: 5 minutes gives 5/60 ≈ 0.0833, 30 minutes gives 0.5,
            // and the last entry is 6.0. The 0.0 entry comes first and is the fallback.
            Inactivity = new List<Resource<double>>() {
                                                          new Resource<double>(LoggingConfigurationStrings.List_LockDirectClose, 0.0),
                                                          new Resource<double>(LoggingConfigurationStrings.List_LockWait5Minutes, TimeSpan.FromMinutes(5.0).TotalHours),
                                                          new Resource<double>(LoggingConfigurationStrings.List_LockWait10Minutes, TimeSpan.FromMinutes(10.0).TotalHours),
                                                          new Resource<double>(LoggingConfigurationStrings.List_LockWait15Minutes, TimeSpan.FromMinutes(15.0).TotalHours),
                                                          new Resource<double>(LoggingConfigurationStrings.List_LockWait30Minutes, TimeSpan.FromMinutes(30.0).TotalHours),
                                                          new Resource<double>(LoggingConfigurationStrings.List_LockWait6Hours, TimeSpan.FromHours(6.0).TotalHours),
                                                      };
        }

        /// <summary>
        /// Any extraData that is not a NavigateToLoggingConfigurationView is ignored, and all
        /// current values stay as they are.
        /// </summary>
        public override void InitializePage(object extraData) {
            NavigateToLoggingConfigurationView eventData = extraData as NavigateToLoggingConfigurationView;
            if (eventData == null) {
                return;
            }
            InstantLogging = eventData.Setttings.InstantLogging;
            SimplifiedBreakTimeLogging = eventData.Setttings.SimplifiedBreakTimeLogging;
            // A settings value missing from the list falls back to its first entry. For example, a
            // stored RemaindUserAfterMinutes of 20 matches none of 0, 15, 30 or 60, so 0 is
            // selected.
            CurrentRemindUser = RemindUser.FirstOrDefault((ru) => ru.Value == eventData.Setttings.RemaindUserAfterMinutes) ?? RemindUser.First();
            CurrentPrecision = RoundTo.FirstOrDefault((rt) => rt.Value == eventData.Setttings.TimeRecordingPrecision) ?? RoundTo.First();
            // Matching uses exact double equality. A stored 0.25 selects the 15-minute entry
            // because TimeSpan.FromMinutes(15).TotalHours is also 0.25.
            MaxTimeOfInactivity = Inactivity.FirstOrDefault((rt) => rt.Value == eventData.Setttings.MaxTimeOfInactivity) ?? Inactivity.First();
            // Assigning this also reaches CanSaveConfiguration and SaveCommand through the
            // dependent notifications registered in Initialize.
            Authentication = eventData.Authentication;
        }

        #endregion

        #region Properties

        public ICommand SaveCommand {
            get {
                return GetPropertyValue(() => SaveCommand);
            }
            set {
                SetPropertyValue(() => SaveCommand, value);
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Saving is enabled exactly when CanSaveConfiguration is true, that is, when an
        /// authentication with the settings permission is present.
        /// </summary>
        public void CanExecuteSaveCommand(object sender, CanExecuteRoutedEventArgs eventArgs) {
            eventArgs.CanExecute = CanSaveConfiguration;
        }

        /// <summary>
        /// Each selected entry contributes its Value, so the DTO holds plain numbers and flags
        /// fixed at the moment the command runs.
        /// </summary>
        public void ExecuteSaveCommand(object sender, ExecutedRoutedEventArgs eventArgs) {
            var settingsDto = new LoggingSettingsDto() {
                                                           InstantLogging = InstantLogging,
                                                           MaxTimeOfInactivity = MaxTimeOfInactivity.Value,
                                                           RemaindUserAfterMinutes = CurrentRemindUser.Value,
                                                           SimplifiedBreakTimeLogging = SimplifiedBreakTimeLogging,
                                                           TimeRecordingPrecision = CurrentPrecision.Value
                                                       };
            // The delegate is resolved on each save and given the work to run against a
            // TimeEntryLoggingServiceClient. The client comes from the delegate and is not created
            // here.
            var service = Ninjects.Kernel.Get<LoggingServiceDelegate>();
            service((TimeEntryLoggingServiceClient serviceClient) => {
                serviceClient.BeginSaveLoggingSettings(Authentication, settingsDto,
                    (async) => {
                        // Stays null if the wrapped End call never assigns it, and EvaluateFault
                        // then judges the outcome from succed together with this value.
                        TpFault fault = null;
                        var succed = SecuredWebCall(serviceClient,
                            () => {
                                fault = serviceClient.EndSaveLoggingSettings(async);
                            });
                        // Only on a true result does the view navigate back and publish the same
                        // settingsDto that was sent, so listeners receive exactly the saved
                        // values. On any other result the page stays open.
                        if (EvaluateFault(succed, fault, SaveCommand, Authentication)) {
                            EventAggregator.PublishMessage(new GoBackNavigationRequest());
                            EventAggregator.PublishMessage(new UpdateLoggingSettingsEvent(settingsDto));
                        }
                    }, null);
            });
        }

        public ICommand CancelCommand {
            get {
                return GetPropertyValue(() => CancelCommand);
            }
            set {
                SetPropertyValue(() => CancelCommand, value);
            }
        }

        /// <summary>
        /// Cancel is always available and discards edits by navigating back without calling the
        /// service.
        /// </summary>
        public void CanExecuteCancelCommand(object sender, CanExecuteRoutedEventArgs eventArgs) {
            eventArgs.CanExecute = true;
        }

        public void ExecuteCancelCommand(object sender, ExecutedRoutedEventArgs eventArgs) {
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }

        #endregion

        #region Properties

        public bool InstantLogging {
            get {
                return GetPropertyValue(() => InstantLogging);
            }
            set {
                SetPropertyValue(() => InstantLogging, value);
            }
        }

        public bool SimplifiedBreakTimeLogging {
            get {
                return GetPropertyValue(() => SimplifiedBreakTimeLogging);
            }
            set {
                SetPropertyValue(() => SimplifiedBreakTimeLogging, value);
            }
        }

        /// <summary>
        /// Its Value is sent as RemaindUserAfterMinutes when saving.
        /// </summary>
        public Resource<int> CurrentRemindUser {
            get {
                return GetPropertyValue(() => CurrentRemindUser);
            }
            set {
                SetPropertyValue(() => CurrentRemindUser, value);
            }
        }

        public List<Resource<int>> RemindUser {
            get {
                return GetPropertyValue(() => RemindUser);
            }
            set {
                SetPropertyValue(() => RemindUser, value);
            }
        }

        public List<Resource<int>> RoundTo {
            get {
                return GetPropertyValue(() => RoundTo);
            }
            set {
                SetPropertyValue(() => RoundTo, value);
            }
        }

        public List<Resource<double>> Inactivity {
            get {
                return GetPropertyValue(() => Inactivity);
            }
            set {
                SetPropertyValue(() => Inactivity, value);
            }
        }

        /// <summary>
        /// Its Value is sent as TimeRecordingPrecision, in minutes.
        /// </summary>
        public Resource<int> CurrentPrecision {
            get {
                return GetPropertyValue(() => CurrentPrecision);
            }
            set {
                SetPropertyValue(() => CurrentPrecision, value);
            }
        }

        /// <summary>
        /// Its Value is in hours and is sent unchanged as MaxTimeOfInactivity.
        /// </summary>
        public Resource<double> MaxTimeOfInactivity {
            get {
                return GetPropertyValue(() => MaxTimeOfInactivity);
            }
            set {
                SetPropertyValue(() => MaxTimeOfInactivity, value);
            }
        }

        /// <summary>
        /// Supplied by InitializePage and passed with the save request. Its Permissions decide
        /// CanSaveConfiguration.
        /// </summary>
        public TpAuthentication Authentication {
            get {
                return GetPropertyValue(() => Authentication);
            }
            set {
                SetPropertyValue(() => Authentication, value);
            }
        }

        /// <summary>
        /// False while no authentication has been set. Otherwise it is true only when Permissions
        /// contains the exact string "logging@settings".
        /// </summary>
        public bool CanSaveConfiguration {
            get {
                return ((Authentication != null) && Authentication.Permissions.Contains("logging@settings"));
            }
        }

        #endregion
    }
}
