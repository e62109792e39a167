/*
 * Lets the user pick a sync user profile and a start time, then fetches the time entries to upload
 * and passes them on. Initialize builds three SyncOptions, sets a default user-defined time and
 * then loads the usable profiles asynchronously. When they arrive it preselects one profile and,
 * from its LastSyncTime, one option. Selecting a profile updates LastSyncTime and switches the
 * option. DateTime.MinValue serves as the "no last sync" value. NextStep turns the option into a
 * single start time, sets the authentication identity to the chosen profile and starts an
 * asynchronous search. The result is either published as navigation to the upload data page or
 * reported through Error. IsLoading stays true while the search runs and blocks Next.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using PrilaVia.Utils;
using TellaLin.Common.Wpf.Commands;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Core.Services.SyncService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Synchronize.Core;
using TellaLin.Synchronize.NavigationEvents;
using TellaLin.Synchronize.Resources;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Extensions.Entities;
using TellaLin.Synchronize.TpSyncInfoService;
using TellaLin.Core.Services.AuthenticationService.Dto;

namespace TellaLin.Synchronize.ViewModels
{
    public class ChooseTimeEntriesToUploadViewModel : TpAssistantViewModel
    {
        /// <summary>
        /// The code uses SyncOptions.First() as the fallback, which is SyncAllData because
        /// Initialize adds the options in this order.
        /// </summary>
        public enum SyncOption
        {
            SyncAllData,
            SyncSinceLastSynchronization,
            SyncUserDefined
        }

        public ChooseTimeEntriesToUploadViewModel()
        {
            // Computed properties such as AllowProfileSelection and IsNextStepEnabled have no
            // backing value, so each one is tied to the stored properties it reads in order to be
            // refreshed when they change.
            AddDependentNotification(() => ValidUserProfiles, () => AllowProfileSelection);
            AddDependentNotification(() => IsLoading, () => IsNextStepEnabled);
            AddDependentNotification(() => SelectedUserProfile, () => IsNextStepEnabled);
            
        }

        public override void Initialize()
        {
            base.Initialize();
            // The order sets the fallback: First() is the "all time entries" resource, and the
            // code relies on that in several places.
            SyncOptions = new ObservableCollection<Resource<SyncOption>> { 
                new Resource<SyncOption>(ChooseTimeEntriesToUploadStrings.chkAllTimeEntries, SyncOption.SyncAllData) ,
                new Resource<SyncOption>(ChooseTimeEntriesToUploadStrings.chkLastSynchronization, SyncOption.SyncSinceLastSynchronization),
                new Resource<SyncOption>(ChooseTimeEntriesToUploadStrings.chkUserDefined, SyncOption.SyncUserDefined) };
            // The custom start time defaults to the result of TimeHelper.FirstDateInMonth for
            // today. It is only used when SyncUserDefined is chosen.
            UserDefinedSyncTime = TimeHelper.FirstDateInMonth(DateTime.Today);
            // Gives the view a selection before the profile call returns; it is replaced once the
            // profiles arrive.
            SelectedSyncOption = SyncOptions.First();
            MelneTixServiceLocator.TpSyncInfoService(syncService =>
            {
                // Begin/End async pattern. The lambda runs when the call completes and must pass
                // the same async result to EndGetUseableSyncUserProfiles.
                syncService.BeginGetUseableSyncUserProfiles(MelneTixServiceLocator.Authentication, async =>
                                                                                                           { 
                    // Must be initialized here. The out assignment happens inside the lambda given
                    // to SecuredWebCall, so the compiler cannot prove that fault is assigned
                    // before the check below.
                    var fault = default(TpFault);         
                     // When SecuredWebCall returns false, the callback stops and leaves the
                     // current profile and option selection as they are.
                     if (!SecuredWebCall(syncService, () =>
                                           ValidUserProfiles = syncService.EndGetUseableSyncUserProfiles(out fault, async)))
                         return;
                     // A service fault is shown through Error and the option is set back to "all
                     // data". SelectedUserProfile is left unchanged.
                     if (fault != null)
                     {
                         Error = fault.Message;
                         SelectedSyncOption = SyncOptions.First();
                         return;
                     }
                     // Picks a profile by priority: the one whose LogonName equals
                     // Authentication.Identity, then the one matching TpUser, then the first. The
                     // result is null when the array is empty. NextStep sets Identity to the
                     // chosen profile, so on a later Initialize the previously chosen profile
                     // wins.
                     var selectedUserProfile = ValidUserProfiles.Where(up => up.LogonName == MelneTixServiceLocator.Authentication.Identity).
                        FirstOrDefault() ??
                        ValidUserProfiles.Where(up => up.LogonName == MelneTixServiceLocator.Authentication.TpUser).
                        FirstOrDefault() ??
                        ValidUserProfiles.FirstOrDefault();
                     // The setter also sets LastSyncTime and the option, but only when
                     // SetPropertyValue returns true. The next statement therefore applies the
                     // option rule again, whatever the setter did.
                     SelectedUserProfile = selectedUserProfile;
                     // A profile with a LastSyncTime defaults to syncing since that time,
                     // otherwise to all data. Single() works because SyncOptions holds exactly one
                     // entry with each value.
                     SelectedSyncOption = SelectedUserProfile == null || SelectedUserProfile.LastSyncTime == DateTime.MinValue
                            ? SyncOptions.First()
                            : SyncOptions.Where(so => so.Value == SyncOption.SyncSinceLastSynchronization).Single();
                 }
                    , null);
            });
        }

        public SyncUserProfileDto[] ValidUserProfiles
        {
            get { return GetPropertyValue(() => ValidUserProfiles); }
            set { SetPropertyValue(() => ValidUserProfiles, value); }
        }

        /// <summary>
        /// A choice is offered only with two or more profiles; with zero or one there is nothing to
        /// pick.
        /// </summary>
        public bool AllowProfileSelection
        {
            get { return ValidUserProfiles != null && ValidUserProfiles.Count()>1; }
        }

        public SyncUserProfileDto SelectedUserProfile
        {
            get { return GetPropertyValue(() => SelectedUserProfile); }
            set
            {
                // Example: a profile whose LastSyncTime is MinValue sets LastSyncTime to MinValue
                // and selects "all data"; one with a real time selects "since last
                // synchronization". A null profile is handled like a profile that was never
                // synced.
                if (SetPropertyValue(() => SelectedUserProfile, value))
                {
                    LastSyncTime = value == null ? DateTime.MinValue : value.LastSyncTime;
                    SelectedSyncOption = LastSyncTime == DateTime.MinValue
                        ? SyncOptions.First()
                        : SyncOptions.Where(so => so.Value == SyncOption.SyncSinceLastSynchronization).Single();

                }
            }
        }

        public ObservableCollection<Resource<SyncOption>> SyncOptions
        {
            get { return GetPropertyValue(() => SyncOptions); }
            set { SetPropertyValue(() => SyncOptions, value); }
        }

        public Resource<SyncOption> SelectedSyncOption
        {
            get { return GetPropertyValue(() => SelectedSyncOption); }
            set { SetPropertyValue(() => SelectedSyncOption, value); }
        }

        public DateTime LastSyncTime
        {
            get { return GetPropertyValue(() => LastSyncTime); }
            set { SetPropertyValue(() => LastSyncTime, value); }
        }

        public DateTime UserDefinedSyncTime
        {
            get { return GetPropertyValue(() => UserDefinedSyncTime); }
            set { SetPropertyValue(() => UserDefinedSyncTime, value); }
        }

        /// <summary>
        /// Requires a profile because NextStep reads SelectedUserProfile.LogonName. It is false
        /// while the search runs, so the search cannot be started twice.
        /// </summary>
        public override bool IsNextStepEnabled
        {
            get
            {
                return
                    !IsLoading && SelectedUserProfile != null;
            }
        }

        public override bool IsPreviousStepEnabled
        {
            get { return true; }
        }

        public override void NextStep()
        {
            // Disables Next until the callback resets it at the end. The old error is cleared so
            // that only this attempt's outcome is shown.
            IsLoading = true;
            Error = string.Empty;
            DateTime syncTime;
            // Example: a profile with LastSyncTime set and the "since last synchronization" option
            // sends that time. "All data" sends DateTime.MinValue, and the user-defined option
            // sends UserDefinedSyncTime.
            switch (SelectedSyncOption.Value)
            {
                case SyncOption.SyncAllData:
                    syncTime = DateTime.MinValue;
                    break;
                case SyncOption.SyncSinceLastSynchronization:
                    syncTime = LastSyncTime;
                    break;
                case SyncOption.SyncUserDefined:
                    syncTime = UserDefinedSyncTime;
                    break;
                default:
                    // Reached only for a SyncOption value outside the three declared members.
                    throw new ArgumentOutOfRangeException();
            }
            // The Authentication object is passed to the search call, so its identity is switched
            // to the chosen profile before the call is made.
            MelneTixServiceLocator.Authentication.Identity = SelectedUserProfile.LogonName;
            MelneTixServiceLocator.TpSyncInfoService(service => service.BeginSearchTimeEntriesForSynchronisation(MelneTixServiceLocator.Authentication, syncTime,
                                                                                        @async =>
                                                                                            {
                                                                                                // Empty defaults give the checks below values to
                                                                                                // work with when SecuredWebCall does not complete
                                                                                                // the End call. They also satisfy definite
                                                                                                // assignment, since the out arguments are assigned
                                                                                                // inside a lambda.
                                                                                                var fault =
                                                                                                    default(TpFault);
                                                                                                var timeEntries =
                                                                                                    new TimeEntryDto[0];
                                                                                                var projects =
                                                                                                    new ProjectDto
                                                                                                        [0];
                                                                                                var commonTasks =
                                                                                                    new TaskDto
                                                                                                        [0];
                                                                                                // result reports whether the secured call succeeded.
                                                                                                // fault carries any service-side error, and
                                                                                                // EvaluateFault receives both.
                                                                                                var result =
                                                                                                    SecuredWebCall
                                                                                                        (
                                                                                                            service,
                                                                                                            () => fault
                                                                                                                  =
                                                                                                                  service.
                                                                                                                      EndSearchTimeEntriesForSynchronisation
                                                                                                                      (
                                                                                                                          out timeEntries,
                                                                                                                          out
                                                                                                                              projects
                                                                                                                          ,
                                                                                                                          out
                                                                                                                              commonTasks
                                                                                                                          ,
                                                                                                                          async
                                                                                                                          ));
                                                                                                // Also passes EvaluateFault a command that runs
                                                                                                // NextStep again, together with the authentication.
                                                                                                // The results are used only when EvaluateFault
                                                                                                // returns true.
                                                                                                if (
                                                                                                    EvaluateFault(
                                                                                                        result, fault,
                                                                                                        new
                                                                                                            DynamicCommand
                                                                                                            (sender =>
                                                                                                             NextStep()),
                                                                                                        MelneTixServiceLocator
                                                                                                            .
                                                                                                            Authentication
                                                                                                        )
                                                                                                    )
                                                                                                {
                                                                                                    // A successful search with no entries leaves the
                                                                                                    // user on this page with a message, instead of
                                                                                                    // moving to an empty upload page.
                                                                                                    if (
                                                                                                        timeEntries
                                                                                                            .Count() ==
                                                                                                        0)
                                                                                                    {
                                                                                                        Error =
                                                                                                            ChooseTimeEntriesToUploadStrings
                                                                                                                .
                                                                                                                NoTimeEntriesFound;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // The projects and common tasks returned with the
                                                                                                        // entries go along to the upload data page.
                                                                                                        EventAggregator.
                                                                                                            PublishMessage
                                                                                                            (new
                                                                                                                 NavigateToEnterUploadDataPage
                                                                                                                 (timeEntries
                                                                                                                      ,
                                                                                                                  projects
                                                                                                                      ,
                                                                                                                  commonTasks
                                                                                                                  )
                                                                                                            );
                                                                                                    }
                                                                                                }
                                                                                                // Reached after every outcome above, including a
                                                                                                // failed call or fault, so Next becomes usable again
                                                                                                // for a retry.
                                                                                                IsLoading = false;
                                                                                            }, null));
        }
    }
}
