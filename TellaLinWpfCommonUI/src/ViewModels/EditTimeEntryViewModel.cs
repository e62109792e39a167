/*
 * Edits one time entry. InitializePage loads the common tasks, projects, entry and login data, and
 * the TimeEntry setter copies the entry's fields into separate bindable properties. Choosing a
 * project rebuilds Tasks from the common tasks plus that project's tasks that are not deleted, and
 * keeps or replaces the selected task. Saving first writes the edited properties back into
 * TimeEntry through UpdateTimeEntry. It then sends either the full entry or a restricted copy to
 * the time entry service, depending on the manage permission. After a successful save or a cancel
 * the view navigates back, and it may announce that entries changed.
 */
using PrilaVia.Utils;
using Ninject;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using TellaLin.Common.Wpf.Events;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.Entities;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Wpf.Common.UI.NavigationEvents;
using TellaLin.Wpf.Common.UI.TimeEntryService;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using System.ServiceModel;
using TellaLin.Core.Services.ProjectService.Dto;

namespace TellaLin.Wpf.Common.UI.ViewModels
{
    public class EditTimeEntryViewModel : TpViewModelBase
    {
        public override void Initialize()
        {
            // All three CanExecute handlers registered here always allow execution, so none of
            // these commands is ever disabled by them.
            RemoveTasksCommand = RegisterCommand(ExecuteRemoveTasksCommand, CanExecuteRemoveTasksCommand);
            SaveCommand = RegisterCommand(ExecuteSaveCommand, CanExecuteSaveCommand);
            CancelCommand = RegisterCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            // TaskVisibility and CanManageTimeEntries are computed from Tasks and Authentication
            // and have no storage of their own, so changes to those two properties are declared to
            // notify them as well.
            AddDependentNotification(() => Tasks, () => TaskVisibility);
            AddDependentNotification(() => Authentication, () => CanManageTimeEntries);
        }

        public override void InitializePage(object extraData)
        {
            // Any extra data other than a NavigateToEditTimeEntryView leaves the view model
            // unchanged.
            NavigateToEditTimeEntryView viewEvent = extraData as NavigateToEditTimeEntryView;
            if (viewEvent == null) return;
            // The order matters: CommonTasks must be set before any task list is built, and
            // Projects before TimeEntry, because the TimeEntry setter looks up the project (which
            // rebuilds Tasks) and then looks up the task in that new list.
            CommonTasks = viewEvent.CommonTasks;
            // SetOnlyProjects bypasses the Projects setter, so no project is chosen here; the
            // TimeEntry setter picks one from the entry's ProjectId.
            SetOnlyProjects(viewEvent.Projects);				
            TimeEntry = viewEvent.TimeEntry;
            Authentication = viewEvent.Authentication;
        }
        
        /// <summary>
        /// Stores the list without the Projects setter's reselection of CurrentProject.
        /// </summary>
        public void SetOnlyProjects(ObservableCollection<ProjectItem> newProject)
        {
            SetPropertyValue(() => Projects, newProject);
        }

        public bool CanManageTimeEntries
        {
            get
            {
                // Computed on every read, and false while Authentication is null; the result
                // decides which save call ExecuteSaveCommand makes.
                return Authentication != null && Authentication.Permissions.Contains("timeEntries@manage");
            }
        }

        public TimeEntryDto TimeEntry
        {
            get { return GetPropertyValue(() => TimeEntry); }
            set
            {
                // A false result from SetPropertyValue ends the setter, so nothing below runs and
                // the edited properties keep their current values.
                if (!SetPropertyValue(() => TimeEntry, value)) return;
                if (value != null)
                {
                    // An unknown ProjectId keeps the current project. Setting CurrentProject
                    // rebuilds Tasks when the project changes or Tasks is still null, so the task
                    // lookup below searches the list for this project.
                    CurrentProject = Projects.FirstOrDefault(project => project.Id == value.ProjectId) ?? CurrentProject;
                    // Guid.Empty means the entry has no task, so the selection is cleared; an id
                    // that is not in Tasks keeps the current task.
                    CurrentTask = value.TaskId != Guid.Empty
                                      ? Tasks.FirstOrDefault(task => task.Id == value.TaskId) ?? CurrentTask
                                      : null;
                    LogonTime = value.LogonTime;
                    LogoffTime = value.LogoffTime;
                    // The DTO stores the break as hours, so a value of 1.5 becomes 1 h 30 min.
                    BreakTime = TimeSpan.FromHours(value.BreakTime);
                    Description = value.Description;
                }
                else
                {
                    // With no entry, only Description is reset; the project, task and times keep
                    // their previous values.
                    Description = string.Empty;
                }
            }
        }

