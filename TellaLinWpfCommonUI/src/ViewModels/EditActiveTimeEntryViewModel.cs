/*
 * Backs a page for editing the active time entry. InitializePage stores the common tasks and
 * project list, then assigns TimeEntry, whose setter selects the matching project and task and
 * copies logon time, break time and description into editable properties. Choosing a project
 * rebuilds Tasks from the common tasks plus that project's non-deleted tasks. Save writes the
 * edits back into TimeEntry and sends it through the logging service. Users with the manage
 * permission send the full entry and others send a restricted one; on success the page navigates
 * back and asks for entries to be refreshed.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using PrilaVia.Utils;
using Ninject;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.Entities;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Wpf.Common.UI.NavigationEvents;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;

namespace TellaLin.Wpf.Common.UI.ViewModels
{
	public class EditActiveTimeEntryViewModel : TpViewModelBase
	{
		#region Overrides

		public override void Initialize()
		{
			RemoveTasksCommand = RegisterCommand(ExecuteRemoveTasksCommand, CanExecuteRemoveTasksCommand, true);
			SaveCommand = RegisterCommand(ExecuteSaveCommand, CanExecuteSaveCommand, true);
			CancelCommand = RegisterCommand(ExecuteCancelCommand, CanExecuteCancelCommand, true);
			// TaskVisibility and CanManageTimeEntries hold no stored value; these registrations
			// link them to Tasks and Authentication, the properties they are computed from.
			AddDependentNotification(() => Tasks, () => TaskVisibility);
			AddDependentNotification(() =>  Authentication , () => CanManageTimeEntries);

		}

		public override void InitializePage(object extraData)
		{
			// Extra data of any other type leaves the page as it was.
			var data = extraData as NavigateToEditActiveTimeEntryView;
			if (data == null)
				return;

			//for whole time
			CommonTasks = data.CommonTasks;
			//for active time entry project and only active projects too
			SetOnlyProjects(data.Projects);
			// The order matters. CommonTasks must be set before Projects, because the Projects
			// setter picks a project, which rebuilds Tasks from CommonTasks. TimeEntry comes after
			// both, because its setter searches Projects and Tasks.
			TimeEntry = data.TimeEntry;
			Authentication = data.Authentication;
		}

		public void SetOnlyProjects(ObservableCollection<ProjectItem> newProject)
		{
			SetPropertyValue(
				() => Projects,
				newProject);
		}


		#endregion

		#region Properties

		public bool CanManageTimeEntries
		{
      // True only for a non-null authentication whose permissions contain this exact string; it
      // chooses between the full and restricted save paths.
      get { return Authentication != null && Authentication.Permissions.Contains("timeEntries@manage"); }
		}

		public ActiveTimeEntryDto TimeEntry
		{
			get { return GetPropertyValue(() => TimeEntry); }
			set
			{
				// When the setter reports no change, the editable fields are not reloaded.
				if (!SetPropertyValue(() => TimeEntry, value))
					return;
				// Project and task are matched by id, and an unmatched id keeps the previous
				// selection; an empty TaskId clears the task. Projects and Tasks must be non-null
				// here for FirstOrDefault. Setting CurrentProject first rebuilds Tasks, so the
				// task lookup searches the new project's tasks.
				if (value != null)
				{
       //find correct project
       CurrentProject = Projects.FirstOrDefault(project => project.Id == value.ProjectId) ?? CurrentProject;

       //find correct task
       CurrentTask = value.TaskId == Guid.Empty
                      ? null
                      : (Tasks.FirstOrDefault(task => task.Id == value.TaskId)) ??
                        CurrentTask;

				LogonTime = value.LogonTime;
				// The DTO stores break time as fractional hours, e.g. 0.75 becomes 45 minutes;
				// UpdateTimeEntry converts back with TotalHours.
				BreakTime = TimeSpan.FromHours(value.BreakTime);
				Description = value.Description;
				}
				else
				{
					// A null entry clears only the description; the project, task, logon and break
					// values keep their last state.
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
			set { SetPropertyValue(() => BreakTime, value); }
		}

		public DateTime LogonTime
		{
			get { return GetPropertyValue(() => LogonTime); }
			set { SetPropertyValue(() => LogonTime, value); }
		}

		public ObservableCollection<ProjectItem> Projects
		{
			get { return GetPropertyValue(() => Projects); }
			set
			{
				// An unchanged list does not reselect the project.
				if (!SetPropertyValue(() => Projects, value))
					return;

				//recalculate the correct project
				if (CurrentProject != null && Projects != null)
				{
					// Keeps the same project by id if the new list has it, otherwise falls back to
					// the first project; an empty list gives null.
					CurrentProject = Projects.FirstOrDefault(project => project.Id == CurrentProject.Id) ??
									 Projects.FirstOrDefault();
				}
				else
					CurrentProject = Projects != null ? Projects.FirstOrDefault() : null;


			}
		}

		//allowed tasks over all projects
		public ObservableCollection<TaskItem> CommonTasks
		{
			get { return GetPropertyValue(() => CommonTasks); }
			set { SetPropertyValue(() => CommonTasks, value); }
		}

		public ProjectItem CurrentProject
		{
			get { return GetPropertyValue(() => CurrentProject); }
			set
			{
				// Tasks are also rebuilt when they were never built, so an assignment that changes
				// nothing (e.g. null to null) still creates the list.
				if (SetPropertyValue(() => CurrentProject, value) || Tasks == null)
					UpdateTasks();
			}
		}

		private void UpdateTasks()
		{
			var project = CurrentProject;
			var tasks = new ObservableCollection<TaskItem>();
			//add tasks over all projects
			if (CommonTasks != null)
			{
				tasks = CommonTasks.ToObservableCollection();
			}
			//add current project tasks

			if (project != null && project.Tasks != null)
			{
					// Common tasks come first, then the project's tasks without deleted ones. With
					// 2 common tasks and 3 project tasks, one of them deleted, the list holds 4.
					tasks = tasks.Concat(project.Tasks.Where(task => !task.IsDeleted)).ToObservableCollection();
			}

			Tasks = tasks;
			// A selected task missing from the rebuilt list is replaced by the first task, or null
			// if the list is empty; a null selection stays null.
			if (CurrentTask != null && !Tasks.Contains(CurrentTask))
				CurrentTask = Tasks.FirstOrDefault();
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
				// Collapsed both when Tasks is null and when it is empty.
				if (Tasks != null && Tasks.Count > 0)
					return Visibility.Visible;
				return Visibility.Collapsed;
			}
		}

		#endregion

		#region Commands

		public ICommand SaveCommand
		{
			get { return GetPropertyValue(() => SaveCommand); }
			set { SetPropertyValue(() => SaveCommand, value); }
		}

		public void CanExecuteSaveCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			//always can
			eventArgs.CanExecute = true;
		}

		public void ExecuteSaveCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			// The edits are copied into TimeEntry first so the service receives them; TimeEntry
			// must be non-null.
			UpdateTimeEntry();
      // The completion callback clears IsLoading on both success and failure.
      IsLoading = true;

			if (CanManageTimeEntries)
			{
        Ninjects.Kernel.Get<LoggingServiceDelegate>().Invoke(service => 
        {
          // The End call runs inside SecuredWebCall and reports a fault through its out parameter;
          // EvaluateFault then judges the result.
          service.BeginValidateAndSaveActiveTimeEntry(Authentication , TimeEntry, async =>
          {
            TpFault fault = null;
            var success = SecuredWebCall(service, () => service.EndValidateAndSaveActiveTimeEntry(out fault, async));
            // On success the page navigates back and requests a refresh of the entries; on failure
            // the page stays open with its edits.
            if (EvaluateFault(success, fault, SaveCommand, Authentication))
            {
              IsLoading = false;
              //on finish
              EventAggregator.PublishMessage(new GoBackNavigationRequest());
              EventAggregator.PublishMessage(new UpdateEntriesEvent());
            }
            else
            {
              IsLoading = false;
            }
          }, null);
        });
			}
			else
			{
				//saveditems
				TimeEntryRestrictedSaveDto restrictedTimeEntry = TimeEntryDtoMapping.ToRestrictedTimeEntryDto(TimeEntry);

        // Same completion handling as the full save, but sends a restricted DTO mapped from the
        // updated TimeEntry.
        Ninjects.Kernel.Get<LoggingServiceDelegate>().Invoke(service => 
        {
          service.BeginValidateAndSaveRestrictedActiveTimeEntry(Authentication , restrictedTimeEntry, async =>
          {
            TpFault fault = null;
            var success = SecuredWebCall(service, () => service.EndValidateAndSaveRestrictedActiveTimeEntry(out fault, async));
            if (EvaluateFault(success, fault, SaveCommand, Authentication))
            {
              IsLoading = false;
              //on finish
              EventAggregator.PublishMessage(new GoBackNavigationRequest());
              EventAggregator.PublishMessage(new UpdateEntriesEvent());
            }
            else
            {
              IsLoading = false;
            }
          }, null);
        });
			}
		}

		public ICommand CancelCommand
		{
			get { return GetPropertyValue(() => CancelCommand); }
			set { SetPropertyValue(() => CancelCommand, value); }
		}

		public void CanExecuteCancelCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			//allways execerable
			eventArgs.CanExecute = true;
		}

		public void ExecuteCancelCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			EventAggregator.PublishMessage(new GoBackNavigationRequest());
			// A page flagged defective also requests a refresh of the entries when it is
			// cancelled.
			if (IsDefective)
			{
				EventAggregator.PublishMessage(new UpdateEntriesEvent());
			}
		}

		public ICommand RemoveTasksCommand
		{
			get { return GetPropertyValue(() => RemoveTasksCommand); }
			set { SetPropertyValue(() => RemoveTasksCommand, value); }
		}

		public void CanExecuteRemoveTasksCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			//always execrable
			eventArgs.CanExecute = true;
		}

		public void ExecuteRemoveTasksCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			// Clearing the task makes UpdateTimeEntry save Guid.Empty as TaskId.
			CurrentTask = null;
		}

		#endregion

		private void UpdateTimeEntry()
		{
			// Guid.Empty stands for no selection; the TimeEntry setter maps an empty TaskId back
			// to a null task.
			TimeEntry.TaskId = CurrentTask != null ? CurrentTask.Id : Guid.Empty;
			TimeEntry.ProjectId = CurrentProject != null ? CurrentProject.Id : Guid.Empty;
			TimeEntry.LogonTime = LogonTime;
			TimeEntry.BreakTime = BreakTime.TotalHours;
			TimeEntry.Description = Description;
		}

		public TpAuthentication Authentication
		{
			get { return GetPropertyValue(() => Authentication); }
			set { SetPropertyValue(() => Authentication, value); }
		}
	}
}
