/*
 * Edits the name of one task. InitializePage takes a NavigateToEditTaskView payload, keeps its
 * task (or a new TaskDto when it carries none) and its context id, and copies the task name into
 * the editable Description. Save is enabled only for a non-empty Description. Running Save writes
 * Description back into the task, publishes ApplyTaskEvent with the context and task, then
 * requests navigation back. Cancel only requests navigation back and leaves the task unchanged.
 * Initialize creates both commands, and Save needs a prior InitializePage with a matching payload,
 * since Task is otherwise null.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using TellaLin.Common.Wpf.Events;
using TellaLin.Core.Services.ProjectService.Dto;
using TellaLin.Watcher.Events;
using TellaLin.Watcher.NavigationEvents;
using TellaLin.Wpf.Common.UI.Core;
using System.Windows;

namespace TellaLin.Watcher.ViewModels
{
    public class EditTaskViewModel : TpViewModelBase
    {
        public override void Initialize()
        {
            SaveCommand = RegisterCommand(ExecuteSaveCommand, CanExecuteSaveCommand, true);
            CancelCommand = RegisterCommand(ExecuteCancelCommand, CanExecuteCancelCommand, true);
            // Links Description to SaveCommand, whose can-execute check reads Description.
            AddDependentNotification(() => Description, SaveCommand);
        }

        public override void InitializePage(object extraData)
        {
            var @event = extraData as NavigateToEditTaskView;
            // A null payload, or one of another type, leaves every property as it was, including
            // values from an earlier visit.
            if (@event == null)
                return;

            // When the event has no task, a fresh TaskDto is used, so Save publishes a new task
            // object rather than an edited one.
            Task = @event.Task ?? new TaskDto();
            Context = @event.Context;
            Description = Task.TaskName;
        }

        private TaskDto Task { get; set; }
        private Guid Context { get; set; }

        public string Description
        {
            get { return GetPropertyValue(() => Description); }
            set { SetPropertyValue(() => Description, value); }
        }


        public ICommand SaveCommand
        {
            get { return GetPropertyValue(() => SaveCommand); }
            set { SetPropertyValue(() => SaveCommand, value); }
        }

        public void CanExecuteSaveCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // Example: null or "" disables Save, but " " enables it, because only null and empty
            // are rejected.
            eventArgs.CanExecute = !String.IsNullOrEmpty(Description);
        }

        public void ExecuteSaveCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {

            // The task is changed in place, so the object that arrived in the navigation event now
            // carries the new name.
            Task.TaskName = Description;
            EventAggregator.PublishMessage(new ApplyTaskEvent(Context, Task));
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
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
            EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }
    }
}