        public string Description
        {
            get { return GetPropertyValue(() => Description); }
            set { SetPropertyValue(() => Description, value); }
        }

        public TimeSpan BreakTime
        {
            get { return GetPropertyValue(() => BreakTime); }
            set { SetPropertyValue(()=>BreakTime,value);}
        }

        public DateTime LogonTime
        {
            get { return GetPropertyValue(() => LogonTime); }
            set { SetPropertyValue(() => LogonTime, value); }
        }

        public DateTime LogoffTime
        {
            get { return GetPropertyValue(() => LogoffTime); }
            set { SetPropertyValue(() => LogoffTime, value); }
        }

        public ObservableCollection<ProjectItem> Projects
        {
            get { return GetPropertyValue(() => Projects); }
            set
            {
                if (!SetPropertyValue(() => Projects, value)) return;
                // If the new list has a project with the same Id as the selected one, that project
                // is kept. Otherwise the first project is taken, or null when the list is null or
                // empty.
                if (CurrentProject != null && Projects != null)
                    CurrentProject = Projects.FirstOrDefault(project => project.Id == CurrentProject.Id) ??
                                     Projects.FirstOrDefault();
                else CurrentProject = Projects != null ? Projects.FirstOrDefault() : null;
            }
        }

        public ObservableCollection<TaskItem> CommonTasks {
            get { return GetPropertyValue(() => CommonTasks); }
            set { SetPropertyValue(() => CommonTasks,value);}
        }

        public ProjectItem CurrentProject
        {
            get { return GetPropertyValue(() => CurrentProject); }
            set
            {
                // Tasks is rebuilt when the project changes. It is also rebuilt when the same
                // value is set while Tasks is still null, so the first assignment always produces
                // a task list.
                if (!SetPropertyValue(() => CurrentProject, value) && Tasks != null) return;
                UpdateTasks();
            }
        }

        private void UpdateTasks()
        {
            ProjectItem project = CurrentProject;
            ObservableCollection<TaskItem> newTask = new ObservableCollection<TaskItem>();
            if (CommonTasks != null) newTask = CommonTasks.ToObservableCollection();
            // Common tasks come first, then the project's tasks without IsDeleted; for example, 2
            // common tasks and a project with 3 tasks, one of them deleted, give 4 items. Null
            // CommonTasks or project tasks just contribute nothing.
            if (project != null && project.Tasks != null) newTask = newTask.Concat(project.Tasks.Where(task => !task.IsDeleted)).ToObservableCollection();
            Tasks = newTask;
            // A selected task that is not in the new list is replaced by the list's first item, or
            // by null when the list is empty; a null selection stays null.
            if (CurrentTask != null && !Tasks.Contains(CurrentTask)) CurrentTask = Tasks.FirstOrDefault();
        }

        public ObservableCollection<TaskItem> Tasks
        {
            get { return GetPropertyValue(() => Tasks); }
            set { SetPropertyValue(() => Tasks, value); }
        }

        public TaskItem CurrentTask
        {
            get { return GetPropertyValue(() => CurrentTask); }
            set { SetPropertyValue(() => CurrentTask, value); }
        }

        public Visibility TaskVisibility
        {
            get
            {
                // Hides the task picker when there is no task list or it is empty.
                if (Tasks != null && Tasks.Count > 0)
                    return  Visibility.Visible;
                else return Visibility.Collapsed;
            }
        }

        #region SaveCommand
        public ICommand SaveCommand
        {
            get { return GetPropertyValue(() => SaveCommand); }
            set { SetPropertyValue(() => SaveCommand, value); }
        }

