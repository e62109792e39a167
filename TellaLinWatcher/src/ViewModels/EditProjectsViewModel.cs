/*
 * View model for a two-tab screen that lists projects (tab 0) and common tasks (tab 1) and lets
 * the user add, edit and delete them. When the page opens, it loads each list the user has access
 * permission for, through asynchronous service calls. Each callback builds a checkable list and
 * subscribes to its check-box visibility, which switches that tab's delete mode. Marking projects
 * as done goes to the server at once and then reloads the list. Task deletions and task edits stay
 * local, flagged by TasksChanged, and are saved as one batch on going back. Add and edit
 * navigations carry a fresh Context guid, and Apply events are applied only when their Context
 * matches it.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.ServiceModel;
using MoreLinq;
using TellaLin.Common.Wpf.Commands;
using TellaLin.Common.Wpf.Controls.CheckedList;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Core.Services.AuthenticationService;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.ProjectService;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Wpf.Common.UI.Entities;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Watcher.Core;
using TellaLin.Watcher.Events;
using TellaLin.Watcher.NavigationEvents;

#endregion

namespace TellaLin.Watcher.ViewModels
{
	public class EditProjectsViewModel : Wpf.Common.UI.Core.TpViewModelBase, IHandleMessage<ApplyTaskEvent>, IHandleMessage<ApplyProjectEvent>
	{
		#region Properties

		/// <summary>
		/// Regenerated on every add or edit navigation. Both Handle methods drop messages whose
		/// Context differs, so only the editor opened most recently can change the lists.
		/// </summary>
		private Guid Context { get; set; }

		/// <summary>
		/// Set when a task is marked deleted or an ApplyTaskEvent is applied, and cleared when the
		/// task list is reloaded. While it is true, going back first saves the whole task list.
		/// </summary>
		private bool TasksChanged { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// The computed properties have no setters, so their change notifications come only from
		/// these chains. For example, changing SelectedTab refreshes IsProjectDeleteMode and
		/// IsTaskDeleteMode, then IsDeleteMode and CanModify, and finally re-queries
		/// EditEntryCommand.
		/// </summary>
		public override void Initialize()
		{
			GoBackCommand = RegisterCommand(ExecuteGoBackCommand, CanExecuteGoBackCommand);
			CancelDeleteCommand = RegisterCommand(ExecuteCancelDeleteCommand, CanExecuteCancelDeleteCommand);
			DeleteProjectEntriesCommand = RegisterCommand(ExecuteDeleteProjectEntriesCommand, CanExecuteDeleteProjectEntriesCommand);
			DeleteTaskEntriesCommand = RegisterCommand(ExecuteDeleteTaskEntriesCommand, CanExecuteDeleteTaskEntriesCommand);
			AddNewEntryCommand = RegisterCommand(ExecuteAddNewEntryCommand, CanExecuteAddNewEntryCommand);
			EditEntryCommand = RegisterCommand(ExecuteEditEntryCommand, CanExecuteEditEntryCommand);

			AddDependentNotification(() => IsProjectDeleteMode, () => IsDeleteMode);
			AddDependentNotification(() => IsTaskDeleteMode, () => IsDeleteMode);

			AddDependentNotification(() => SelectedTab, () => IsProjectDeleteMode);
			AddDependentNotification(() => SelectedTab, () => IsTaskDeleteMode);

			AddDependentNotification(() => IsDeleteMode, () => CanModify);
			AddDependentNotification(() => SelectedTab, () => CanModify);

			AddDependentNotification(() => CanModify, EditEntryCommand);

			AddDependentNotification(() => Tasks, () => TaskHintVisible);
			AddDependentNotification(() => Projects, () => ProjectHintVisible);

			AddDependentNotification(() => IsProjectDeleteMode, () => ProjectHintVisible);
			AddDependentNotification(() => IsTaskDeleteMode, () => TaskHintVisible);
		}

		/// <summary>
		/// Loads data only when the payload is a NavigateToEditProjectsView; any other payload
		/// leaves the current lists untouched.
		/// </summary>
		public override void InitializePage(object extraData)
		{
			var navigationEvent = extraData as NavigateToEditProjectsView;
			if (navigationEvent == null)
			{
				return;
			}

			InitializeViewModel();
		}

		/// <summary>
		/// Also passed to EvaluateFault as the retry action, so a retry after a failed call reloads
		/// both permitted lists. A list the user cannot access stays null, and the hint properties
		/// treat null as empty.
		/// </summary>
		private void InitializeViewModel()
		{
			if (CanAccessProjects)
			{
				UpdateProjects();
			}

			if (CanAccessTasks)
			{
				UpdateCommonTasks();
			}
		}

		private void UpdateCommonTasks()
		{
			// Both loads share IsLoading, so whichever callback finishes first clears it.
			IsLoading = true;

			Core.NorneRexServiceLocator.TpCommonTaskService(
				service => service.BeginGetActiveCommonTasks(
					Core.NorneRexServiceLocator.Authentication, 
					async =>
						{
							TaskDto[] tasks = null;
							TpFault fault = null;

							// SecuredWebCall wraps the End call. EvaluateFault combines its result
							// with the service fault and receives a retry command. The task list
							// is replaced only when EvaluateFault returns true.
							bool callSucceeded = SecuredWebCall(
								service, 
								() =>
									{
										tasks =
											service.EndGetActiveCommonTasks(
												out fault, 
												async);
									});

							if (EvaluateFault(
								callSucceeded,
								fault,
								new DynamicCommand(
									obj =>
										{
											InitializeViewModel();
										}),
								Core.NorneRexServiceLocator.Authentication))
							{
								// The list is a new instance, so the visibility handler is
								// attached again below. TasksChanged is reset because the local
								// list now matches the server.
								Tasks =
									new CheckableList<CheckableTaskItem, TaskDto>(
										tasks.Select(
											t =>
											new CheckableTaskItem(
												t,
												CanManageTasks)).
											ToList());
								Tasks.CheckVisibilityChanged += OnCheckTaskVisibilityChanged;
								TasksChanged = false;
							}

							IsLoading = false;
						}, 
					null));
		}

		private void UpdateProjects()
		{
			IsLoading = true;

			Core.NorneRexServiceLocator.TpProjectService(
				service => service.BeginSearchProjects(
					Core.NorneRexServiceLocator.Authentication,
					new ProjectSearchDto(),
					async =>
						{
							bool callSucceeded;
							{
								ProjectDto[] projects = null;
								TpFault fault = null;

								callSucceeded = SecuredWebCall(
									service, 
									() => projects = service.EndSearchProjects(out fault, async));

								if (EvaluateFault(
									callSucceeded,
									fault,
									new DynamicCommand(
										obj =>
										{
											InitializeViewModel();
										}),
									Core.NorneRexServiceLocator.Authentication))
								{
									// Projects named "NN" are left out, and each item takes the
									// current ShowDeletedProjects value when it is created.
									Projects =
										new CheckableList<CheckableProjectItem, ProjectDto>(
											(from p in projects where p.ProjectName != "NN" select new CheckableProjectItem(p, CanManageProjects) { ShowDeletedProjects = ShowDeletedProjects}).ToList());
									Projects.CheckVisibilityChanged += OnCheckProjectVisibilityChanged;
								}
							}

							IsLoading = false;
						},
					null));
		}
		#endregion

		public bool CanAccessTasks
		{
			// Permission strings are checked on every read, so a change to
			// Authentication.Permissions shows up on the next evaluation.
			get { return Core.NorneRexServiceLocator.Authentication.Permissions.Contains("commonTasks@access"); }
		}

		public bool CanAccessProjects
		{
			get { return Core.NorneRexServiceLocator.Authentication.Permissions.Contains("projects@access"); }
		}
		
		public CheckableList<CheckableTaskItem, TaskDto> Tasks
		{
			get { return GetPropertyValue(() => Tasks); }
			set { SetPropertyValue(() => Tasks, value); }
		}

		public CheckableList<CheckableProjectItem, ProjectDto> Projects
		{
			get { return GetPropertyValue(() => Projects); }
			set { SetPropertyValue(() => Projects, value); }
		}

		#region GoBackCommand

		public ICommand GoBackCommand
		{
			get { return GetPropertyValue(() => GoBackCommand); }
			set { SetPropertyValue(() => GoBackCommand, value); }
		}

		public void CanExecuteGoBackCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			eventArgs.CanExecute = true;
		}

		/// <summary>
		/// Without pending task changes, it publishes UpdateEntriesEvent and the back navigation at
		/// once. Otherwise it saves only the items not flagged IsDeleted: with 5 tasks of which 2
		/// are flagged, 3 entities are sent. It navigates back only if EvaluateFault accepts the
		/// result, with GoBackCommand itself as the retry.
		/// </summary>
		public void ExecuteGoBackCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			if(!TasksChanged)
			{
				EventAggregator.PublishMessage(new UpdateEntriesEvent());
				EventAggregator.PublishMessage(new TellaLin.Common.Wpf.Events.GoBackNavigationRequest());
				return;
			}

			this.IsLoading = true;
			Core.NorneRexServiceLocator.TpCommonTaskService(
				service => service.BeginSaveCommonTasks(
					Core.NorneRexServiceLocator.Authentication,
					Tasks.Where(t => !t.IsDeleted).Select(t => t.Entity).ToArray(),
					async =>
						{
							TpFault fault = null;
							bool callSucceeded =
								SecuredWebCall(
									service,
									() => fault = service.EndSaveCommonTasks(async));

							// Cleared before the fault check, so the busy state ends even when the
							// save fails.
							this.IsLoading = false;
							if (EvaluateFault(callSucceeded, fault, GoBackCommand, Core.NorneRexServiceLocator.Authentication))
							{
								EventAggregator.PublishMessage(new UpdateEntriesEvent());
								EventAggregator.PublishMessage(new TellaLin.Common.Wpf.Events.GoBackNavigationRequest());
							}
						},
					null));
		}
		#endregion

		#region DeleteProjectEntriesCommand

		public ICommand DeleteProjectEntriesCommand
		{
			get { return GetPropertyValue(() => DeleteProjectEntriesCommand); }
			set { SetPropertyValue(() => DeleteProjectEntriesCommand, value); }
		}

		public void CanExecuteDeleteProjectEntriesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			eventArgs.CanExecute = CanManageProjects;
		}

		public void ExecuteDeleteProjectEntriesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			// This is a deferred query, so the checked items are read again each time it is
			// enumerated, for both Count and ToArray.
			IEnumerable<Guid> markAsDeleted = Projects.Where(de => de.IsChecked).Select(item => item.Entity.Id);

			if (markAsDeleted.Count() == 0)
			{
				return;
			}


			IsLoading = true;
			Core.NorneRexServiceLocator.TpProjectService(
				service => service.BeginMarkProjectsAsDone(
					Core.NorneRexServiceLocator.Authentication,
							markAsDeleted.ToArray(),
					async =>
					{
						TpFault fault = null;
						bool callSucceeded =
							SecuredWebCall(
								service, 
								() => fault = service.EndMarkProjectsAsDone(async));

						IsLoading = false;
						// On success the checks are cleared and the list is reloaded from the
						// server instead of being edited locally. If the call fails, this same
						// command is the retry action.
						if (EvaluateFault(callSucceeded, fault, DeleteProjectEntriesCommand, Core.NorneRexServiceLocator.Authentication))
						{
							foreach (var p in Projects.Where(de => de.IsChecked))
							{
								p.IsChecked = false;
							}

							UpdateProjects();
						}
					},
					null));
		}
		#endregion

		#region DeleteTaskEntriesCommand

		public ICommand DeleteTaskEntriesCommand
		{
			get { return GetPropertyValue(() => DeleteTaskEntriesCommand); }
			set { SetPropertyValue(() => DeleteTaskEntriesCommand, value); }
		}

		public void CanExecuteDeleteTaskEntriesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			eventArgs.CanExecute = CanManageTasks;
		}

		/// <summary>
		/// Deleting tasks is local only: checked items are unchecked and flagged IsDeleted, and
		/// TasksChanged makes GoBack send the reduced list. With nothing checked, nothing changes.
		/// </summary>
		public void ExecuteDeleteTaskEntriesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			var tasksToMarkAsDeleted = Tasks.Where(de => de.IsChecked).Select(item => item.Entity.Id);

			if (tasksToMarkAsDeleted.Count() == 0)
			{
				return;
			}

			Tasks.Where(t => t.IsChecked).ForEach(t =>
			                                      {
			                                      	t.IsChecked = false;
			                                      	t.IsDeleted = true;
													TasksChanged = true;
			                                      });
		}

		#endregion

		#region CancelDeleteCommand

		public ICommand CancelDeleteCommand
		{
			get { return GetPropertyValue(() => CancelDeleteCommand); }
			set { SetPropertyValue(() => CancelDeleteCommand, value); }
		}

		public void CanExecuteCancelDeleteCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			eventArgs.CanExecute = true;
		}

		/// <summary>
		/// Clears the checks only for the tab whose delete mode is active. Delete mode itself
		/// follows check-box visibility and is not reset here.
		/// </summary>
		public void ExecuteCancelDeleteCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			if (IsProjectDeleteMode)
			{
				foreach (var p in Projects.Where(de => de.IsChecked))
				{
					p.IsChecked = false;
				}
			}

			if (IsTaskDeleteMode)
			{
				foreach (var p in Tasks.Where(de => de.IsChecked))
				{
					p.IsChecked = false;
				}
			}
		}

		#endregion


		#region AddNewEntryCommand

		public ICommand AddNewEntryCommand
		{
			get { return GetPropertyValue(() => AddNewEntryCommand); }
			set { SetPropertyValue(() => AddNewEntryCommand, value); }
		}

		public void CanExecuteAddNewEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			eventArgs.CanExecute = true;
		}

		/// <summary>
		/// Each navigation gets a new Context, so Apply events from any editor opened earlier are
		/// ignored. A SelectedTab value other than 0 or 1 does nothing.
		/// </summary>
		public void ExecuteAddNewEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			if (SelectedTab == 0)
			{
				Context = Guid.NewGuid();
				EventAggregator.PublishMessage(new NavigateToEditProjectView(Context));
			}

			if (SelectedTab == 1)
			{
				Context = Guid.NewGuid();
				EventAggregator.PublishMessage(new NavigateToEditTaskView(Context));
			}
		}

		#endregion

		public bool IsDeleteMode
		{
			get { return IsProjectDeleteMode || IsTaskDeleteMode; }
		}

		public bool IsProjectDeleteMode
		{
			// The stored flag is ANDed with the tab. Project delete mode therefore reads false on
			// the task tab and comes back when tab 0 is selected again; the task flag below works
			// the same way.
			get { return GetPropertyValue(() => IsProjectDeleteMode) && SelectedTab == 0; }
			set { SetPropertyValue(() => IsProjectDeleteMode, value); }
		}

		/// <summary>
		/// Raised by the project list: visible check boxes mean delete mode is on.
		/// </summary>
		private void OnCheckProjectVisibilityChanged(Visibility checkBoxVisibility)
		{
			IsProjectDeleteMode = checkBoxVisibility == Visibility.Visible;
		}

		public bool IsTaskDeleteMode
		{
			get { return GetPropertyValue(() => IsTaskDeleteMode) && SelectedTab == 1; }
			set { SetPropertyValue(() => IsTaskDeleteMode, value); }
		}

		private void OnCheckTaskVisibilityChanged(Visibility checkBoxVisibility)
		{
			IsTaskDeleteMode = checkBoxVisibility == Visibility.Visible;
		}

		public int SelectedTab
		{
			get { return GetPropertyValue(() => SelectedTab); }
			set { SetPropertyValue(() => SelectedTab, value); }
		}

		public bool ShowDeletedProjects
		{
			get { return GetPropertyValue(() => ShowDeletedProjects); }
			set
			{
				// The event is published only when SetPropertyValue returns true, so assigning the
				// same value again publishes nothing.
				if (SetPropertyValue(() => ShowDeletedProjects, value))
				{
					EventAggregator.PublishMessage(new ShowDeletedProjectsEvent(value));
				}
			}
		}

		public bool CanModify
		{
			get
			{
				// Example: on tab 1 with commonTasks@manage and no delete mode, the result is
				// true. Any active delete mode, or a tab other than 0 or 1, gives false.
				return !IsDeleteMode && 
					((SelectedTab == 0 && Core.NorneRexServiceLocator.Authentication.Permissions.Contains("projects@manage")) || 
					(SelectedTab == 1 && Core.NorneRexServiceLocator.Authentication.Permissions.Contains("commonTasks@manage")));
			}
		}

		/// <summary>
		/// Expects Tasks to be loaded already. An item with the same Id is updated in place, and
		/// NotifyCollectionChanged with its index refreshes that row; an unknown Id is appended.
		/// Either way TasksChanged is set, so the change is saved on GoBack.
		/// </summary>
		public void Handle(ApplyTaskEvent message)
		{
			if (message.Context != Context)
			{
				return;
			}

			Dispatch(
				() =>
				{
					var existing = Tasks.FirstOrDefault(t => t.Entity.Id == message.Task.Id);
					if (existing != null)
					{
						existing.Entity = message.Task;
						existing.Description = message.Task.TaskName;
						existing.IsDeleted = message.Task.IsDeleted;
						Tasks.NotifyCollectionChanged(Tasks.IndexOf(existing));
					}
					else
					{
						existing = new CheckableTaskItem(message.Task, CanManageTasks);
						Tasks.Add(existing);
					}

					TasksChanged = true;
					OnPropertyChanged(() => TaskHintVisible);
				});

		}

		#region EditEntryCommand

		public ICommand EditEntryCommand
		{
			get { return GetPropertyValue(() => EditEntryCommand); }
			set { SetPropertyValue(() => EditEntryCommand, value); }
		}

		public void CanExecuteEditEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
		{
			eventArgs.CanExecute = CanModify;
		}

		/// <summary>
		/// The sender must be the clicked item. A project edit passes only the Id, while a task
		/// edit passes the whole entity, because tasks are saved from this view's list.
		/// </summary>
		public void ExecuteEditEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
		{
			if (SelectedTab == 0)
			{
				var projectItem = sender as CheckableProjectItem;
				if (projectItem != null)
				{
					Context = Guid.NewGuid();
					EventAggregator.PublishMessage(new NavigateToEditProjectView(Context, projectItem.Entity.Id));
				}
			}

			if (SelectedTab == 1)
			{
				var taskItem = sender as CheckableTaskItem;
				if (taskItem != null)
				{
					Context = Guid.NewGuid();
					EventAggregator.PublishMessage(new NavigateToEditTaskView(Context, taskItem.Entity));
				}
			}
		}

		#endregion

		/// <summary>
		/// A null Project triggers a full reload from the server. Otherwise the item is updated or
		/// appended the same way as tasks, but no pending flag is set, since GoBack saves only
		/// tasks.
		/// </summary>
		public void Handle(ApplyProjectEvent message)
		{
			if (message.Context != Context)
			{
				return;
			}

			Dispatch(
				() =>
					{
						if (message.Project == null)
						{
							UpdateProjects();
							OnPropertyChanged(() => ProjectHintVisible);
						}
						else
						{
							var existing = Projects.FirstOrDefault(t => t.Entity.Id == message.Project.Id);
							if (existing != null)
							{
								existing.Entity = message.Project;
								existing.ProjectName = message.Project.ProjectName;
								existing.IsDeleted = message.Project.IsProjectDeleted;
								Projects.NotifyCollectionChanged(Projects.IndexOf(existing));
							}
							else
							{
								existing = new CheckableProjectItem(message.Project, CanManageProjects);
								Projects.Add(existing);
							}

							OnPropertyChanged(() => ProjectHintVisible);
						}
					});
		}

		/// <summary>
		/// Static and read on each access, so items built at different times can receive different
		/// values if permissions change in between.
		/// </summary>
		private static bool CanManageTasks
		{
			get { return Core.NorneRexServiceLocator.Authentication.Permissions.Contains("commonTasks@manage"); }
		}

		private static bool CanManageProjects
		{
			get { return Core.NorneRexServiceLocator.Authentication.Permissions.Contains("projects@manage"); }
		}

		public bool TaskHintVisible
		{
			// The empty-list hint shows when the list is null or empty and is hidden while that
			// tab is in delete mode.
			get { return !IsTaskDeleteMode && (Tasks == null || Tasks.Count == 0); }
		}

		public bool ProjectHintVisible
		{
			get { return !IsProjectDeleteMode && (Projects == null || Projects.Count == 0); }
		}
	}
}
