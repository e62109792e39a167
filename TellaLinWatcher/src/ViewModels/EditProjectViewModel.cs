/*
 * Backs a page that edits one project. When the page is opened with a NavigateToEditProjectView
 * argument, it loads the project or creates a new one through the project service's Begin/End
 * calls and copies the returned ProjectDto into bindable properties. Tasks are edited on another
 * page: each add or edit sends a fresh TaskContext guid, and Handle accepts only the
 * ApplyTaskEvent that carries that same guid. Save copies the properties back into the shared
 * Project DTO, sends it to the service, publishes ApplyProjectEvent tagged with the caller's
 * Context and navigates back. Delete follows the same path but publishes a null project.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using MoreLinq;
using TellaLin.Common.Wpf.Commands;
using TellaLin.Common.Wpf.Controls.CheckedList;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Watcher.Events;
using TellaLin.Watcher.NavigationEvents;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.Entities;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;

namespace TellaLin.Watcher.ViewModels
{
    public class EditProjectViewModel : TpViewModelBase, IHandleMessage<ApplyTaskEvent>
    {
        public override void Initialize()
        {
            // Commands
            SaveCommand = RegisterCommand(ExecuteSaveCommand, CanExecuteSaveCommand, true);
            CancelCommand = RegisterCommand(ExecuteCancelCommand, CanExecuteCancelCommand, true);
            DeleteProjectCommand = RegisterCommand(ExecuteDeleteProjectCommand, CanExecuteDeleteProjectCommand, true);
            AddNewEntryCommand = RegisterCommand(ExecuteAddNewEntryCommand, CanExecuteAddNewEntryCommand, true);
            EditEntryCommand = RegisterCommand(ExecuteEditEntryCommand, CanExecuteEditEntryCommand, true);
            CancelDeleteCommand = RegisterCommand(ExecuteCancelDeleteCommand, CanExecuteCancelDeleteCommand, true);
            DeleteTaskEntriesCommand = RegisterCommand(ExecuteDeleteTaskEntriesCommand, CanExecuteDeleteTaskEntriesCommand, true);

            // Dependent notifications
            AddDependentNotification(() => SelectedTab, () => IsTaskDeleteMode);
            AddDependentNotification(() => SelectedTab, () => CanAddTask);
            AddDependentNotification(() => IsTaskDeleteMode, () => CanAddTask);
            AddDependentNotification(() => ProjectName, SaveCommand);
            AddDependentNotification(() => ProjectName, () => Title);
            AddDependentNotification(() => Tasks, () => TaskHintVisible);
            AddDependentNotification(() => Description, () => IsDescriptionNotEditableButEmpty);
            AddDependentNotification(() => DescriptionOwnsFocus, () => IsDescriptionNotEditableButEmpty);
            AddDependentNotification(() => IsDeleted, AddNewEntryCommand, EditEntryCommand, DeleteTaskEntriesCommand);
            AddDependentNotification(() => IsDeleted, () => TaskHintVisible);
            AddDependentNotification(() => IsDeleted, () => EditCursor);
            AddDependentNotification(() => IsDeleted, () => IsAccountingEnabled);
            AddDependentNotification(() => IsPaid, () => IsAccountingEnabled);
            AddDependentNotification(() => IsDeleted, () => ContractPeriodEnabled);
            AddDependentNotification(() => ContractPeriodRestriction, () => ContractPeriodEnabled);
            AddDependentNotification(() => IsDeleted, () => WorkingTimeRestrictionEnabled);
            AddDependentNotification(() => WorkingTimeRestriction, () => WorkingTimeRestrictionEnabled);
        }

        public override void InitializePage(object extraData)
        {
            // Any other kind of argument, including null, leaves the page as it was, with no
            // project loaded.
            if (!(extraData is NavigateToEditProjectView))
            {
                return;
            }

            var navigationArgs = (NavigateToEditProjectView)extraData;

            Context = navigationArgs.Context;

            // An empty ProjectId asks the service for a new project; any other id loads that
            // project.
            if (navigationArgs.ProjectId == Guid.Empty)
            {
                CreateNewProject();
            }
            else
            {
                LoadExistingProject(navigationArgs.ProjectId);
            }
        }

        private void LoadExistingProject(Guid projectId)
        {
            IsLoading = true;

            // The callback passed to BeginLoadProject runs when the call completes. EndLoadProject
            // is read inside SecuredWebCall, and the fault it reports goes to EvaluateFault.
            Core.NorneRexServiceLocator.TpProjectService(service => service.BeginLoadProject(Core.NorneRexServiceLocator.Authentication, projectId, async =>
            {
                TpFault fault = null;
                ProjectDto project = null;

                bool securedWebCallSucceeded = SecuredWebCall(service, () =>
                {
                    project = service.EndLoadProject(out fault, async);
                });

                // The command given here would run this same load again for the same id. The
                // project fields are filled only when EvaluateFault returns true. IsLoading is
                // cleared either way.
                if (EvaluateFault(securedWebCallSucceeded, fault, new DynamicCommand(sender => LoadExistingProject(projectId)), Core.NorneRexServiceLocator.Authentication))
                {
                    Project = project;
                    InitializeProjectData();
                }

                IsLoading = false;
            },
            null));
        }

        private void CreateNewProject()
        {
            IsLoading = true;

            Core.NorneRexServiceLocator.TpProjectService(service => service.BeginCreateProject(Core.NorneRexServiceLocator.Authentication, async =>
            {
                TpFault fault = null;
                ProjectDto project = null;

                bool securedWebCallSucceeded = SecuredWebCall(service, () =>
                {
                    project = service.EndCreateProject(out fault, async);
                });

                // As with loading, EvaluateFault receives a command that repeats the create call.
                // The fields are filled only on success.
                if (EvaluateFault(securedWebCallSucceeded, fault, new DynamicCommand(sender => CreateNewProject()), Core.NorneRexServiceLocator.Authentication))
                {
                    Project = project;
                    InitializeProjectData();
                }

                IsLoading = false;
            },
            null));
        }

        private void InitializeProjectData()
        {
            ProjectName = Project.ProjectName;
            // Each load builds a new list, with every task wrapped as CheckableTaskItem(t, true).
            // The visibility handler therefore has to be attached to this new instance.
            Tasks = new CheckableList<CheckableTaskItem, TaskDto>(Project.TaskList.Select(t => new CheckableTaskItem(t, true)).ToList());
            Tasks.CheckVisibilityChanged += OnCheckTaskVisibilityChanged;
            IsDeleted = Project.IsProjectDeleted;
            IsPaid = Project.IsPaid;
            PricePerHour = Project.PricePerHour;
            Description = Project.ProjectDescription;
            Currency = Project.Currency;
            Vat = Project.Vat;
            ContractPeriodRestriction = Project.IsProjectTimeLimited;
            // An unset date (DateTime.MinValue) is shown as today for the start and as one month
            // after today for the end. Saving then writes these defaults back into the DTO.
            StartDate = Project.StartDate > DateTime.MinValue ? Project.StartDate : DateTime.Today;
            EndDate = Project.EndDate > DateTime.MinValue ? Project.EndDate : DateTime.Today.AddMonths(1);
            WorkingTimeRestriction = Project.WorkingTimeRestriction;
            MaxWorkingTime = Project.MaxWorkingTime;
        }

        private void TakeProjectData()
        {
            // This event is published before any property is read back into Project.
            EventAggregator.PublishMessage(new ForceBindingUpdateEvent());
            Project.ProjectName = ProjectName;
            // Tasks marked deleted in this view are left out. Saving therefore removes them from
            // the project, while until then they stay in the local list.
            Project.TaskList = Tasks.Where(t => t.IsDeleted == false).Select(t => t.Entity).ToList();
            Project.IsProjectDeleted = IsDeleted;
            Project.IsPaid = IsPaid;
            Project.PricePerHour = PricePerHour;
            Project.ProjectDescription = Description;
            Project.Currency = Currency;
            Project.Vat = Vat;
            Project.IsProjectTimeLimited = ContractPeriodRestriction;
            Project.StartDate = StartDate;
            Project.EndDate = EndDate;
            Project.WorkingTimeRestriction = WorkingTimeRestriction;
            Project.MaxWorkingTime = MaxWorkingTime;
        }

        /// <summary>
        /// The stored flag counts only while the tab at index 1 is selected. Switching to another
        /// tab makes this false without changing the stored value.
        /// </summary>
        public bool IsTaskDeleteMode { get { return GetPropertyValue(() => IsTaskDeleteMode) && (SelectedTab == 1); } set { SetPropertyValue(() => IsTaskDeleteMode, value); } }

        private void OnCheckTaskVisibilityChanged(Visibility checkBoxVisibility)
        {
            // The task list shows its check boxes in delete mode, so a Visible state turns delete
            // mode on and any other state turns it off.
            IsTaskDeleteMode = checkBoxVisibility == Visibility.Visible;
        }

        /// <summary>
        /// This DTO is shared by load, create, save and delete. Save replaces it with the DTO the
        /// service returns.
        /// </summary>
        private ProjectDto Project { get; set; }

        private Guid Context { get; set; }

        /// <summary>
        /// Set anew each time a task edit starts. It is compared with the context of each incoming
        /// ApplyTaskEvent.
        /// </summary>
        private Guid TaskContext { get; set; }

        public string ProjectName { get { return GetPropertyValue(() => ProjectName); } set { SetPropertyValue(() => ProjectName, value); } }

        public ICommand SaveCommand { get { return GetPropertyValue(() => SaveCommand); } set { SetPropertyValue(() => SaveCommand, value); } }

        public void CanExecuteSaveCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // An empty or null name disables saving. The ProjectName dependency registered in
            // Initialize makes the command re-check this as the user types.
            eventArgs.CanExecute = !string.IsNullOrEmpty(ProjectName);
        }

        public void ExecuteSaveCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            IsLoading = true;
            
            // The edited values must be in Project before BeginSaveProject receives it.
            TakeProjectData();

            Core.NorneRexServiceLocator.TpProjectService(service => service.BeginSaveProject(Core.NorneRexServiceLocator.Authentication, Project, async =>
            {
                TpFault fault = null;

                bool securedWebCallSucceeded = SecuredWebCall(service, () =>
                {
                    // After a successful call, Project becomes the DTO returned by the server, and
                    // that instance is the one published below.
                    Project = service.EndSaveProject(out fault, async);
                });

                // Unlike the load path, IsLoading is cleared before the fault is evaluated.
                IsLoading = false;

                // SaveCommand itself is passed to EvaluateFault as the command for a repeat
                // attempt.
                if (EvaluateFault(securedWebCallSucceeded, fault, SaveCommand, Core.NorneRexServiceLocator.Authentication))
                {
                    // Context is the guid received at navigation, so the page that opened this one
                    // can tell its own result from others.
                    EventAggregator.PublishMessage(new ApplyProjectEvent(Context, Project));
                    EventAggregator.PublishMessage(new GoBackNavigationRequest());
                }
            }, 
            null));
        }

        public ICommand CancelCommand { get { return GetPropertyValue(() => CancelCommand); } set { SetPropertyValue(() => CancelCommand, value); } }

        public void CanExecuteCancelCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteCancelCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }

        public CheckableList<CheckableTaskItem, TaskDto> Tasks { get { return GetPropertyValue(() => Tasks); } set { SetPropertyValue(() => Tasks, value); } }

        public int SelectedTab { get { return GetPropertyValue(() => SelectedTab); } set { SetPropertyValue(() => SelectedTab, value); } }

        public ICommand EditEntryCommand { get { return GetPropertyValue(() => EditEntryCommand); } set { SetPropertyValue(() => EditEntryCommand, value); } }

        public void CanExecuteEditEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = !IsDeleted;
        }

        public void ExecuteEditEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            var task = sender as CheckableTaskItem;

            if (task != null)
            {
                // A new guid per edit means a late reply from an earlier task edit no longer
                // matches TaskContext and is ignored by Handle.
                TaskContext = Guid.NewGuid();
                // Only a CheckableTaskItem sender starts an edit. Any other sender does nothing.
                EventAggregator.PublishMessage(new NavigateToEditTaskView(TaskContext, task.Entity));
            }
        }

        public ICommand AddNewEntryCommand { get { return GetPropertyValue(() => AddNewEntryCommand); } set { SetPropertyValue(() => AddNewEntryCommand, value); } }

        public void CanExecuteAddNewEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = !IsDeleted;
        }

        public void ExecuteAddNewEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            TaskContext = Guid.NewGuid();
            EventAggregator.PublishMessage(new NavigateToEditTaskView(TaskContext));
        }

        public void Handle(ApplyTaskEvent message)
        {
            // Events for other contexts, or those arriving after another edit has started, are
            // dropped here.
            if (message.Context != TaskContext)
            {
                return;
            }
            Dispatch(() =>
                {
                    // The match is by reference. If the task page returns the same TaskDto
                    // instance it was given, the row is updated. A new instance, as for an added
                    // task, becomes a new row.
                    var existingTask = Tasks.FirstOrDefault(t => (object)t.Entity == (object)message.Task);

                    if (existingTask != null)
                    {
                        existingTask.Entity = message.Task;
                        existingTask.Description = message.Task.TaskName;
                        existingTask.IsDeleted = message.Task.IsDeleted;
                        // The row is refreshed by its index. The list's notification is raised
                        // here directly rather than by replacing the list.
                        Tasks.NotifyCollectionChanged(Tasks.IndexOf(existingTask));
                    }
                    else
                    {
                        var item = new CheckableTaskItem(message.Task, true);
                        Tasks.Add(item);

                        // The registered TaskHintVisible dependency fires only when the Tasks
                        // property is replaced, not when items are added, so the hint is raised
                        // here by hand.
                        OnPropertyChanged(() => TaskHintVisible);
                    }
                });
        }

        /// <summary>
        /// Adding is offered only on the tab at index 1 and only while that tab is not in delete
        /// mode.
        /// </summary>
        public bool CanAddTask { get { return !IsTaskDeleteMode && (SelectedTab == 1); } }

        /// <summary>
        /// Falls back to the resource title while the name is empty, for example for a new project.
        /// </summary>
        public string Title { get { return string.IsNullOrEmpty(ProjectName) ? Resources.EditProjectStrings.Title : ProjectName; } }

        public ICommand DeleteTaskEntriesCommand { get { return GetPropertyValue(() => DeleteTaskEntriesCommand); } set { SetPropertyValue(() => DeleteTaskEntriesCommand, value); } }

        public void CanExecuteDeleteTaskEntriesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = !IsDeleted;
        }

        public void ExecuteDeleteTaskEntriesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // The ids are used only to test whether anything is checked.
            var checkedIds = from de in Tasks where de.IsChecked select ((CheckableTaskItem)de).Entity.Id;

            if (checkedIds.Count() == 0)
            {
                return;
            }

            // Checked tasks are unchecked and flagged as deleted but stay in Tasks. They are
            // dropped from the DTO only in TakeProjectData.
            Tasks.Where(t => t.IsChecked).ForEach(t =>
            {
                t.IsChecked = false;
                t.IsDeleted = true;
            });
        }

        public ICommand CancelDeleteCommand { get { return GetPropertyValue(() => CancelDeleteCommand); } set { SetPropertyValue(() => CancelDeleteCommand, value); } }

        public void CanExecuteCancelDeleteCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteCancelDeleteCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Only the check marks are cleared. No task's IsDeleted flag changes.
            foreach (var selectedItem in Tasks.Where(de => de.IsChecked))
            {
                selectedItem.IsChecked = false;
            }
        }

        /// <summary>
        /// Tasks is null until a load or create finishes, so the hint counts as visible then,
        /// unless the project is deleted.
        /// </summary>
        public bool TaskHintVisible { get { return !IsDeleted && ((Tasks == null) || (Tasks.Count == 0)); } }

        public bool DescriptionOwnsFocus { get { return GetPropertyValue(() => DescriptionOwnsFocus); } set { SetPropertyValue(() => DescriptionOwnsFocus, value); } }

        /// <summary>
        /// True while the description is empty and its editor does not have focus. The two
        /// dependencies in Initialize update it when either input changes.
        /// </summary>
        public bool IsDescriptionNotEditableButEmpty { get { return !DescriptionOwnsFocus && string.IsNullOrEmpty(Description); } }

        public string Description { get { return GetPropertyValue(() => Description); } set { SetPropertyValue(() => Description, value); } }

        public bool IsDeleted { get { return GetPropertyValue(() => IsDeleted); } set { SetPropertyValue(() => IsDeleted, value); } }

        public bool IsPaid { get { return GetPropertyValue(() => IsPaid); } set { SetPropertyValue(() => IsPaid, value); } }

        public double PricePerHour { get { return GetPropertyValue(() => PricePerHour); } set { SetPropertyValue(() => PricePerHour, value); } }

        public string Currency { get { return GetPropertyValue(() => Currency); } set { SetPropertyValue(() => Currency, value); } }

        public double Vat { get { return GetPropertyValue(() => Vat); } set { SetPropertyValue(() => Vat, value); } }

        public bool ContractPeriodRestriction { get { return GetPropertyValue(() => ContractPeriodRestriction); } set { SetPropertyValue(() => ContractPeriodRestriction, value); } }

        public DateTime StartDate { get { return GetPropertyValue(() => StartDate); } set { SetPropertyValue(() => StartDate, value); } }

        public DateTime EndDate { get { return GetPropertyValue(() => EndDate); } set { SetPropertyValue(() => EndDate, value); } }

        public bool WorkingTimeRestriction { get { return GetPropertyValue(() => WorkingTimeRestriction); } set { SetPropertyValue(() => WorkingTimeRestriction, value); } }

        public double MaxWorkingTime { get { return GetPropertyValue(() => MaxWorkingTime); } set { SetPropertyValue(() => MaxWorkingTime, value); } }

        /// <summary>
        /// The accounting, contract period and working time inputs are enabled only when their own
        /// switch is on and the project is not deleted.
        /// </summary>
        public bool IsAccountingEnabled { get { return IsPaid && !IsDeleted; } }

        public bool ContractPeriodEnabled { get { return ContractPeriodRestriction && !IsDeleted; } }

        public bool WorkingTimeRestrictionEnabled { get { return WorkingTimeRestriction && !IsDeleted; } }

        public ICommand DeleteProjectCommand { get { return GetPropertyValue(() => DeleteProjectCommand); } set { SetPropertyValue(() => DeleteProjectCommand, value); } }

        public void CanExecuteDeleteProjectCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // Deleting needs a loaded project that the DTO does not mark as new. A freshly created
            // project therefore cannot be deleted before it is saved.
            eventArgs.CanExecute = (Project != null) && !Project.IsNew;
        }

        public void ExecuteDeleteProjectCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Published before the service call starts, whatever the result.
            EventAggregator.PublishMessage(new HideMenuItemsRequest());

            IsLoading = true;

            Core.NorneRexServiceLocator.TpProjectService(service => service.BeginDeleteProject(Core.NorneRexServiceLocator.Authentication, Project.Id, async =>
            {
                TpFault fault = null;

                bool securedWebCallSucceeded = SecuredWebCall(service, () =>
                {
                    // EndDeleteProject returns the fault directly instead of through an out
                    // parameter.
                    fault = service.EndDeleteProject(async);
                });

                IsLoading = false;

                if (EvaluateFault(securedWebCallSucceeded, fault, DeleteProjectCommand, Core.NorneRexServiceLocator.Authentication))
                {
                    // A null project in ApplyProjectEvent is the signal, for the listener matching
                    // Context, that this project was deleted.
                    EventAggregator.PublishMessage(new ApplyProjectEvent(Context, null));
                    EventAggregator.PublishMessage(new GoBackNavigationRequest());
                }
            }, 
            null));
        }

        public System.Windows.Input.Cursor EditCursor
        {
            // A deleted project shows the arrow cursor instead of the hand. The IsDeleted
            // dependency keeps this in step.
            get { return IsDeleted ? Cursors.Arrow : Cursors.Hand; }
        }
    }
}
