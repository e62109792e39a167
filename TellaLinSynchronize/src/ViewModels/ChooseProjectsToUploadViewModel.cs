/*
 * Runs a wizard step in which the user moves projects from an available list to a synced list
 * before uploading. Initialize starts two asynchronous service calls, one for active common tasks
 * and one for projects that can be synchronized. A lock-guarded counter shared by both keeps
 * IsLoading true until every outstanding call has completed, whether it failed or not. Results are
 * applied through Dispatch, and picking an item in either list moves it to the other list.
 * NextStep publishes a navigation message carrying the synced projects and common tasks.
 */
namespace TellaLin.Synchronize.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using Core;
    using NavigationEvents;
    using TellaLin.Core.Services.AuthenticationService.Dto;
    using TellaLin.Core.Services.ProjectService.Dto;
    using Wpf.Common.UI.Core;
    using Common.Wpf.Commands;
    using TellaLin.Wpf.Common.UI.CommonTaskService;
    using TellaLin.Synchronize.TpSyncInfoService;

    public class ChooseProjectsToUploadViewModel : TpAssistantViewModel
    {
        //-----------------------------------------
        //ctor
        public ChooseProjectsToUploadViewModel()
        {
            SyncAllProjectsCommand = RegisterCommand(ExecuteSyncAllProjectsCommand, CanExecuteSyncAllProjectsCommand);
            // Links change notifications, so a new AvailableProjects raises a notification for the
            // command and changes to SyncedProjects or IsLoading re-raise IsNextStepEnabled.
            AddDependentNotification(() => AvailableProjects, SyncAllProjectsCommand);
            AddDependentNotification(() => SyncedProjects, () => IsNextStepEnabled);
            AddDependentNotification(() => IsLoading, () => IsNextStepEnabled);
        }

        //-----------------------------------------
        //overrides
        public override void Initialize()
        {
            base.Initialize();
            InitializeCommonTasks();
            InitializeProjects();
        }

        private readonly object loadLock = new object();
        /// <summary>
        /// Counts service calls still in flight. For example, both loads start and it goes to 2,
        /// the first callback drops it to 1 with IsLoading still true, and the second drops it to 0
        /// and clears IsLoading.
        /// </summary>
        private int pendingLoads;

        private void InitializeProjects()
        {
            lock (loadLock)
            {
                // The increment happens before the call starts, so a callback that completes
                // quickly cannot bring the count below zero.
                pendingLoads++;
                IsLoading = true;
            }
            MelneTixServiceLocator.TpSyncInfoService(service =>
                service.BeginSearchProjectsForSynchronisation(MelneTixServiceLocator.Authentication, asyncResult =>
                {
                    TpFault fault = null;
                    ProjectDto[] projects = null;
                    var success = SecuredWebCall(service, () =>
                    {
                        projects = service.EndSearchProjectsForSynchronisation(out fault, asyncResult);
                    });
                    // The data is applied only when EvaluateFault returns true. The command passed
                    // to it re-runs InitializeProjects, which adds its own increment. Because of
                    // that, the decrement below runs on every path.
                    if (EvaluateFault(success, fault, new DynamicCommand(x => InitializeProjects()), MelneTixServiceLocator.Authentication))
                        Dispatch(() =>
                        {
                            // Both collections are replaced together, so a reload discards any
                            // projects the user had already moved to the synced list.
                            AvailableProjects = new ObservableCollection<ProjectDto>(projects);
                            SyncedProjects = new ObservableCollection<ProjectDto>();
                        });
                    // The counter is updated in the callback rather than inside Dispatch, so
                    // IsLoading can go false before the dispatched assignment of the lists has
                    // run.
                    lock (loadLock)
                    {
                        pendingLoads--;
                        IsLoading = pendingLoads > 0;
                    }
                }, null));
        }

        private void InitializeCommonTasks()
        {
            lock (loadLock)
            {
                pendingLoads++;
                IsLoading = true;
            }
            MelneTixServiceLocator.CommonTaskService(service =>
                service.BeginGetActiveCommonTasks(MelneTixServiceLocator.Authentication, asyncResult =>
                {
                    TpFault fault = null;
                    TaskDto[] commonTasks = null;
                    var success = SecuredWebCall(service, () =>
                    {
                        commonTasks = service.EndGetActiveCommonTasks(out fault, asyncResult);
                    });
                    // Uses the same fault-and-retry pattern as InitializeProjects, with a retry
                    // command that re-runs this method.
                    if (EvaluateFault(success, fault, new DynamicCommand(x => InitializeCommonTasks()), MelneTixServiceLocator.Authentication))
                        Dispatch(()=>CommonTasks = new ObservableCollection<TaskDto>(commonTasks));
                    lock (loadLock)
                    {
                        pendingLoads--;
                        IsLoading = pendingLoads > 0;
                    }
                }, null));
        }

        //-----------------------------------------
        //Members
        public ObservableCollection<TaskDto> CommonTasks
        {
            get { return GetPropertyValue(() => CommonTasks); }
            set { SetPropertyValue(() => CommonTasks, value); }
        }
        public ObservableCollection<ProjectDto> AvailableProjects
        {
            get { return GetPropertyValue(()=>AvailableProjects);}
            set { SetPropertyValue(()=>AvailableProjects, value);}
        }

        public ObservableCollection<ProjectDto> SyncedProjects
        {
            get { return GetPropertyValue(()=>SyncedProjects); }
            set { SetPropertyValue(()=>SyncedProjects, value); }
        }

        public ProjectDto CurrentAvailableProject
        {
            get { return GetPropertyValue(()=>CurrentAvailableProject); }
            set
            {
                SetPropertyValue(() => CurrentAvailableProject, value);
                if (value != null)
                {
                    // The property acts as a one-shot trigger and reads null after each pick.
                    // Resetting it to null passes the null check without moving anything, and lets
                    // the same row be chosen again later.
                    CurrentAvailableProject = null;
                    SyncedProjects.Add(value);
                    AvailableProjects.Remove(value);
                    // Add and Remove change the lists in place without replacing the property, so
                    // these explicit notifications make dependents such as IsNextStepEnabled
                    // re-evaluate.
                    OnPropertyChanged(() => SyncedProjects);
                    OnPropertyChanged(()=>AvailableProjects);
                }
            }
        }

        public ProjectDto CurrentSyncedProject
        {
            get { return GetPropertyValue(()=>CurrentSyncedProject); }
            set { 
                SetPropertyValue(()=>CurrentSyncedProject, value);
                if (value != null)
                {
                    // Mirrors CurrentAvailableProject: the item goes back to AvailableProjects and
                    // the selection is cleared.
                    CurrentSyncedProject = null;
                    AvailableProjects.Add(value);
                    SyncedProjects.Remove(value);
                    OnPropertyChanged(() => SyncedProjects);
                    OnPropertyChanged(() => AvailableProjects);
                }
            }
        }


        public override bool IsNextStepEnabled
        {
            get
            {
                // SyncedProjects is null until the project load succeeds, so the null check keeps
                // the step disabled until then.
                return !IsLoading && (SyncedProjects != null && SyncedProjects.Count > 0);
            }
        }
        public override bool IsPreviousStepEnabled
        {
            get { return true; }
        }

        public override void NextStep()
        {
            // The message carries the live collection instances, not copies made here.
            EventAggregator.PublishMessage( new NavigateToEnterUploadDataPage(SyncedProjects, CommonTasks));
        }

        public ICommand SyncAllProjectsCommand
        {
            get
            { 
                return GetPropertyValue(() => SyncAllProjectsCommand);   
            }
            set
            {
                SetPropertyValue(() => SyncAllProjectsCommand, value);    
            }
        }

        //-----------------------------------------
        //Commands
        public void CanExecuteSyncAllProjectsCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // AvailableProjects is null before the first successful load, and in that case the
            // command stays disabled.
            eventArgs.CanExecute = AvailableProjects != null && AvailableProjects.Count > 0;
        }
        
        public void ExecuteSyncAllProjectsCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Every item is copied first and the list is cleared afterwards, because removing
            // items while enumerating the same collection would fail.
            foreach (var dto in AvailableProjects)
            {
                SyncedProjects.Add(dto);
            }

            AvailableProjects.Clear();

            OnPropertyChanged(() => SyncedProjects);
            OnPropertyChanged(() => AvailableProjects);
        }
    }
}
