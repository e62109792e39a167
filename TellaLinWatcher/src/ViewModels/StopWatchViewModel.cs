/*
 * The stopwatch screen. Navigating to it loads the logging context of the signed-in user (projects, tasks,
 * settings, the active entry and today's entries); the recording commands call the logging service through a
 * Begin/End pair and apply the returned active entry and entries, the edit commands navigate to the edit views,
 * and faults go through NorneRexViewModelBase (licence faults navigate to the licence views). Timers refresh the
 * shown work time and reload the context; a reminder thread brings the window up every RemaindUserAfterMinutes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using PrilaVia.Utils;
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.Controls.CheckedList;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.Enums;
using TellaLin.Watcher.Core;
using TellaLin.Watcher.Events;
using TellaLin.Watcher.NavigationEvents;
using TellaLin.Watcher.Threads;
using TellaLin.Wpf.Common.UI.Entities;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Wpf.Common.UI.NavigationEvents;
using TellaLin.Wpf.Extensions.Converter;
using Timer = System.Timers.Timer;

namespace TellaLin.Watcher.ViewModels
{
    /// <summary>
    /// Bindable values live in the base class through GetPropertyValue and SetPropertyValue.
    /// Several setters take a follow-up step (for projects, tasks, settings and the active entry)
    /// only when SetPropertyValue returns true. Each service command sets IsLoading before its
    /// Begin call, and its callback sets it back to false.
    /// </summary>
    public class StopWatchViewModel : NorneRexViewModelBase,
        IHandleMessage<UpdateEntriesEvent>,
        IHandleMessage<CancelRecordingEvent>,
        IHandleMessage<UpdateLoggingSettingsEvent>,
        IHandleMessage<PermissionsChangedEvent>
    {
        #region Fields

        /// <summary>
        /// It is static, so every instance of this view model shares this one lock. It guards
        /// ActiveTimeEntry together with lastWorktime: WorkTime reads them on the timer thread
        /// while service callbacks write them.
        /// </summary>
        private static readonly object ActiveTimeEntryLock = new object();

        /// <summary>
        /// Raises WorkTime on each interval; also the monitor that keeps a tick from running during an animation.
        /// </summary>
        private readonly Timer updateWorktimer;

        /// <summary>
        /// Reloads the context every ContextTimerConfig, or every ContextErrorTimerConfig after a failed load.
        /// </summary>
        private readonly Timer updateContextTimer;

        /// <summary>
        /// This is the running countdown, or null when the settings ask for none. StartReminder
        /// cancels the old one before it creates another.
        /// </summary>
        private RemainderThread reminder;
        /// <summary>
        /// These are the saved entries last received from the server. UpdateDailyEntries keeps them
        /// when it is called without a list, so a rebuild after a pause or a cancel changes only
        /// the active row.
        /// </summary>
        private IEnumerable<TimeEntryDto> dailyEntries = new List<TimeEntryDto>();
        /// <summary>
        /// This is the work time last shown. WorkTime returns it whenever it does not compute a new
        /// value, and Stop sets it to the committed time that the server returns.
        /// </summary>
        private TimeSpan? lastWorktime;
        /// <summary>
        /// It is used only to render hours as text, so that a tick can tell whether the shown value
        /// of the active row changed.
        /// </summary>
        private readonly DoubleToTimeConverter timeConverter = new DoubleToTimeConverter();

        #endregion

        #region Construction

        public StopWatchViewModel()
        {
            ClientFactory.TechLogService.LogInformation(typeof(StopWatchViewModel), "Create ViewModel: StopWatchViewModel");

            // Enabled starts this timer at once. System.Timers.Timer raises Elapsed on a
            // thread-pool thread, which is why OnUpdateWorkTimer uses the monitor and WorkTime
            // uses the lock.
            updateWorktimer = new Timer(NorneRexKernel.WorkTimerConfig) { Enabled = true };
            updateWorktimer.Elapsed += OnUpdateWorkTimer;

            // This timer stays stopped here. ExecuteUpdateContextCommand starts it after each load
            // and picks its interval from whether the load succeeded.
            updateContextTimer = new Timer(NorneRexKernel.ContextTimerConfig);
            // The tick goes through Dispatch and the same handler as an incoming
            // UpdateEntriesEvent, so it only reloads once Connected lets UpdateContextCommand run.
            updateContextTimer.Elapsed += (sender, e) => Dispatch(() => Handle(new UpdateEntriesEvent()));
        }

        #endregion

        #region IHandleMessage

        /// <summary>
        /// Every reload ends here: navigation, the context timer and a permissions change. Before
        /// InitializePage sets Connected, CanExecute is false and the request is dropped.
        /// </summary>
        public void Handle(UpdateEntriesEvent message)
        {
            if (UpdateContextCommand.CanExecute(null))
            { UpdateContextCommand.Execute(null); }
        }

        /// <summary>
        /// DeleteTimeEntries publishes this event after the active row is deleted. When nothing is
        /// being recorded, CanExecute is false and the event has no effect.
        /// </summary>
        public void Handle(CancelRecordingEvent message)
        {
            if (CancelRecordingCommand.CanExecute(null))
            { CancelRecordingCommand.Execute(null); }
        }

        public void Handle(UpdateLoggingSettingsEvent message)
        {
            // Assigning through the property restarts the reminder if the settings differ. It also
            // refreshes the pause button and the pause command through the links made in
            // Initialize.
            Settings = message.Settings;
        }

        /// <summary>
        /// A licence was added and the permissions were read again: the screen follows them.
        /// </summary>
        public void Handle(PermissionsChangedEvent message)
        {
            // Authentication is read from the service locator on each access, so nothing is stored
            // here. The notification makes CanAddTimeEntry and CanDeleteTimeEntries be read again.
            OnPropertyChanged(() => Authentication);
            // The reload fetches projects and entries again under the new permissions.
            Handle(new UpdateEntriesEvent());
        }

        #endregion

        #region ViewModelBase Impl.

        public override void Initialize()
        {
            base.Initialize();

            // The commands are created before the links below because those links take the command
            // objects as arguments, and these properties are null until they are assigned.
            ConfigurationCommand = RegisterCommand(ExecuteConfigurationCommand, CanExecuteConfigurationCommand, true);
            DisplaySettingsCommand = RegisterCommand(ExecuteDisplaySettingsCommand, CanExecuteDisplaySettingsCommand, true);
            EditProjectsCommand = RegisterCommand(ExecuteEditProjectsCommand, CanExecuteEditProjectsCommand, true);
            RemoveTasksCommand = RegisterCommand(ExecuteRemoveTasksCommand, CanExecuteRemoveTasksCommand, true);
            StartRecordingCommand = RegisterCommand(ExecuteStartRecordingCommand, CanExecuteStartRecordingCommand, true);
            PauseRecordingCommand = RegisterCommand(ExecutePauseRecordingCommand, CanExecutePauseRecordingCommand, true);
            StopRecordingCommand = RegisterCommand(ExecuteStopRecordingCommand, CanExecuteStopRecordingCommand, true);
            CancelRecordingCommand = RegisterCommand(ExecuteCancelRecordingCommand, CanExecuteCancelRecordingCommand, true);
            // UpdateContextCommand is the only command registered with false as the last argument.
            UpdateContextCommand = RegisterCommand(ExecuteUpdateContextCommand, CanExecuteUpdateContextCommand, false);
            EditTimeEntryCommand = RegisterCommand(ExecuteEditTimeEntryCommand, CanExecuteEditTimeEntryCommand, true);
            CancelDeleteCommand = RegisterCommand(ExecuteCancelDeleteCommand, CanExecuteCancelDeleteCommand, true);
            AddNewTimeEntryCommand = RegisterCommand(ExecuteAddNewTimeEntryCommand, CanExecuteAddNewTimeEntryCommand, true);
            DeleteTimeEntriesCommand = RegisterCommand(ExecuteDeleteTimeEntriesCommand, CanExecuteDeleteTimeEntriesCommand, true);

            // Each call links a source property to the properties or commands that depend on it.
            // For example, a new ActiveTimeEntry refreshes WorkTime, IsPaused, ActiveLogging and
            // all four recording commands.
            AddDependentNotification(() => Tasks, () => TaskVisibility);
            AddDependentNotification(() => ActiveTimeEntry, () => WorkTime);
            AddDependentNotification(() => ActiveTimeEntry, () => IsPaused);
            AddDependentNotification(() => ActiveTimeEntry, () => ActiveLogging);
            AddDependentNotification(() => ActiveTimeEntry, () => ActiveTaskVisibility);
            AddDependentNotification(() => ActiveTimeEntry, StopRecordingCommand, CancelRecordingCommand, PauseRecordingCommand);
            AddDependentNotification(() => CurrentProject, StartRecordingCommand);
            AddDependentNotification(() => CurrentTask, StartRecordingCommand);
            AddDependentNotification(() => ActiveTimeEntry, StartRecordingCommand);
            AddDependentNotification(() => ActiveTimeEntry, () => IsPauseButtonVisible);
            AddDependentNotification(() => Settings, () => IsPauseButtonVisible);
            AddDependentNotification(() => Settings, PauseRecordingCommand);
            AddDependentNotification(() => IsDeleteMode, () => IsPauseButtonVisible);
            AddDependentNotification(() => IsDeleteMode, DeleteTimeEntriesCommand);
            AddDependentNotification(() => IsDeleteMode, CancelDeleteCommand);
            AddDependentNotification(() => IsDeleteMode, () => CanAddTimeEntry);
            // While Connected is false, configuration, adding entries and editing projects stay
            // disabled.
            AddDependentNotification(() => Connected, ConfigurationCommand, AddNewTimeEntryCommand, EditProjectsCommand);
            AddDependentNotification(() => Authentication, () => CanAddTimeEntry);
            AddDependentNotification(() => Authentication, () => CanDeleteTimeEntries);
        }

        /// <summary>
        /// Reached once the user is signed in (MainWindowViewModel or the password prompt navigates here): the
        /// context of the signed-in user is loaded.
        /// </summary>
        public override void InitializePage(object extraData)
        {
            // Connected must be set before the reload, because the CanExecute of
            // UpdateContextCommand reads it.
            Connected = true;
            Handle(new UpdateEntriesEvent());
        }

        #endregion

        #region Bindable properties

        public TpAuthentication Authentication
        {
            // It is computed on every read, so it always reflects the authentication the locator
            // currently holds.
            get { return NorneRexServiceLocator.Authentication; }
        }

        public bool Connected
        {
            get { return GetPropertyValue(() => Connected); }
            set { SetPropertyValue(() => Connected, value); }
        }

        public bool IsDeleteMode
        {
            get { return GetPropertyValue(() => IsDeleteMode); }
            set { SetPropertyValue(() => IsDeleteMode, value); }
        }

        public CheckableList<TimeEntry, AuditEntityDto> DailyEntries
        {
            get { return GetPropertyValue(() => DailyEntries); }
            set { SetPropertyValue(() => DailyEntries, value); }
        }

        /// <summary>
        /// Total positive working hours of today's list.
        /// </summary>
        public double DailyWorkTime
        {
            get { return GetPropertyValue(() => DailyWorkTime); }
            set { SetPropertyValue(() => DailyWorkTime, value); }
        }

        public ObservableCollection<ProjectItem> Projects
        {
            get { return GetPropertyValue(() => Projects); }
            set
            {
                // An unchanged list returns early. The context load assigns this list through
                // SetPropertyValue directly, which skips the reselection below so the project can
                // be chosen after the active entry is known.
                if (!SetPropertyValue(() => Projects, value))
                    return;

                UpdateCurrentProject();
            }
        }

        public ObservableCollection<TaskItem> Tasks
        {
            get { return GetPropertyValue(() => Tasks); }
            set
            {
                // When the list changes, UpdateCurrentTask keeps the task whose id is still
                // present, or else takes the first task, or null for an empty list.
                if (!SetPropertyValue(() => Tasks, value))
                    return;

                UpdateCurrentTask();
            }
        }

        public ObservableCollection<TaskItem> CommonTasks
        {
            get { return GetPropertyValue(() => CommonTasks); }
            set { SetPropertyValue(() => CommonTasks, value); }
        }

        /// <summary>
        /// Each new project rebuilds Tasks for that project.
        /// </summary>
        public ProjectItem CurrentProject
        {
            get { return GetPropertyValue(() => CurrentProject); }
            set
            {
                // Assigning the same project again leaves Tasks and CurrentTask untouched.
                if (!SetPropertyValue(() => CurrentProject, value))
                    return;

                UpdateTasks();
            }
        }

        public TaskItem CurrentTask
        {
            get { return GetPropertyValue(() => CurrentTask); }
            set { SetPropertyValue(() => CurrentTask, value); }
        }

        public Visibility TaskVisibility
        {
            // The task box is collapsed both for a null list and for an empty one.
            get { return (Tasks == null || Tasks.Count <= 0) ? Visibility.Collapsed : Visibility.Visible; }
        }

        /// <summary>
        /// The user's logging settings; a new value restarts the reminder.
        /// </summary>
        public LoggingSettingsDto Settings
        {
            get { return GetPropertyValue(() => Settings); }
            set
            {
                // Unchanged settings return early and leave the running reminder counting.
                if (SetPropertyValue(() => Settings, value))
                {
                    StartReminder();
                }
            }
        }

        /// <summary>
        /// The entry being recorded. A new entry selects its project and task; ActiveTimeEntryChangedEvent tells
        /// the main window, which shows the state in its notification icon.
        /// </summary>
        public ActiveTimeEntryDto ActiveTimeEntry
        {
            get { return GetPropertyValue(() => ActiveTimeEntry); }
            set
            {
                // Holding the lock makes the change, the reselection and the published event one
                // step for readers of IsPaused, ActiveTaskVisibility and WorkTime on other
                // threads.
                lock (ActiveTimeEntryLock)
                {
                    if (!SetPropertyValue(() => ActiveTimeEntry, value))
                        return;

                    // A null value, as after a stop or a cancel, keeps the current selection. The
                    // event below is still published, even when Projects is not loaded yet.
                    if (value != null && Projects != null)
                    {
                        // An id missing from the list keeps the previous project. Assigning
                        // CurrentProject may rebuild Tasks, which is why the task is looked up
                        // only afterwards.
                        CurrentProject = Projects.FirstOrDefault(project => project.Id == value.ProjectId) ?? CurrentProject;
                        // Guid.Empty means the entry has no task, so the selection is cleared. A
                        // task id that is not in Tasks keeps the previous task.
                        CurrentTask = (value.TaskId == Guid.Empty)
                            ? null
                            : (Tasks.FirstOrDefault(task => task.Id == value.TaskId) ?? CurrentTask);
                    }

                    // The event is published while the lock is still held, and it is published for
                    // a null value too.
                    EventAggregator.PublishMessage(new ActiveTimeEntryChangedEvent(value));
                }
            }
        }

        public bool ActiveLogging
        {
            // It is true for any set entry, including one that is paused.
            get { return ActiveTimeEntry != null; }
        }

        public bool IsPaused
        {
            get
            {
                lock (ActiveTimeEntryLock)
                {
                    // A break still counts as active logging, so only the logging state tells a
                    // pause apart.
                    return ActiveTimeEntry != null && ActiveTimeEntry.LoggingState == TimeEntryLoggingState.BreakTimeLogging;
                }
            }
        }

        public Visibility ActiveTaskVisibility
        {
            get
            {
                lock (ActiveTimeEntryLock)
                {
                    // The task label shows only when the active entry carries a non-empty task
                    // name.
                    return ActiveTimeEntry != null && !string.IsNullOrEmpty(ActiveTimeEntry.TaskName) ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        public bool IndicateSaveAnimation
        {
            get { return GetPropertyValue(() => IndicateSaveAnimation); }
            set { SetPropertyValue(() => IndicateSaveAnimation, value); }
        }

        public bool IndicateCancelAnimation
        {
            get { return GetPropertyValue(() => IndicateCancelAnimation); }
            set { SetPropertyValue(() => IndicateCancelAnimation, value); }
        }

        /// <summary>
        /// Time since the entry's LogonTime less its BreakTime; while paused, without an entry or during the save
        /// animation the last value.
        /// </summary>
        public TimeSpan? WorkTime
        {
            get
            {
                lock (ActiveTimeEntryLock)
                {
                    // The save animation sets IndicateSaveAnimation, so during those 700 ms the
                    // committed time stored by Stop is shown.
                    if ((ActiveTimeEntry == null) || IsPaused || IndicateSaveAnimation)
                    {
                        return lastWorktime;
                    }

                    // BreakTime is in hours. Example: logged on at 08:00, now 12:30, BreakTime
                    // 0.5: 4:30 minus 0:30 gives 4:00. That value is stored, so a read after a
                    // pause starts still shows 4:00.
                    lastWorktime = (DateTime.Now - ActiveTimeEntry.LogonTime) - TimeSpan.FromHours(ActiveTimeEntry.BreakTime);
                    return lastWorktime;
                }
            }
        }

        public bool IsPauseButtonVisible
        {
            // Simplified break logging hides the pause button, and so does delete mode. Without
            // settings the button stays hidden.
            get { return Settings != null && !Settings.SimplifiedBreakTimeLogging && !IsDeleteMode; }
        }

        public bool CanAddTimeEntry
        {
            // Adding needs the same permission as deleting, and it is turned off while rows are
            // being checked for deletion.
            get { return !IsDeleteMode && CanDeleteTimeEntries; }
        }

        public bool CanDeleteTimeEntries
        {
            // Null permissions, as before they are read, give false.
            get { return Authentication.Permissions != null && Authentication.Permissions.Contains("timeEntries@manage"); }
        }

        #endregion

        #region Updating Context

        public ICommand UpdateContextCommand
        {
            get { return GetPropertyValue(() => UpdateContextCommand); }
            set { SetPropertyValue(() => UpdateContextCommand, value); }
        }

        public void CanExecuteUpdateContextCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = Connected;
        }

        public void ExecuteUpdateContextCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            IsLoading = true;
            NorneRexServiceLocator.TpLoggingService(service =>
            {
                service.BeginGetLoggingContext(Authentication, async =>
                {
                    TpFault fault = null;
                    LoggingContextDto context = null;
                    // The End call runs inside SecuredWebCall, and the fault comes back as an out
                    // value. EvaluateFault turns the success flag and the fault into whether the
                    // context may be used.
                    var success = SecuredWebCall(service, () => context = service.EndGetLoggingContext(out fault, async));
                    var loaded = EvaluateFault(success, fault, UpdateContextCommand, Authentication);
                    // Example: after a failed load the next attempt waits ContextErrorTimerConfig;
                    // after a successful one it waits ContextTimerConfig.
                    updateContextTimer.Interval = loaded ? NorneRexKernel.ContextTimerConfig : NorneRexKernel.ContextErrorTimerConfig;
                    // The timer is started after every load, successful or not, so the next reload
                    // is always scheduled.
                    updateContextTimer.Start();
                    if (loaded)
                    {
                        Dispatch(() =>
                        {
                            try
                            {
                                // CommonTasks is set first because UpdateTasks, further down,
                                // merges it into Tasks.
                                CommonTasks = context.CommonTasks.Select(task => task.ToTaskItem()).ToObservableCollection();
                                // The Projects setter is bypassed so that it does not pick a
                                // project before the active entry and the proposed ids are known.
                                SetPropertyValue(() => Projects, context.ActiveProjects.Select(project => project.ToProjectItem()).ToObservableCollection());

                                // The active entry is applied before the list is rebuilt, because
                                // UpdateDailyEntries puts it in the first row. Its setter also
                                // selects its project and task in the new lists.
                                ActiveTimeEntry = context.ActiveTimeEntry;
                                Settings = context.Settings;
                                UpdateDailyEntries(context.TodayEntries);

                                // Example: with no active entry and a proposed project id, that
                                // project is selected. If the id is not in the list,
                                // CurrentProject becomes null.
                                var noActiveEntry = ActiveTimeEntry == null;
                                if (noActiveEntry && context.ProposedProjectId != null)
                                {
                                    CurrentProject = Projects.FirstOrDefault(p => p.Id == context.ProposedProjectId);
                                }
                                else
                                {
                                    // Otherwise the project that was selected stays if it is still
                                    // listed; else the first project is taken.
                                    UpdateCurrentProject();
                                }

                                // This call is explicit because the CurrentProject setter rebuilds
                                // Tasks only when the project changed, while CommonTasks may have
                                // changed anyway.
                                UpdateTasks();

                                if (noActiveEntry && context.ProposedTaskId != null)
                                {
                                    // A proposed task id that is not in Tasks clears the task
                                    // selection.
                                    CurrentTask = Tasks.FirstOrDefault(p => p.Id == context.ProposedTaskId);
                                }
                                else
                                {
                                    UpdateCurrentTask();
                                }
                            }
                            finally
                            {
                                // In the finally block, IsLoading is cleared even when applying
                                // the context throws.
                                IsLoading = false;
                            }
                        });
                    }
                    else
                    {
                        // A failed load leaves the shown data as it was. CommonTasks is made
                        // non-null because the edit views receive it.
                        IsLoading = false;
                        CommonTasks = CommonTasks ?? new ObservableCollection<TaskItem>();
                    }
                }, null);
            });
        }

        #endregion

        #region Recording

        public ICommand StartRecordingCommand
        {
            get { return GetPropertyValue(() => StartRecordingCommand); }
            set { SetPropertyValue(() => StartRecordingCommand, value); }
        }

        /// <summary>
        /// Needs a project; allowed when nothing is recorded, while paused, or when another project or task is chosen.
        /// </summary>
        public void CanExecuteStartRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            lock (ActiveTimeEntryLock)
            {
                // Example: recording project A without a task, and the user picks project A with
                // task T. The project matches, but CurrentTask.Id differs from Guid.Empty, so
                // starting is allowed. The same project and task with no pause give false.
                eventArgs.CanExecute = (CurrentProject != null) &&
                    ((ActiveTimeEntry == null) || IsPaused ||
                     (CurrentProject.Id != ActiveTimeEntry.ProjectId) ||
                     ((CurrentTask == null) && (ActiveTimeEntry.TaskId != Guid.Empty)) ||
                     ((CurrentTask != null) && (CurrentTask.Id != ActiveTimeEntry.TaskId)));
            }
        }

        public void ExecuteStartRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Each recording command stops the reminder before it calls the server.
            EventAggregator.PublishMessage(new StopReminderEvent());

            IsLoading = true;
            NorneRexServiceLocator.TpLoggingService(service =>
            {
                // Guid.Empty stands for no task, the same value CanExecute compares against.
                service.BeginStartWorkTimeLogging(Authentication, CurrentProject.Id,
                    CurrentTask != null ? CurrentTask.Id : Guid.Empty, string.Empty, async =>
                    {
                        TpFault fault = null;
                        TimeEntryDto[] todayEntries = null;
                        ActiveTimeEntryDto timeEntry = null;
                        var success = SecuredWebCall(service,
                            () => timeEntry = service.EndStartWorkTimeLogging(out fault, out todayEntries, async));
                        // On success, the returned active entry and today's entries replace the
                        // shown ones. On failure, nothing here changes.
                        if (EvaluateFault(success, fault, StartRecordingCommand, Authentication))
                        {
                            ActiveTimeEntry = timeEntry;
                            UpdateDailyEntries(todayEntries);
                        }
                        IsLoading = false;
                    }, null);
            });
        }

        public ICommand PauseRecordingCommand
        {
            get { return GetPropertyValue(() => PauseRecordingCommand); }
            set { SetPropertyValue(() => PauseRecordingCommand, value); }
        }

        public void CanExecutePauseRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // Pausing needs an entry that is not already paused and settings without simplified
            // break logging.
            eventArgs.CanExecute = ActiveLogging && !IsPaused && Settings != null && !Settings.SimplifiedBreakTimeLogging;
        }

        public void ExecutePauseRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new StopReminderEvent());

            IsLoading = true;
            NorneRexServiceLocator.TpLoggingService(service =>
            {
                service.BeginStartBreakTimeLogging(Authentication, async =>
                {
                    TpFault fault = null;
                    ActiveTimeEntryDto timeEntry = null;
                    var success = SecuredWebCall(service, () => timeEntry = service.EndStartBreakTimeLogging(out fault, async));
                    if (EvaluateFault(success, fault, PauseRecordingCommand, Authentication))
                    {
                        ActiveTimeEntry = timeEntry;
                        // A pause returns no list, so the stored entries are reused and only the
                        // active row is rebuilt.
                        UpdateDailyEntries();
                    }
                    IsLoading = false;
                }, null);
            });
        }

        public ICommand StopRecordingCommand
        {
            get { return GetPropertyValue(() => StopRecordingCommand); }
            set { SetPropertyValue(() => StopRecordingCommand, value); }
        }

        public void CanExecuteStopRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = ActiveLogging;
        }

        /// <summary>
        /// Ends the recording; the server returns the committed work time, the next active entry and today's entries.
        /// </summary>
        public void ExecuteStopRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new StopReminderEvent());

            IsLoading = true;
            NorneRexServiceLocator.TpLoggingService(service =>
            {
                service.BeginEndLogging(Authentication, async =>
                {
                    TimeSpan? committedWorkTime = null;
                    TpFault fault = null;
                    TimeEntryDto[] todayEntries = null;
                    ActiveTimeEntryDto timeEntry = null;
                    var success = SecuredWebCall(service,
                        () => timeEntry = service.EndEndLogging(out fault, out committedWorkTime, out todayEntries, async));
                    if (EvaluateFault(success, fault, StopRecordingCommand, Authentication))
                    {
                        // lastWorktime is set before ActiveTimeEntry under the same lock. WorkTime
                        // cannot read the entry returned by the server before the committed time
                        // is stored.
                        lock (ActiveTimeEntryLock)
                        {
                            lastWorktime = committedWorkTime;
                            ActiveTimeEntry = timeEntry;
                        }
                        // For 700 ms the save flag makes WorkTime return the committed time, and
                        // the held monitor skips the timer ticks.
                        StartAnimation(() => IndicateSaveAnimation = true, () => IndicateSaveAnimation = false, 700);
                        UpdateDailyEntries(todayEntries);
                    }
                    IsLoading = false;
                }, null);
            });
        }

        public ICommand CancelRecordingCommand
        {
            get { return GetPropertyValue(() => CancelRecordingCommand); }
            set { SetPropertyValue(() => CancelRecordingCommand, value); }
        }

        public void CanExecuteCancelRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = ActiveLogging;
        }

        /// <summary>
        /// Discards the recording; the active entry is the first row, which goes.
        /// </summary>
        public void ExecuteCancelRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new StopReminderEvent());

            IsLoading = true;
            NorneRexServiceLocator.TpLoggingService(service =>
            {
                service.BeginCancelLogging(Authentication, async =>
                {
                    TpFault fault = null;
                    // EndCancelLogging returns only the fault; there is no entry or list to apply.
                    var success = SecuredWebCall(service, () => fault = service.EndCancelLogging(async));
                    if (EvaluateFault(success, fault, CancelRecordingCommand, Authentication))
                    {
                        // The animation runs first, for 900 ms, while the entry is still set. Then
                        // the entry and the shown time are cleared, and the list is rebuilt from
                        // the stored entries without an active row.
                        StartAnimation(() => IndicateCancelAnimation = true, () => IndicateCancelAnimation = false, 900);
                        ActiveTimeEntry = null;
                        lastWorktime = null;
                        UpdateDailyEntries();
                    }
                    IsLoading = false;
                }, null);
            });
        }

        /// <summary>
        /// Holds the work-timer monitor while the animation flag is up, so the shown time stands still.
        /// </summary>
        private void StartAnimation(Action start, Action end, int milliseconds)
        {
            try
            {
                // Enter waits for a running tick to finish. Ticks that arrive while the monitor is
                // held get false from TryEnter and are skipped.
                Monitor.Enter(updateWorktimer);
                OnPropertyChanged(() => WorkTime);
                start();
                // Sleep blocks the calling thread for the whole animation.
                Thread.Sleep(milliseconds);
            }
            finally
            {
                // These run in finally, so the flag is lowered and the monitor released even if
                // start or the notification throws.
                end();
                Monitor.Exit(updateWorktimer);
            }
        }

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
            // the current task goes first, otherwise the binding breaks
            CurrentTask = null;
        }

        #endregion

        #region Entries

        public ICommand EditTimeEntryCommand
        {
            get { return GetPropertyValue(() => EditTimeEntryCommand); }
            set { SetPropertyValue(() => EditTimeEntryCommand, value); }
        }

        public void CanExecuteEditTimeEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // The sender is the clicked row; CanExecute is false without one.
            eventArgs.CanExecute = sender != null;
        }

        /// <summary>
        /// The active row opens the active-entry editor; a saved row of one entry opens the entry editor.
        /// </summary>
        public void ExecuteEditTimeEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            var item = sender as TimeEntry;
            if (item == null)
                return;

            if (item.Entity is ActiveTimeEntryDto)
            {
                EventAggregator.PublishMessage(new NavigateToEditActiveTimeEntryView((ActiveTimeEntryDto)item.Entity, Projects, CommonTasks, Authentication));
            }

            // A row that groups several saved entries opens no editor, because the editor takes a
            // single entry.
            if ((item.Entity is TimeEntryDto) && (item.AggregatedEntries.Count == 1))
            {
                EventAggregator.PublishMessage(new NavigateToEditTimeEntryView(item.AggregatedEntries.First(), Projects, CommonTasks, Authentication));
            }
        }

        public ICommand AddNewTimeEntryCommand
        {
            get { return GetPropertyValue(() => AddNewTimeEntryCommand); }
            set { SetPropertyValue(() => AddNewTimeEntryCommand, value); }
        }

        public void CanExecuteAddNewTimeEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = Connected;
        }

        /// <summary>
        /// Asks the server for a blank entry of today and opens the entry editor with it.
        /// </summary>
        public void ExecuteAddNewTimeEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            IsLoading = true;
            NorneRexServiceLocator.TpLoggingService(service =>
            {
                service.BeginCreateNewTimeEntry(Authentication, DateTime.Today, async =>
                {
                    TpFault fault = null;
                    TimeEntryDto timeEntry = null;
                    var success = SecuredWebCall(service, () => timeEntry = service.EndCreateNewTimeEntry(out fault, async));
                    if (EvaluateFault(success, fault, AddNewTimeEntryCommand, Authentication) && timeEntry != null)
                    {
                        EventAggregator.PublishMessage(new NavigateToEditTimeEntryView(timeEntry, Projects, CommonTasks, Authentication));
                    }
                    IsLoading = false;
                }, null);
            });
        }

        public ICommand DeleteTimeEntriesCommand
        {
            get { return GetPropertyValue(() => DeleteTimeEntriesCommand); }
            set { SetPropertyValue(() => DeleteTimeEntriesCommand, value); }
        }

        public void CanExecuteDeleteTimeEntriesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsDeleteMode;
        }

        /// <summary>
        /// Deletes the checked rows; when the active row was among them, the recording is cancelled too.
        /// </summary>
        public void ExecuteDeleteTimeEntriesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            var toDelete = DailyEntries.Where(entry => entry.IsChecked).ToList();
            // With nothing checked, no service call is made.
            if (toDelete.Count == 0)
            {
                return;
            }

            // This is computed before the call, because the rows are replaced afterwards.
            var containsActiveEntry = toDelete.Any(entry => entry.Entity is ActiveTimeEntryDto);

            IsLoading = true;
            NorneRexServiceLocator.TpTimeEntryService(service =>
            {
                service.BeginDeleteTimeEntries(Authentication, toDelete.Select(entry => entry.Id).ToArray(), async =>
                {
                    TpFault fault = null;
                    var success = SecuredWebCall(service, () => fault = service.EndDeleteTimeEntries(async));
                    // Unlike the other commands, IsLoading is cleared before the fault is
                    // evaluated.
                    IsLoading = false;
                    if (EvaluateFault(success, fault, DeleteTimeEntriesCommand, Authentication))
                    {
                        // The aggregated entries of the rows that were not deleted become the new
                        // stored list, so the list shrinks without a reload from the server.
                        UpdateDailyEntries(DailyEntries.Except(toDelete).SelectMany(dto => dto.AggregatedEntries));
                        IsDeleteMode = false;
                        if (containsActiveEntry)
                        {
                            // The cancel is requested through an event. A handler of
                            // CancelRecordingEvent, such as Handle above, runs
                            // CancelRecordingCommand only while an entry is recorded.
                            Dispatch(() => EventAggregator.PublishMessage(new CancelRecordingEvent()));
                        }
                    }
                }, null);
            });
        }

        public ICommand CancelDeleteCommand
        {
            get { return GetPropertyValue(() => CancelDeleteCommand); }
            set { SetPropertyValue(() => CancelDeleteCommand, value); }
        }

        public void CanExecuteCancelDeleteCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsDeleteMode;
        }

        public void ExecuteCancelDeleteCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // This only unchecks the rows.
            foreach (var entry in DailyEntries.Where(de => de.IsChecked))
            {
                entry.IsChecked = false;
            }
        }

        #endregion

        #region Navigation

        public ICommand ConfigurationCommand
        {
            get { return GetPropertyValue(() => ConfigurationCommand); }
            set { SetPropertyValue(() => ConfigurationCommand, value); }
        }

        public void CanExecuteConfigurationCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            // Settings must be loaded, because they are passed to the configuration view.
            eventArgs.CanExecute = Connected && Settings != null;
        }

        public void ExecuteConfigurationCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new NavigateToLoggingConfigurationView(Settings, Authentication));
        }

        public ICommand DisplaySettingsCommand
        {
            get { return GetPropertyValue(() => DisplaySettingsCommand); }
            set { SetPropertyValue(() => DisplaySettingsCommand, value); }
        }

        public void CanExecuteDisplaySettingsCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteDisplaySettingsCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new NavigateToDisplaySettingsView());
        }

        public ICommand EditProjectsCommand
        {
            get { return GetPropertyValue(() => EditProjectsCommand); }
            set { SetPropertyValue(() => EditProjectsCommand, value); }
        }

        public void CanExecuteEditProjectsCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = Connected;
        }

        public void ExecuteEditProjectsCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new NavigateToEditProjectsView());
        }

        #endregion

        #region Helper

        /// <summary>
        /// Restarts the reminder: every RemaindUserAfterMinutes (0: never) the main window is brought up, which
        /// starts the reminder animation; a recording command stops it.
        /// </summary>
        private void StartReminder()
        {
            if (reminder != null)
            {
                // The old countdown is cancelled first, so that changed settings never leave two
                // reminders running.
                reminder.Cancel();
                reminder = null;
            }

            if (Settings != null && Settings.RemaindUserAfterMinutes > 0)
            {
                // The callback runs on the reminder thread, so publishing goes through Dispatch.
                reminder = new RemainderThread(TimeSpan.FromMinutes(Settings.RemaindUserAfterMinutes),
                    () => Dispatch(() => EventAggregator.PublishMessage(new ShowMainWindowEvent())), null);
                // the thread must not keep the program alive once its window is closed
                reminder.ThreadHandle.IsBackground = true;
            }
        }

        private void OnUpdateWorkTimer(object sender, ElapsedEventArgs e)
        {
            // If the monitor is already held, by a running tick or by StartAnimation, this tick is
            // skipped rather than queued.
            if (!Monitor.TryEnter(updateWorktimer))
            {
                return;
            }

            try
            {
                OnPropertyChanged(() => WorkTime);

                if (ActiveTimeEntry != null && DailyEntries != null)
                {
                    // When an entry is recorded, UpdateDailyEntries puts its row first; the type
                    // check confirms that the row really is the active one.
                    var todayActiveEntry = DailyEntries.FirstOrDefault();
                    if (todayActiveEntry != null && todayActiveEntry.Entity is ActiveTimeEntryDto)
                    {
                        // Example: 4.0 hours before and 4.001 after may render as the same text.
                        // In that case no collection notification is raised.
                        var before = timeConverter.Convert(todayActiveEntry.WorkingTime, typeof(string), null, Thread.CurrentThread.CurrentUICulture);
                        // A null WorkTime writes 0 hours.
                        todayActiveEntry.WorkingTime = (WorkTime.HasValue) ? WorkTime.Value.TotalHours : 0;
                        var after = timeConverter.Convert(todayActiveEntry.WorkingTime, typeof(string), null, Thread.CurrentThread.CurrentUICulture);
                        if (!Equals(before, after))
                        {
                            // The list is notified only when the rendered text changed, which
                            // keeps the view from redrawing on every tick.
                            DailyEntries.NotifyCollectionChanged();
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(updateWorktimer);
            }
        }

        /// <summary>
        /// Rebuilds today's list: the active entry first, then the saved entries, newest first.
        /// </summary>
        private void UpdateDailyEntries(IEnumerable<TimeEntryDto> todayEntries = null)
        {
            Dispatch(() =>
            {
                // A null argument keeps the stored list; a given list replaces it.
                dailyEntries = todayEntries ?? dailyEntries;

                var entryList = new CheckableList<TimeEntry, AuditEntityDto>();
                if (ActiveTimeEntry != null)
                {
                    entryList.Add(new TimeEntry(ActiveTimeEntry));
                }

                // Saved entries are sorted by LogoffTime, latest first.
                foreach (var dto in dailyEntries.OrderByDescending(t => t.LogoffTime))
                {
                    entryList.Add(new TimeEntry(dto));
                }

                if (entryList.Count > 0)
                {
                    // Only the top row shows its logon title.
                    entryList.First().LogonTitleVisibility = Visibility.Visible;
                }

                DailyEntries = entryList;
                // Each new list gets its own handler. IsDeleteMode follows whether the checkboxes
                // are shown.
                DailyEntries.CheckVisibilityChanged += visibility => IsDeleteMode = visibility == Visibility.Visible;
                // Rows with a working time that is zero or negative are left out. Example: 2.5,
                // 1.0 and -0.25 hours give 3.5.
                DailyWorkTime = entryList.Where(entry => entry.WorkingTime > 0).Sum(entry => entry.WorkingTime);
            });
        }

        private void UpdateCurrentProject()
        {
            // Example: the selected project has id X, and the new list contains X as a new object;
            // that object is selected. Without X the first project is taken, or null for an empty
            // list.
            CurrentProject = (Projects == null)
                ? null
                : (CurrentProject != null ? Projects.FirstOrDefault(project => project.Id == CurrentProject.Id) : null) ?? Projects.FirstOrDefault();
        }

        private void UpdateCurrentTask()
        {
            // This works like UpdateCurrentProject, but for tasks.
            CurrentTask = (Tasks == null)
                ? null
                : (CurrentTask != null ? Tasks.FirstOrDefault(task => task.Id == CurrentTask.Id) : null) ?? Tasks.FirstOrDefault();
        }

        /// <summary>
        /// The common tasks, then the current project's tasks that are not deleted.
        /// </summary>
        private void UpdateTasks()
        {
            // CommonTasks is copied, so that adding the project's tasks never changes CommonTasks
            // itself.
            var tasks = CommonTasks != null ? CommonTasks.ToObservableCollection() : new ObservableCollection<TaskItem>();
            if ((CurrentProject != null) && (CurrentProject.Tasks != null))
            {
                // Tasks marked as deleted are not offered.
                tasks = tasks.Concat(CurrentProject.Tasks.Where(task => !task.IsDeleted)).ToObservableCollection();
            }

            // Going through the setter runs UpdateCurrentTask when the list changed.
            Tasks = tasks;

            // A task that is no longer offered is replaced by the first one, or by null when the
            // list is empty.
            if ((CurrentTask != null) && !Tasks.Contains(CurrentTask))
            {
                CurrentTask = Tasks.FirstOrDefault();
            }
        }

        #endregion
    }
}