        public void CanExecuteSaveCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteSaveCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Edited properties are copied into TimeEntry before either call, so both the full
            // save and the restricted save send the current values.
            UpdateTimeEntry();
            IsLoading = true; 
            // Users with the manage permission save the full entry; all others send a restricted
            // DTO mapped from it in the else branch.
            if(CanManageTimeEntries)
            {
                Ninjects.Kernel.Get<TimeEntryServiceDelegate>().Invoke(service => service.BeginValidateAndSaveTimeEntry(Authentication, TimeEntry, async =>
                {
                    TpFault fault = null;
                    // The End call runs inside SecuredWebCall, and its result is then checked by
                    // EvaluateFault together with the fault, SaveCommand and Authentication.
                    var result = SecuredWebCall(service, () => service.EndValidateAndSaveTimeEntry(out fault, async));
                    // Only on success does the view go back and announce that entries changed;
                    // IsLoading is cleared on both paths.
                    if (EvaluateFault(result, fault, SaveCommand, Authentication))
                    {
                        IsLoading = false;
                        EventAggregator.PublishMessage(new GoBackNavigationRequest());
                        EventAggregator.PublishMessage(new UpdateEntriesEvent());
                    }
                    else IsLoading = false;
                }, null));
            }
            else
            {
                // Only the mapped copy is sent, while TimeEntry itself keeps all edited fields.
                var restrictedTimeEntry = TimeEntryDtoMapping.ToRestrictedTimeEntryDto(TimeEntry);
                Ninjects.Kernel.Get<TimeEntryServiceDelegate>().Invoke(service => service.BeginValidateAndSaveRestrictedTimeEntry(Authentication, restrictedTimeEntry, async =>
                {
                    TpFault fault = null;
                    var result = SecuredWebCall(service, () => service.EndValidateAndSaveRestrictedTimeEntry(out fault, async));
                    if (EvaluateFault(result, fault, SaveCommand, Authentication))
                    {
                        IsLoading = false;
                        EventAggregator.PublishMessage(new GoBackNavigationRequest());
                        EventAggregator.PublishMessage(new UpdateEntriesEvent());
                    }
                    else IsLoading = false;
                }, null));
            }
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
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
            // Going back also triggers an entries update, but only when IsDefective is set.
            if (IsDefective) EventAggregator.PublishMessage(new UpdateEntriesEvent());
        }

        #endregion

        #region RemoveTasksCommand
        public ICommand RemoveTasksCommand
        {
            get { return GetPropertyValue(() => RemoveTasksCommand); }
            set { SetPropertyValue(() => RemoveTasksCommand, value); }
        }

        public void CanExecuteRemoveTasksCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteRemoveTasksCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Clearing the task makes UpdateTimeEntry write Guid.Empty as TaskId on the next save.
            CurrentTask = null;
        }
        #endregion

        private void UpdateTimeEntry()
        {
            // Missing selections are saved as Guid.Empty ids.
            TimeEntry.TaskId = CurrentTask!=null?CurrentTask.Id:Guid.Empty;
            TimeEntry.ProjectId =  CurrentProject!=null? CurrentProject.Id:Guid.Empty;
            TimeEntry.LogonTime = LogonTime;
            // An end time of day that is earlier than the start counts as the next day. For
            // example, with logon at 22:00 and logoff at 06:00, the logon date plus one day is
            // passed to TimeHelper.MergeDateTime with LogoffTime. Equal times keep the logon date.
            TimeEntry.LogoffTime = TimeHelper.MergeDateTime(
                LogoffTime.TimeOfDay < LogonTime.TimeOfDay ? LogonTime.Date.AddDays(1) : LogonTime.Date, LogoffTime);
            // Converted back to hours, so 45 minutes becomes 0.75.
            TimeEntry.BreakTime = BreakTime.TotalHours;
            TimeEntry.Description = Description;
        }

        /// <summary>
        /// Supplies the Permissions read by CanManageTimeEntries and is passed with both save
        /// calls.
        /// </summary>
        public TpAuthentication Authentication
        {
            get { return GetPropertyValue(() => Authentication); }
            set { SetPropertyValue(() => Authentication, value); }
        }
    }
}
