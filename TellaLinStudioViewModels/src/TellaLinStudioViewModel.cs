/*
 * Drives a shared sign-in and work-time recording screen. InitializePage supplies the profiles and
 * studio settings. Picking a profile builds a fresh authentication and validates it; on success
 * the view model connects and publishes UpdateEntriesEvent, which this class handles by running
 * UpdateContextCommand to load projects, tasks, settings, the active entry and today's entries.
 * The recording and entry commands each call a service through a Begin/End pair, then apply the
 * returned active entry and rebuild the entry list through UpdateDailyEntries. Two timers run
 * alongside: one refreshes the live work time, and the other counts CloseCountdown down once per
 * second while connected and clears the profile when it reaches zero. ActiveTimeEntryLock and the
 * monitor on updateWorktimer coordinate the timer threads with the service callbacks.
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
using TellaLin.Common.Wpf.Commands;
using static TellaLin.Common.Wpf.Controller.Kernel;
using TellaLin.Common.Wpf.Controls.CheckedList;
using TellaLin.Common.Wpf.EventAggregation;
using TellaLin.Common.Wpf.Events;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.Core.Dto;
using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TellaLin.Dao.Enums;
using TellaLin.Studio.Core;
using TellaLin.Studio.NavigationEvents;
using TellaLin.UIDataModel.Settings;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Common.UI.Entities;
using TellaLin.Wpf.Common.UI.Events;
using TellaLin.Wpf.Common.UI.Mappings;
using TellaLin.Wpf.Common.UI.NavigationEvents;
using TellaLin.Wpf.Common.UI.TimeEntryLoggingService;
using TellaLin.Wpf.Common.UI.TimeEntryService;
using TellaLin.Wpf.Extensions.Converter;
using Timer = System.Timers.Timer;
using TimeEntryLoggingState = TellaLin.Dao.Enums.TimeEntryLoggingState;

namespace TellaLin.Studio.ViewModels
{
    /// <summary>
    /// View model that both handles aggregated events (entry refresh, cancel request, settings
    /// update, application closing) and exposes the commands and bindable state of the recording
    /// screen; several of its handlers simply re-run its own commands, so event-driven and
    /// user-driven actions share one path.
    /// </summary>
    public class TellaLinStudioViewModel :
        TpViewModelBase,
        IHandleMessage<UpdateEntriesEvent>,
        IHandleMessage<CancelRecordingEvent>,
        IHandleMessage<UpdateLoggingSettingsEvent>,
        IHandleMessage<ApplicationIsClosingEvent>
    {
        //---------------------------------------------------------
        #region Fields
        //---------------------------------------------------------

        private static readonly object ActiveTimeEntryLock = new object();

        /// <summary>
        /// Raises WorkTime refreshes on each interval; the instance also serves as the monitor that
        /// OnUpdateWorkTimer, StartSaveAnimation and StartCancelAnimation use to keep the tick from
        /// running during an animation.
        /// </summary>
        private readonly Timer updateWorktimer;
        /// <summary>
        /// Ticks once per second to drive CloseCountdown; it runs for the whole life of the view
        /// model, and OnCloseCountdownTimer ignores ticks while not connected.
        /// </summary>
        private readonly Timer closeCountdownTimer;

        /// <summary>
        /// Last raw list of today's saved entries as received from the server; UpdateDailyEntries
        /// reuses it when called without an argument, as after a pause.
        /// </summary>
        private IEnumerable<TimeEntryDto> dailyEntries;
        /// <summary>
        /// Cached work time that WorkTime returns when there is no active entry, while paused, or
        /// during the save animation; it holds the committed time after a stop and is cleared on
        /// sign-in, sign-out and cancel.
        /// </summary>
        private TimeSpan? lastWorktime;

        /// <summary>
        /// Formats a work time in hours to text; OnUpdateWorkTimer compares the formatted text
        /// before and after an update rather than the raw doubles.
        /// </summary>
        private readonly DoubleToTimeConverter timeConverter = new DoubleToTimeConverter();

        //---------------------------------------------------------
        #endregion



        //---------------------------------------------------------
        #region Construction and Destruction
        //---------------------------------------------------------

        public TellaLinStudioViewModel()
        {
            // Writes a creation entry to the technical log through the client factory.
            ClientFactory.TechLogService.LogInformation(typeof (TellaLinStudioViewModel),
                "Create ViewModel: TellaLinStudioViewModel");

            // The interval comes from TpStudioKernel.WorkTimerConfig in milliseconds, and Enabled
            // = true starts it at once; because no SynchronizingObject is set, Elapsed is raised
            // on thread-pool threads, not on the UI thread.
            updateWorktimer = new Timer(TpStudioKernel.WorkTimerConfig)
            {
                Enabled = true
            };
            updateWorktimer.Elapsed += OnUpdateWorkTimer;

            // One-second interval, so each tick lowers CloseCountdown by exactly one.
            closeCountdownTimer = new Timer(TimeSpan.FromSeconds(1).TotalMilliseconds);
            closeCountdownTimer.Elapsed += OnCloseCountdownTimer;
            closeCountdownTimer.Start();
        }

        //---------------------------------------------------------
        #endregion



        //---------------------------------------------------------
        #region IHandleMessage
        //---------------------------------------------------------

        public void Handle(UpdateEntriesEvent message)
        {
            // Reloads the context only while UpdateContextCommand allows it, which is only while
            // Connected; an event arriving while signed out is dropped.
            if (UpdateContextCommand.CanExecute(null))
            { UpdateContextCommand.Execute(null); }
        }

        /// <summary>
        /// Published, among others, by ExecuteDeleteTimeEntriesCommand when the active row was
        /// deleted; it cancels only while a recording is active.
        /// </summary>
        public void Handle(CancelRecordingEvent message)
        {
            if (CancelRecordingCommand.CanExecute(null))
            { CancelRecordingCommand.Execute(null); }
        }

        /// <summary>
        /// Replaces the logging settings sent from elsewhere; the dependent notifications refresh
        /// IsPauseButtonVisible and the pause command.
        /// </summary>
        public void Handle(UpdateLoggingSettingsEvent message)
        {
            Settings = message.Settings;
        }

        //---------------------------------------------------------
        #endregion



        //---------------------------------------------------------
        #region ViewModelBase Impl.
        //---------------------------------------------------------

        public override void Initialize()
        {
            // Commands are registered first because several AddDependentNotification calls below
            // pass the command instances themselves; registering them afterwards would hand those
            // calls null.
            ConfigurationCommand = RegisterCommand(ExecuteConfigurationCommand, CanExecuteConfigurationCommand, useCommandManager: true);
            RemoveTasksCommand = RegisterCommand(ExecuteRemoveTasksCommand, CanExecuteRemoveTasksCommand, useCommandManager: true);
            StartRecordingCommand = RegisterCommand(ExecuteStartRecordingCommand, CanExecuteStartRecordingCommand, useCommandManager: true);
            PauseRecordingCommand = RegisterCommand(ExecutePauseRecordingCommand, CanExecutePauseRecordingCommand, useCommandManager: true);
            StopRecordingCommand = RegisterCommand(ExecuteStopRecordingCommand, CanExecuteStopRecordingCommand, useCommandManager: true);
            CancelRecordingCommand = RegisterCommand(ExecuteCancelRecordingCommand, CanExecuteCancelRecordingCommand, useCommandManager: true);
            // Its availability follows Connected through the dependent notification further below.
            UpdateContextCommand = RegisterCommand(ExecuteUpdateContextCommand, CanExecuteUpdateContextCommand, useCommandManager: false);
            EditTimeEntryCommand = RegisterCommand(ExecuteEditTimeEntryCommand, CanExecuteEditTimeEntryCommand, useCommandManager: true);
            CancelDeleteCommand = RegisterCommand(ExecuteCancelDeleteCommand, CanExecuteCancelDeleteCommand, useCommandManager: true);
            AddNewTimeEntryCommand = RegisterCommand(ExecuteAddNewTimeEntryCommand, CanExecuteAddNewTimeEntryCommand, useCommandManager: true);
            DeleteTimeEntriesCommand = RegisterCommand(ExecuteDeleteTimeEntriesCommand, CanExecuteDeleteTimeEntriesCommand, useCommandManager: true);
            ResetProfileCommand = RegisterCommand(ExecuteResetProfileCommand, CanExecuteResetProfileCommand, useCommandManager: true);

            // WorkTime, IsPaused, ActiveLogging, TaskVisibility, ActiveTaskVisibility,
            // IsPauseButtonVisible, CanAddTimeEntry and CanDeleteTimeEntries have no stored value
            // and are computed from other properties, so each is tied here to the stored
            // properties its getter reads, and each command to the properties its CanExecute
            // reads.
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
            AddDependentNotification(() => IsPauseButtonVisible, () => PauseRecordingCommand);
            AddDependentNotification(() => IsDeleteMode, () => IsPauseButtonVisible);
            AddDependentNotification(() => IsDeleteMode, DeleteTimeEntriesCommand);
            AddDependentNotification(() => IsDeleteMode, CancelDeleteCommand);
            AddDependentNotification(() => IsDeleteMode, () => CanAddTimeEntry);
            AddDependentNotification(() => Connected, ConfigurationCommand, AddNewTimeEntryCommand, UpdateContextCommand);
            AddDependentNotification(() => CurrentProfile, ResetProfileCommand);
            AddDependentNotification(() => Authentication, () => CanAddTimeEntry);
            AddDependentNotification(() => Authentication, () => CanDeleteTimeEntries);
        }


        /// <summary>
        /// Only a NavigateToTellaLinStudioView payload is accepted; any other value leaves the page
        /// untouched, including StudioSettings, which ResetCountDown and the closing handler later
        /// read.
        /// </summary>
        public override void InitializePage(object extraData)
        {
            var navigation = extraData as NavigateToTellaLinStudioView;
            if (navigation == null)
            { return; }

            EnabledProfiles = navigation.EnabledProfiles.ToObservableCollection();
            StudioSettings = navigation.StudioSettings;

            // Title texts are copied once from the studio settings; later changes to
            // StudioSettings do not update them.
            RecordingTitle = StudioSettings.TitleText;
            RecordingSubTitle = StudioSettings.SubTitleText;
        }

        //---------------------------------------------------------
        #endregion



        //---------------------------------------------------------
        #region Bindable properties
        //---------------------------------------------------------

        public int CloseCountdown
        {
            // Seconds left before the idle sign-out; set by ResetCountDown and lowered by
            // OnCloseCountdownTimer.
            get { return GetPropertyValue(() => CloseCountdown); }
            set { SetPropertyValue(() => CloseCountdown, value); }
        }

        /// <summary>
        /// Credentials and granted permissions of the selected profile; replaced with a new
        /// instance on every profile change.
        /// </summary>
        public TpAuthentication Authentication
        {
            get { return GetPropertyValue(() => Authentication); }
            set { SetPropertyValue(() => Authentication, value); }
        }

        public string RecordingTitle
        {
            get { return GetPropertyValue(() => RecordingTitle); }
            set { SetPropertyValue(() => RecordingTitle, value); }
        }

        public string RecordingSubTitle
        {
            get { return GetPropertyValue(() => RecordingSubTitle); }
            set { SetPropertyValue(() => RecordingSubTitle, value); }
        }

        /// <summary>
        /// Studio-wide configuration supplied by InitializePage, holding the titles, closing
        /// countdown and closing password.
        /// </summary>
        public IRegTpStudioSettings StudioSettings
        {
            get { return GetPropertyValue(() => StudioSettings); }
            set { SetPropertyValue(() => StudioSettings, value); }
        }

        /// <summary>
        /// Profiles offered on the sign-in screen, copied from the navigation payload.
        /// </summary>
        public ObservableCollection<UserProfileDto> EnabledProfiles
        {
            get { return GetPropertyValue(() => EnabledProfiles); }
            set { SetPropertyValue(() => EnabledProfiles, value); }
        }

        /// <summary>
        /// Selecting a profile signs that user in; setting it to null signs out and clears all
        /// per-user state.
        /// </summary>
        public UserProfileDto CurrentProfile
        {
            get { return GetPropertyValue(() => CurrentProfile); }
            set
            {
                // Runs the sign-in or sign-out logic only when SetPropertyValue returns true, so
                // picking the already selected profile again does nothing.
                if (SetPropertyValue(() => CurrentProfile, value))
                {
                    // A fresh authentication object on each change keeps the previous user's
                    // permissions from carrying over to the next one.
                    Authentication = TpStudioServiceLocator.CreateNewAuthentication;
                    if (CurrentProfile != null)
                    {
                        Authentication.TpUser = CurrentProfile.LogonName;

                        // Only the logon name is set at this point; the validation below decides
                        // whether a password prompt follows.
                        EvaluatePasswordProtection();
                    }
                    else
                    {
                        // Sign-out path, used by the idle countdown, ResetProfileCommand and a
                        // refused password; it resets the recording, selection, error and
                        // delete-mode state.
                        Connected = false;

                        ActiveTimeEntry = null;
                        CurrentProject = null;
                        CurrentTask = null;

                        Error = string.Empty;

                        IsDeleteMode = false;
                        lastWorktime = null;
                        // Passing an empty list also replaces the cached dailyEntries, so a later
                        // argument-less UpdateDailyEntries cannot show the former user's entries.
                        UpdateDailyEntries(new List<TimeEntryDto>());
                    }
                }
            }
        }

        /// <summary>
        /// Validates the current authentication with the authentication service on a callback. A
        /// plain success stores the permissions and connects. A TpAuthenticationFault whose failure
        /// is LicenseLastWarning is treated as no fault, and instead the user is asked for a
        /// password through EnterPasswordEvent; the answer either connects or clears the profile.
        /// Any other fault goes to EvaluateFault, whose retry command re-runs this method.
        /// </summary>
        private void EvaluatePasswordProtection()
        {
            IsLoading = true;

            TpStudioServiceLocator.TpAuthenticationService(service =>
            {
                service.BeginValidateAuthentication(Authentication, async =>
                {
                    TpFault fault = null;

                    string[] permissions = null;
                    // SecuredWebCall wraps the End call and reports whether it completed; the
                    // service fault arrives separately through the out parameter.
                    var valid = SecuredWebCall(service, () => permissions = service.EndValidateAuthentication(out fault, async));
                    var validationWarning = fault as TpAuthenticationFault;
                    var isOnlyLicenseLastWarning = (validationWarning != null) && (validationWarning.Failure == AuthenticationFailure.LicenseLastWarning);

                    if (isOnlyLicenseLastWarning)
                    {
                        // Clearing the fault lets EvaluateFault treat this case as success so that
                        // the password branch below is reached.
                        fault = null;
                    }

                    if (EvaluateFault(valid, fault, new DynamicCommand(sender => EvaluatePasswordProtection()), Authentication))
                    {
                        if (isOnlyLicenseLastWarning)
                        {
                            // The callback receives whether the entered password was accepted; in
                            // both outcomes the screen navigates back afterwards.
                            EventAggregator.PublishMessage(new EnterPasswordEvent(Authentication, authenticated =>
                            {
                                if (authenticated)
                                {
                                    lastWorktime = null;
                                    Connected = true;
                                    EventAggregator.PublishMessage(new UpdateEntriesEvent());
                                }
                                else
                                {
                                    // A refused password goes through the same sign-out branch as
                                    // the idle timeout.
                                    CurrentProfile = null;
                                    Connected = false;
                                }

                                EventAggregator.PublishMessage(new GoBackNavigationRequest());
                            }));
                        }
                        else
                        {
                            // A null permission array becomes an empty set, so the Contains checks
                            // in CanAddTimeEntry and CanDeleteTimeEntries still work and simply
                            // report false.
                            Authentication.Permissions = permissions != null
                                ? new HashSet<string>(permissions)
                                : new HashSet<string>();

                            // Clears the cached work time before connecting so the previous user's
                            // value is not shown until the context loads.
                            lastWorktime = null;
                            Connected = true;
                            // Loading the context goes through the event, which this class handles
                            // by running UpdateContextCommand now that Connected is true.
                            EventAggregator.PublishMessage(new UpdateEntriesEvent());
                        }
                    }

                    // Reached on every outcome, including faults and the password prompt path, so
                    // the loading indicator never stays on.
                    IsLoading = false;
                }, null);
            });
        }

        public bool Connected
        {
            get { return GetPropertyValue(() => Connected); }
            set { SetPropertyValue(() => Connected, value); }
        }

        /// <summary>
        /// Runs on a timer thread once per second and counts only while connected. For example,
        /// with ClosingCountdown at 60 the profile is cleared after 60 connected ticks with no
        /// context reload in between; only an exact zero triggers the sign-out.
        /// </summary>
        private void OnCloseCountdownTimer(object sender, ElapsedEventArgs e)
        {
            if (!Connected)
                return;

            CloseCountdown--;
            if (CloseCountdown != 0)
                return;

            // Clearing the profile runs the full sign-out branch of the CurrentProfile setter.
            CurrentProfile = null;
        }

        /// <summary>
        /// Called after every context load, successful or not, so each reload, including the one
        /// after sign-in, restarts the idle period from the configured value.
        /// </summary>
        private void ResetCountDown()
        {
            CloseCountdown = StudioSettings.ClosingCountdown;
        }

        /// <summary>
        /// Runs on a thread-pool thread. TryEnter makes a tick skip rather than wait when a
        /// previous tick is still running or an animation holds the monitor, so the display freezes
        /// during the save and cancel animations.
        /// </summary>
        private void OnUpdateWorkTimer(object sender, ElapsedEventArgs e)
        {
            if (!Monitor.TryEnter(updateWorktimer))
            {
                return;
            }

            try
            {
                // WorkTime is computed from the clock, so raising its change is what makes the
                // displayed running time advance.
                OnPropertyChanged(() => WorkTime);

                if (ActiveTimeEntry != null && DailyEntries != null)
                {
                    // The active entry is always the first row, because UpdateDailyEntries inserts
                    // it before the saved entries.
                    var todayActiveEntry = DailyEntries.FirstOrDefault();
                    if (todayActiveEntry != null && todayActiveEntry.Entity is ActiveTimeEntryDto)
                    {
                        // Comparing the converter's text before and after the update re-notifies
                        // the list only when the shown value changes, not on every tick.
                        var before = timeConverter.Convert(todayActiveEntry.WorkingTime, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture);
                        // A null WorkTime is written as zero hours.
                        todayActiveEntry.WorkingTime = (WorkTime.HasValue) ? WorkTime.Value.TotalHours : 0;
                        var after = timeConverter.Convert(todayActiveEntry.WorkingTime, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture);
                        if (!Equals(before, after))
                        {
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
        /// Rebuilds the bindable entry list on the dispatcher: the active entry first, then the
        /// saved entries ordered by LogoffTime with the newest first. Only the first row shows its
        /// logon title, and DailyWorkTime is the sum of the positive working times, e.g. rows of
        /// 2.0, 1.5 and 0 hours give 3.5. A new list instance is built on every call.
        /// </summary>
        private void UpdateDailyEntries(IEnumerable<TimeEntryDto> todayEntries = null)
        {
            Dispatch(() =>
            {
                // A null argument keeps the previously stored list, so argument-less calls rely on
                // an earlier call having stored one.
                dailyEntries = todayEntries ?? dailyEntries;

                var entryList = new CheckableList<TimeEntry, AuditEntityDto>();
                if (ActiveTimeEntry != null)
                {
                    entryList.Add(new TimeEntry(ActiveTimeEntry));
                }

                foreach (var dto in dailyEntries.OrderByDescending(t => t.LogoffTime))
                {
                    entryList.Add(new TimeEntry(dto));
                }

                if (entryList.Count > 0)
                {
                    entryList.First().LogonTitleVisibility = Visibility.Visible;
                }

                DailyEntries = entryList;

                // The delete-mode flag follows the check-box visibility of the list, so each
                // rebuilt list gets this handler.
                DailyEntries.CheckVisibilityChanged += OnCheckVisibilityChanged;

                DailyWorkTime = entryList.Where(entry => entry.WorkingTime > 0).Sum(entry => entry.WorkingTime);
            });
        }

        /// <summary>
        /// Delete mode is on exactly while the list shows its check boxes.
        /// </summary>
        private void OnCheckVisibilityChanged(Visibility checkBoxVisibility)
        {
            IsDeleteMode = checkBoxVisibility == Visibility.Visible;
        }

        public bool IsDeleteMode
        {
            get { return GetPropertyValue(() => IsDeleteMode); }
            set { SetPropertyValue(() => IsDeleteMode, value); }
        }

        public TaskItem CurrentTask
        {
            get { return GetPropertyValue(() => CurrentTask); }
            set { SetPropertyValue(() => CurrentTask, value); }
        }

        /// <summary>
        /// Hides the task picker when there are no tasks or the collection is null.
        /// </summary>
        public Visibility TaskVisibility
        {
            get
            {
                return (Tasks == null || Tasks.Count <= 0)
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }

        public CheckableList<TimeEntry, AuditEntityDto> DailyEntries
        {
            get { return GetPropertyValue(() => DailyEntries); }
            set { SetPropertyValue(() => DailyEntries, value); }
        }

        /// <summary>
        /// Assigning through the setter also realigns CurrentProject with the new collection;
        /// SetOnlyProjects assigns without that step.
        /// </summary>
        public ObservableCollection<ProjectItem> Projects
        {
            get { return GetPropertyValue(() => Projects); }
            set
            {
                if (!SetPropertyValue(() => Projects, value))
                    return;

                UpdateCurrentProject();
            }
        }

        /// <summary>
        /// Keeps the same project selected across a new collection by matching on Id, since the
        /// items are new instances. If that Id is gone, or nothing was selected, the first project
        /// is chosen; with no collection the selection is null. For example, selected Id 7 and new
        /// projects 3, 7 and 9 select the new item with Id 7.
        /// </summary>
        private void UpdateCurrentProject()
        {
            if ((CurrentProject != null) && (Projects != null))
            {
                CurrentProject = Projects.FirstOrDefault(project => project.Id == CurrentProject.Id) ??
                                 Projects.FirstOrDefault();
            }
            else
            {
                CurrentProject = (Projects != null) ? Projects.FirstOrDefault() : null;
            }
        }

        /// <summary>
        /// Same rule as UpdateCurrentProject applied to tasks: the same task by Id, else the first
        /// task, else null.
        /// </summary>
        private void UpdateCurrentTask()
        {
            if ((CurrentTask != null) && (Tasks != null))
            {
                CurrentTask = Tasks.FirstOrDefault(task => task.Id == CurrentTask.Id) ?? Tasks.FirstOrDefault();
            }
            else
            {
                CurrentTask = (Tasks != null) ? Tasks.FirstOrDefault() : null;
            }
        }

        /// <summary>
        /// Stores the projects without running UpdateCurrentProject, so ExecuteUpdateContextCommand
        /// can choose the project itself afterwards, either the proposed one or the kept one.
        /// </summary>
        public void SetOnlyProjects(ObservableCollection<ProjectItem> newProject)
        {
            SetPropertyValue(() => Projects, newProject);
        }

        /// <summary>
        /// Setting a new task collection realigns CurrentTask by Id through UpdateCurrentTask.
        /// </summary>
        public ObservableCollection<TaskItem> Tasks
        {
            get { return GetPropertyValue(() => Tasks); }
            set
            {
                if (!SetPropertyValue(() => Tasks, value))
                    return;

                UpdateCurrentTask();
            }
        }

        /// <summary>
        /// Tasks that apply to every project; UpdateTasks puts them ahead of the project's own
        /// tasks.
        /// </summary>
        public ObservableCollection<TaskItem> CommonTasks
        {
            get { return GetPropertyValue(() => CommonTasks); }
            set { SetPropertyValue(() => CommonTasks, value); }
        }

        /// <summary>
        /// Each new project rebuilds Tasks for that project, which in turn realigns CurrentTask.
        /// </summary>
        public ProjectItem CurrentProject
        {
            get { return GetPropertyValue(() => CurrentProject); }
            set
            {
                if (!SetPropertyValue(() => CurrentProject, value))
                    return;

                UpdateTasks();
            }
        }

        /// <summary>
        /// Builds the task choice from the common tasks followed by the current project's
        /// non-deleted tasks. For example, two common tasks and a project with three tasks, one of
        /// them deleted, give four entries. Assigning Tasks realigns CurrentTask by Id; the
        /// Contains check afterwards also covers the case where the Tasks setter saw no change.
        /// </summary>
        private void UpdateTasks()
        {
            var project = CurrentProject;
            var tasks = new ObservableCollection<TaskItem>();
            if (CommonTasks != null)
            {
                tasks = CommonTasks.ToObservableCollection();
            }

            if ((project != null) && (project.Tasks != null))
            {
                tasks =
                    tasks.Concat(project.Tasks.Where(task => (task.IsDeleted == false)))
                        .ToObservableCollection();
            }

            Tasks = tasks;

            if ((CurrentTask != null) && (!Tasks.Contains(CurrentTask)))
            {
                CurrentTask = Tasks.FirstOrDefault();
            }
        }

        public DateTime? LastLogonTime
        {
            get { return GetPropertyValue(() => LastLogonTime); }
            set { SetPropertyValue(() => LastLogonTime, value); }
        }

        /// <summary>
        /// Logging settings of the signed-in user; a null value hides the pause button and disables
        /// pausing.
        /// </summary>
        public LoggingSettingsDto Settings
        {
            get { return GetPropertyValue(() => Settings); }
            set { SetPropertyValue(() => Settings, value); }
        }

        /// <summary>
        /// The setter takes ActiveTimeEntryLock so the timer-thread readers of WorkTime, IsPaused
        /// and ActiveTaskVisibility see a consistent entry. On a change to a non-null entry it
        /// selects that entry's project and task; ActiveTimeEntryChangedEvent is published for null
        /// too.
        /// </summary>
        public ActiveTimeEntryDto ActiveTimeEntry
        {
            get
            {
                return GetPropertyValue(() => ActiveTimeEntry);
            }
            set
            {
                lock (ActiveTimeEntryLock)
                {
                    if (!SetPropertyValue(() => ActiveTimeEntry, value))
                        return;

                    if (value != null)
                    {
                        // The project is set before the task because changing CurrentProject
                        // rebuilds Tasks; the task lookup below then searches the new project's
                        // tasks. An unknown project Id keeps the current selection.
                        CurrentProject = Projects.FirstOrDefault(project => project.Id == value.ProjectId) ??
                                         CurrentProject;

                        // Guid.Empty means the entry has no task, so the task selection is
                        // cleared; an unknown task Id keeps the current task.
                        CurrentTask = (value.TaskId == Guid.Empty)
                            ? null
                            : (Tasks.FirstOrDefault(task => task.Id == value.TaskId) ?? CurrentTask);
                    }

                    EventAggregator.PublishMessage(new ActiveTimeEntryChangedEvent(value));
                }
            }
        }

        public bool WatcherIsClosing { get; set; }

        /// <summary>
        /// True while any entry is being recorded, paused or not.
        /// </summary>
        public bool ActiveLogging
        {
            get { return ActiveTimeEntry != null; }
        }

        /// <summary>
        /// Paused means the active entry is in the break-time logging state; with no active entry
        /// it is false.
        /// </summary>
        public bool IsPaused
        {
            get
            {
                bool pausing;
                lock (ActiveTimeEntryLock)
                {
                    pausing = (ActiveTimeEntry != null && ActiveTimeEntry.LoggingState == TimeEntryLoggingState.BreakTimeLogging);
                }
                return pausing;
            }
        }

        /// <summary>
        /// While true, WorkTime returns the cached lastWorktime instead of computing from the
        /// clock.
        /// </summary>
        public bool IndicateSaveAnimation
        {
            get
            { return GetPropertyValue(() => IndicateSaveAnimation); }
            set { SetPropertyValue(() => IndicateSaveAnimation, value); }
        }

        public bool IndicateCancelAnimation
        {
            get
            { return GetPropertyValue(() => IndicateCancelAnimation); }
            set
            { SetPropertyValue(() => IndicateCancelAnimation, value); }
        }

        /// <summary>
        /// Computes elapsed time since the entry's LogonTime minus its BreakTime in hours. For
        /// example, logon at 08:00, now 10:30 and BreakTime 0.25 give 2:15. The lock is re-entrant,
        /// so the IsPaused call inside it takes the same lock without blocking.
        /// </summary>
        public TimeSpan? WorkTime
        {
            get
            {
                lock (ActiveTimeEntryLock)
                {
                    if ((ActiveTimeEntry == null) || IsPaused || IndicateSaveAnimation)
                    {
                        // With no active entry, while paused or during the save animation the last
                        // computed or committed value is shown, so a paused recording freezes its
                        // displayed time.
                        return lastWorktime;
                    }

                    lastWorktime = (DateTime.Now - ActiveTimeEntry.LogonTime) - TimeSpan.FromHours(ActiveTimeEntry.BreakTime);

                    return lastWorktime;
                }
            }
        }

        /// <summary>
        /// Total positive working hours of today's list, computed in UpdateDailyEntries.
        /// </summary>
        public double DailyWorkTime
        {
            get { return GetPropertyValue(() => DailyWorkTime); }
            set
            { SetPropertyValue(() => DailyWorkTime, value); }
        }

        //---------------------------------------------------------
        #endregion



        //---------------------------------------------------------
        #region Updating Context
        //---------------------------------------------------------

        public ICommand UpdateContextCommand
        {
            get { return GetPropertyValue(() => UpdateContextCommand); }
            set { SetPropertyValue(() => UpdateContextCommand, value); }
        }


        /// <summary>
        /// A reload is possible only while connected.
        /// </summary>
        public void CanExecuteUpdateContextCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = Connected;
        }


        /// <summary>
        /// Hides the menu items, then loads the logging context. Whatever the outcome the idle
        /// countdown restarts. On success the results are applied on the dispatcher in a fixed
        /// order, and Connected is set in the finally block so it is set even if applying fails. On
        /// failure the view disconnects and CommonTasks is kept non-null.
        /// </summary>
        public void ExecuteUpdateContextCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            DispatchDelayed(() => { EventAggregator.PublishMessage(new HideMenuItemsRequest()); });

            IsLoading = true;
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                service.BeginGetLoggingContext(Authentication, async =>
                {
                    TpFault fault = null;
                    LoggingContextDto context = null;
                    var success = SecuredWebCall(service, () => context = service.EndGetLoggingContext(out fault, async));
                    ResetCountDown();
                    if (EvaluateFault(success, fault, UpdateContextCommand, Authentication))
                    {
                        Dispatch(() =>
                        {
                            try
                            {
                                // Common tasks are stored before projects because UpdateTasks
                                // concatenates CommonTasks with the project's tasks.
                                CommonTasks =
                                    context.CommonTasks.Select(
                                        task => task.ToTaskItem()).ToObservableCollection();

                                SetOnlyProjects(
                                    context.ActiveProjects.Select(
                                        project => project.ToProjectItem()).ToObservableCollection());

                                // Set after the projects so the entry can find and select its
                                // project and task in the new collections.
                                ActiveTimeEntry = context.ActiveTimeEntry;
                                Settings = context.Settings;

                                // Runs after ActiveTimeEntry is set so the active entry becomes
                                // the first row of the rebuilt list.
                                UpdateDailyEntries(context.TodayEntries);

                                var noActiveEntry = ActiveTimeEntry == null;
                                // A proposed project applies only when nothing is being recorded;
                                // an active entry keeps its own selection. A proposed Id not in
                                // Projects leaves CurrentProject null.
                                if (noActiveEntry && context.ProposedProjectId != null)
                                {
                                    CurrentProject = Projects.FirstOrDefault(p => p.Id == context.ProposedProjectId);
                                }
                                else
                                {
                                    UpdateCurrentProject();
                                }

                                // Called explicitly because the CurrentProject setter rebuilds
                                // Tasks only when the project changes, while CommonTasks has just
                                // been replaced.
                                UpdateTasks();

                                if (noActiveEntry && context.ProposedTaskId != null)
                                {
                                    // A proposed task not found in Tasks leaves CurrentTask null.
                                    CurrentTask = Tasks.FirstOrDefault(p => p.Id == context.ProposedTaskId);
                                }
                                else
                                {
                                    UpdateCurrentTask();
                                }
                            }
                            finally
                            {
                                IsLoading = false;
                                Connected = true;
                            }
                        });
                    }
                    else
                    {
                        IsLoading = false;

                        Connected = false;
                        CommonTasks = CommonTasks ?? new ObservableCollection<TaskItem>();
                    }
                }, null);
            });
        }

        //---------------------------------------------------------
        #endregion


        //---------------------------------------------------------
        #region Start/Stop/Pause/Cancel authority level 2 links
        //---------------------------------------------------------


        public ICommand ConfigurationCommand
        {
            get { return GetPropertyValue(() => ConfigurationCommand); }
            set { SetPropertyValue(() => ConfigurationCommand, value); }
        }


        /// <summary>
        /// The configuration view needs a live connection.
        /// </summary>
        public void CanExecuteConfigurationCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = Connected;
        }

        public void ExecuteConfigurationCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Opens the configuration view with the current settings and authentication.
            EventAggregator.PublishMessage(new NavigateToLoggingConfigurationView(Settings, Authentication));
        }

        public ICommand StartRecordingCommand
        {
            get { return GetPropertyValue(() => StartRecordingCommand); }
            set { SetPropertyValue(() => StartRecordingCommand, value); }
        }

        /// <summary>
        /// Needs a selected project and is allowed when nothing is recording, when paused, or when
        /// the selection differs from what is being recorded. For example, recording project A with
        /// no task: selecting A with task T enables it, while selecting A with no task disables it.
        /// Starting while recording therefore switches the recording target.
        /// </summary>
        public void CanExecuteStartRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            lock (ActiveTimeEntryLock)
            {
                eventArgs.CanExecute = (CurrentProject != null) &&
                    ((ActiveTimeEntry == null) || IsPaused ||
                     (((CurrentProject.Id != ActiveTimeEntry.ProjectId)) ||
                      (((CurrentTask == null) && (ActiveTimeEntry.TaskId != Guid.Empty)) ||
                       ((CurrentTask != null) && (CurrentTask.Id != ActiveTimeEntry.TaskId)))));
            }
        }

        /// <summary>
        /// Starts recording on the selected project and task and applies the returned active entry
        /// and today's entries.
        /// </summary>
        public void ExecuteStartRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new HideMenuItemsRequest());

            IsLoading = true;
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                // A missing task is sent as Guid.Empty, the same value the ActiveTimeEntry setter
                // reads as no task.
                service.BeginStartWorkTimeLogging(Authentication, CurrentProject.Id,
                    CurrentTask != null ? CurrentTask.Id : Guid.Empty, string.Empty, async =>
                    {
                        TpFault fault = null;
                        TimeEntryDto[] todayEntries = null;
                        ActiveTimeEntryDto timeEntry = null;
                        var success = SecuredWebCall(service,
                            () => timeEntry = service.EndStartWorkTimeLogging(out fault, out todayEntries, async));
                        if (EvaluateFault(success, fault, StartRecordingCommand, Authentication))
                        {
                            ActiveTimeEntry = timeEntry;
                            UpdateDailyEntries(todayEntries);
                        }
                        IsLoading = false;
                    }, null);
            });
        }

        public ICommand CancelDeleteCommand
        {
            get { return GetPropertyValue(() => CancelDeleteCommand); }
            set { SetPropertyValue(() => CancelDeleteCommand, value); }
        }


        /// <summary>
        /// Available only while delete mode shows the check boxes.
        /// </summary>
        public void CanExecuteCancelDeleteCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsDeleteMode;
        }

        /// <summary>
        /// Unchecks every checked row; delete mode itself is switched through the list's
        /// CheckVisibilityChanged notification.
        /// </summary>
        public void ExecuteCancelDeleteCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            foreach (var entry in DailyEntries.Where(de => de.IsChecked))
            {
                entry.IsChecked = false;
            }
        }

        public ICommand AddNewTimeEntryCommand
        {
            get { return GetPropertyValue(() => AddNewTimeEntryCommand); }
            set { SetPropertyValue(() => AddNewTimeEntryCommand, value); }
        }


        /// <summary>
        /// Adding an entry requires only a connection.
        /// </summary>
        public void CanExecuteAddNewTimeEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        { eventArgs.CanExecute = Connected; }

        /// <summary>
        /// Asks the server to create a blank entry for today and opens the edit view with it; a
        /// null result opens nothing.
        /// </summary>
        public void ExecuteAddNewTimeEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            IsLoading = true;
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                service.BeginCreateNewTimeEntry(Authentication, DateTime.Today, async =>
                {
                    TpFault fault = null;
                    TimeEntryDto timeEntry = null;
                    var success =
                        SecuredWebCall(service, () => timeEntry = service.EndCreateNewTimeEntry(out fault, async));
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


        /// <summary>
        /// Available only in delete mode.
        /// </summary>
        public void CanExecuteDeleteTimeEntriesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsDeleteMode;
        }

        /// <summary>
        /// Deletes the checked rows by Id. After success the list is rebuilt from the DTOs
        /// aggregated in the remaining rows, since one row can stand for several entries. If the
        /// active row was among them, the recording is cancelled through CancelRecordingEvent,
        /// which this class handles itself.
        /// </summary>
        public void ExecuteDeleteTimeEntriesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            var toDelete = DailyEntries.Where(entry => entry.IsChecked).ToList();
            // With nothing checked no service call is made.
            if (toDelete.Count == 0)
            {
                return;
            }

            // Decided before the call because the list is rebuilt after it.
            var containsActiveEntry = toDelete.Any(entry => entry.Entity is ActiveTimeEntryDto);

            IsLoading = true;
            TpStudioServiceLocator.TpTimeEntryService(service =>
            {
                service.BeginDeleteTimeEntries(Authentication, toDelete.Select(entry => entry.Id).ToArray(), async =>
                 {
                     TpFault fault = null;
                     var success = SecuredWebCall(service, () => fault = service.EndDeleteTimeEntries(async));
                     // Cleared before evaluating the fault, so the indicator also goes off on
                     // failure.
                     IsLoading = false;
                     if (EvaluateFault(success, fault, DeleteTimeEntriesCommand, Authentication))
                     {
                         UpdateDailyEntries(DailyEntries.Except(toDelete).SelectMany(dto => dto.AggregatedEntries));

                         IsDeleteMode = false;
                         if (containsActiveEntry)
                         {
                             Dispatch(() =>
                             {
                                 EventAggregator.PublishMessage(new CancelRecordingEvent());
                             });
                         }
                     }
                 }, null);
            });
        }


        public ICommand StopRecordingCommand
        {
            get { return GetPropertyValue(() => StopRecordingCommand); }
            set { SetPropertyValue(() => StopRecordingCommand, value); }
        }


        /// <summary>
        /// Stopping requires an active recording.
        /// </summary>
        public void CanExecuteStopRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = ActiveLogging;
        }

        /// <summary>
        /// Ends the current recording. The server returns the committed work time, the next active
        /// entry (which may be null) and today's entries.
        /// </summary>
        public void ExecuteStopRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new HideMenuItemsRequest());

            IsLoading = true;
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                service.BeginEndLogging(Authentication,
                   async =>
                   {
                       TimeSpan? committedWorkTime = null;
                       TpFault fault = null;

                       TimeEntryDto[] todayEntries = null;
                       ActiveTimeEntryDto timeEntry = null;
                       var success = SecuredWebCall(service,
                           () => timeEntry = service.EndEndLogging(out fault, out committedWorkTime, out todayEntries, async));
                       if (EvaluateFault(success, fault, StopRecordingCommand, Authentication))
                       {
                           // Stored before ActiveTimeEntry changes so that once the entry is gone,
                           // WorkTime shows the committed time instead of a recomputed one.
                           lock (ActiveTimeEntryLock)
                           {
                               lastWorktime = committedWorkTime;
                               ActiveTimeEntry = timeEntry;
                           }
                           // Blocks this callback thread for the animation's duration before the
                           // list is rebuilt.
                           StartSaveAnimation();
                           UpdateDailyEntries(todayEntries);
                       }

                       IsLoading = false;
                   }, null);
            });
        }

        /// <summary>
        /// Holds the work-timer monitor so ticks are skipped while the save flag is up. It raises
        /// WorkTime once, then keeps IndicateSaveAnimation set for 700 ms on the calling thread;
        /// the finally block clears the flag and releases the monitor even if something throws.
        /// </summary>
        private void StartSaveAnimation()
        {
            try
            {
                Monitor.Enter(updateWorktimer);

                OnPropertyChanged(() => WorkTime);
                IndicateSaveAnimation = true;

                Thread.Sleep(700);
            }
            finally
            {
                IndicateSaveAnimation = false;
                Monitor.Exit(updateWorktimer);
            }
        }

        public ICommand CancelRecordingCommand
        {
            get { return GetPropertyValue(() => CancelRecordingCommand); }
            set { SetPropertyValue(() => CancelRecordingCommand, value); }
        }


        /// <summary>
        /// Cancelling requires an active recording.
        /// </summary>
        public void CanExecuteCancelRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = ActiveLogging;
        }

        /// <summary>
        /// Discards the current recording on the server. The cancel animation runs first, then the
        /// entry and the cached time are cleared and the first row is removed.
        /// </summary>
        public void ExecuteCancelRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new HideMenuItemsRequest());

            IsLoading = true;
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                service.BeginCancelLogging(Authentication, async =>
                {
                    TpFault fault = null;
                    var success = SecuredWebCall(service, () => fault = service.EndCancelLogging(async));

                    if (EvaluateFault(success, fault, CancelRecordingCommand, Authentication))
                    {
                        StartCancelAnimation();
                        ActiveTimeEntry = null;

                        lastWorktime = null;
                        // Removes index 0 because UpdateDailyEntries always places the active
                        // entry first.
                        Dispatch(() => DailyEntries.RemoveAt(0));
                    }

                    IsLoading = false;
                }, null);
            });
        }

        /// <summary>
        /// Same pattern as StartSaveAnimation: the timer monitor is held and
        /// IndicateCancelAnimation stays set for 900 ms on the calling thread.
        /// </summary>
        private void StartCancelAnimation()
        {
            try
            {
                Monitor.Enter(updateWorktimer);
                IndicateCancelAnimation = true;

                Thread.Sleep(900);
            }
            finally
            {
                IndicateCancelAnimation = false;
                Monitor.Exit(updateWorktimer);
            }
        }

        /// <summary>
        /// The pause button shows only with settings loaded, simplified break logging off and
        /// delete mode off.
        /// </summary>
        public bool IsPauseButtonVisible
        {
            get
            {
                if (Settings == null)
                { return false; }

                return (Settings.SimplifiedBreakTimeLogging == false) && (IsDeleteMode == false);
            }
        }

        public ICommand EditTimeEntryCommand
        {
            get { return GetPropertyValue(() => EditTimeEntryCommand); }
            set { SetPropertyValue(() => EditTimeEntryCommand, value); }
        }

        /// <summary>
        /// The command parameter arrives as sender; any non-null row enables it.
        /// </summary>
        public void CanExecuteEditTimeEntryCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = sender != null;
        }

        /// <summary>
        /// An active row opens the active-entry editor. A saved row opens the normal editor only
        /// when it aggregates exactly one entry, so a row combining several entries does nothing.
        /// </summary>
        public void ExecuteEditTimeEntryCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            var entry = sender as TimeEntry;
            if (entry == null)
                return;

            var item = entry;
            if (item.Entity is ActiveTimeEntryDto)
            {
                EventAggregator.PublishMessage(new NavigateToEditActiveTimeEntryView((ActiveTimeEntryDto)item.Entity, Projects, CommonTasks, Authentication));
            }

            if ((item.Entity is TimeEntryDto) && (item.AggregatedEntries.Count == 1))
            {
                EventAggregator.PublishMessage(new NavigateToEditTimeEntryView(item.AggregatedEntries.First(), Projects, CommonTasks, Authentication));
            }
        }

        public ICommand PauseRecordingCommand
        {
            get { return GetPropertyValue(() => PauseRecordingCommand); }
            set { SetPropertyValue(() => PauseRecordingCommand, value); }
        }

        /// <summary>
        /// Pausing needs a running, unpaused recording and settings that do not use simplified
        /// break-time logging.
        /// </summary>
        public void CanExecutePauseRecordingCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = (ActiveLogging && (IsPaused == false) && (Settings != null) && (Settings.SimplifiedBreakTimeLogging == false));
        }


        /// <summary>
        /// Switches the recording to break-time logging. The list is rebuilt from the cached
        /// entries with the new active entry, since the server returns no entry list here.
        /// </summary>
        public void ExecutePauseRecordingCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            EventAggregator.PublishMessage(new HideMenuItemsRequest());

            IsLoading = true;
            TpStudioServiceLocator.TpLoggingService(service =>
            {
                service.BeginStartBreakTimeLogging(Authentication, async =>
                {
                    TpFault fault = null;
                    ActiveTimeEntryDto timeEntry = null;
                    var success = SecuredWebCall(service,
                        () => timeEntry = service.EndStartBreakTimeLogging(out fault, async));
                    if (EvaluateFault(success, fault, PauseRecordingCommand, Authentication))
                    {
                        ActiveTimeEntry = timeEntry;
                        UpdateDailyEntries();
                    }
                    IsLoading = false;
                }, null);
            });
        }

        public ICommand RemoveTasksCommand
        {
            get { return GetPropertyValue(() => RemoveTasksCommand); }
            set { SetPropertyValue(() => RemoveTasksCommand, value); }
        }


        /// <summary>
        /// Always enabled.
        /// </summary>
        public void CanExecuteRemoveTasksCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteRemoveTasksCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // When removing the tasks. we need to remove the current task first, otherwise the binding will crash

            CurrentTask = null;
        }

        /// <summary>
        /// Closing is allowed straight away when forced or when no closing password is configured.
        /// Otherwise the close is cancelled here and the closing view is opened, which receives the
        /// configured password.
        /// </summary>
        public void Handle(ApplicationIsClosingEvent message)
        {
            if (Controller.ForceClosing)
            {
                // If forced to be closed, just ignore any password protection
                return;
            }

            if (string.IsNullOrEmpty(StudioSettings.PasswordForClosing))
            {
                // No password protection
                return;
            }

            message.Cancel = true;
            EventAggregator.PublishMessage(new NavigateToStudioClosingView(StudioSettings.PasswordForClosing));
        }

        public ICommand ResetProfileCommand
        {
            get { return GetPropertyValue(() => ResetProfileCommand); }
            set { SetPropertyValue(() => ResetProfileCommand, value); }
        }


        /// <summary>
        /// Sign-out is possible only while a profile is selected.
        /// </summary>
        public void CanExecuteResetProfileCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = (CurrentProfile != null);
        }

        /// <summary>
        /// Clearing the profile runs the full sign-out branch of the CurrentProfile setter.
        /// </summary>
        public void ExecuteResetProfileCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            CurrentProfile = null;
        }

        //---------------------------------------------------------
        #endregion



        //---------------------------------------------------------
        #region Helper
        //---------------------------------------------------------

        public Visibility ActiveTaskVisibility
        {
            // Reads under ActiveTimeEntryLock; the task label shows only for an active entry with
            // a non-empty task name.
            get
            {
                lock (ActiveTimeEntryLock)
                {
                    return ActiveTimeEntry != null && !string.IsNullOrEmpty(ActiveTimeEntry.TaskName) ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Requires the timeEntries@manage permission and is off in delete mode.
        /// </summary>
        public bool CanAddTimeEntry
        {
            get
            {
                return !IsDeleteMode && Authentication != null && Authentication.Permissions.Contains("timeEntries@manage");
            }
        }

        /// <summary>
        /// Requires the timeEntries@manage permission; unlike CanAddTimeEntry, delete mode does not
        /// affect it.
        /// </summary>
        public bool CanDeleteTimeEntries
        {
            get
            {
                return Authentication != null && Authentication.Permissions.Contains("timeEntries@manage");
            }
        }

        //---------------------------------------------------------
        #endregion

    }
}
