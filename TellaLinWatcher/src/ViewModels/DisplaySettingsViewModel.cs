/*
 * A settings page view model that lets the user edit the watcher's display settings, then apply
 * them for preview, save them, or revert them. Initialize builds the option lists and registers
 * the commands. A fresh navigation to the page calls Handle, which loads the stored settings into
 * Settings and picks the matching list entry or value for each editable property. Edits stay in
 * this view model's own properties until ApplySettings copies them back into the shared Settings
 * object. Apply and Save broadcast the result through ApplyWatcherSettingsEvent, and Cancel
 * broadcasts freshly reloaded settings. Initialize must run before Handle, because Handle reads
 * the lists that Initialize builds.
 */
namespace TellaLin.Watcher.ViewModels
{
    #region Using

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Navigation;

    using TellaLin.Business.Client;
    using TellaLin.Common.Wpf.EventAggregation;
    using TellaLin.Common.Wpf.Events;
    using TellaLin.Common.Wpf.Metro;
    using TellaLin.Watcher.Core;
    using TellaLin.Watcher.Entities;
    using TellaLin.Watcher.Events;
    using TellaLin.Watcher.Resources;
    using TellaLin.Wpf.Extensions;
    using TellaLin.Wpf.Extensions.Entities;

    using UIContracts = TellaLin.UIDataModel.Settings;

    #endregion

    /// <summary>
    /// Implementing IHandleMessage for NavigationCompletedEvent of this type is how the page learns
    /// it was navigated to, which is when it loads the settings.
    /// </summary>
    public class DisplaySettingsViewModel : NorneRexViewModelBase, IHandleMessage<NavigationCompletedEvent<DisplaySettingsViewModel>>
    {
        #region Methods

        /// <summary>
        /// The base is initialized first so that RegisterCommand and AddDependentNotification have
        /// their infrastructure in place before this method uses them.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            // provide access to the Ribbon buttons
            this.SaveCommand = this.RegisterCommand(this.ExecuteSaveCommand, this.CanExecuteSaveCommand, true);
            this.CancelCommand = this.RegisterCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand, true);
            this.ApplyCommand = this.RegisterCommand(this.ExecuteApplyCommand, this.CanExecuteApplyCommand, true);
            
            // setup change notificaitons.
            this.AddDependentNotification(() => this.CurrentPinStyle, this.ApplyCommand);
            this.AddDependentNotification(() => this.CurrentDocking, this.ApplyCommand);
            this.AddDependentNotification(() => this.CurrentWatcherIcon, this.ApplyCommand);
            this.AddDependentNotification(() => this.AnimationDuration, this.ApplyCommand);
            this.AddDependentNotification(() => this.SlideInLatency, this.ApplyCommand);
            // Settings is linked to ApplyCommand as well as the edited properties, because
            // CanExecuteApplyCommand compares against it and ApplySettings raises its change
            // notification after writing the edits into it.
            this.AddDependentNotification(() => this.Settings, this.ApplyCommand);
            this.AddDependentNotification(() => this.Opacity, this.ApplyCommand);
            this.AddDependentNotification(() => this.ActiveScreen, this.ApplyCommand);

            // The order of this list matters: Handle falls back to the first entry, so
            // TouchFriendly is used when the stored pin style matches no entry.
            this.PinStyles = new List<Resource<PinStyle>>
                                 {
                                     new Resource<PinStyle>(DisplaySettingsStrings.PinStyle_TouchFriendly, PinStyle.TouchFriendly), 
                                     new Resource<PinStyle>(DisplaySettingsStrings.PinStyle_AlwaysOff, PinStyle.AlwaysOff), 
                                     new Resource<PinStyle>(DisplaySettingsStrings.PinStyle_Fixed, PinStyle.Fixed), 
                                 };

            // The values are zero-based screen indices and are compared directly with
            // Settings.ActiveScreen; the labels number the screens from one.
            this.Screens = new List<Resource<int>>
                               {
                                   new Resource<int>(DisplaySettingsStrings.Screen1, 0),
                                   new Resource<int>(DisplaySettingsStrings.Screen2, 1),
                                   new Resource<int>(DisplaySettingsStrings.Screen3, 2),
                                   new Resource<int>(DisplaySettingsStrings.Screen4, 3),
                                   new Resource<int>(DisplaySettingsStrings.Screen5, 4),
                                   new Resource<int>(DisplaySettingsStrings.Screen6, 5),
                                   new Resource<int>(DisplaySettingsStrings.Screen7, 6),
                                   new Resource<int>(DisplaySettingsStrings.Screen8, 7),
                                   new Resource<int>(DisplaySettingsStrings.Screen9, 8),
                                   new Resource<int>(DisplaySettingsStrings.Screen10, 9),
                                   new Resource<int>(DisplaySettingsStrings.Screen11, 10),
                                   new Resource<int>(DisplaySettingsStrings.Screen12, 11)
                               };
            // Trims the list to the number of connected monitors, capped at the twelve entries
            // above. For example, with two monitors only values 0 and 1 remain, so only connected
            // screens can be chosen.
            this.Screens = this.Screens.Take(System.Math.Min(this.Screens.Count, System.Windows.Forms.Screen.AllScreens.Count())).ToList();

            // TaskBar comes first, so it is the fallback when the stored icon name matches no
            // entry.
            this.WatcherIcons = new List<Resource<NorneRexIcon>>
                {
                    new Resource<NorneRexIcon>(DisplaySettingsStrings.TaskBarIcon, NorneRexIcon.TaskBar),
                    new Resource<NorneRexIcon>(DisplaySettingsStrings.SysTrayIcon, NorneRexIcon.SysTray),
                    new Resource<NorneRexIcon>(DisplaySettingsStrings.HideIcon, NorneRexIcon.Hidden),
                };

            // Left comes first, so it is the fallback docking edge in Handle.
            this.DockingStyles = new List<Resource<TellaLin.Common.Wpf.Docking.TaskBar.TaskBarEdge>>
                                     {
                                         new Resource<TellaLin.Common.Wpf.Docking.TaskBar.TaskBarEdge>(DisplaySettingsStrings.DockedTo_Left, TellaLin.Common.Wpf.Docking.TaskBar.TaskBarEdge.Left),
                                         new Resource<TellaLin.Common.Wpf.Docking.TaskBar.TaskBarEdge>(DisplaySettingsStrings.DockedTo_Right, TellaLin.Common.Wpf.Docking.TaskBar.TaskBarEdge.Right),
                                     };
        }

        #endregion

        #region Properties

        /// <summary>
        /// All properties are kept through the base class's GetPropertyValue and SetPropertyValue,
        /// so assigning one goes through the base's change handling rather than a plain field.
        /// </summary>
        public List<Resource<NorneRexIcon>> WatcherIcons { get { return this.GetPropertyValue(() => this.WatcherIcons); } set { this.SetPropertyValue(() => this.WatcherIcons, value); } }

        public Resource<NorneRexIcon> CurrentWatcherIcon { get { return this.GetPropertyValue(() => this.CurrentWatcherIcon); } set { this.SetPropertyValue(() => this.CurrentWatcherIcon, value); } }

        public List<Resource<TellaLin.Common.Wpf.Docking.TaskBar.TaskBarEdge>> DockingStyles { get { return this.GetPropertyValue(() => this.DockingStyles); } set { this.SetPropertyValue(() => this.DockingStyles, value); } }

        public Resource<TellaLin.Common.Wpf.Docking.TaskBar.TaskBarEdge> CurrentDocking { get { return this.GetPropertyValue(() => this.CurrentDocking); } set { this.SetPropertyValue(() => this.CurrentDocking, value); } }

        public List<Resource<int>> Screens { get { return this.GetPropertyValue(() => this.Screens); } set { this.SetPropertyValue(() => this.Screens, value); } }

        public Resource<int> ActiveScreen { get { return this.GetPropertyValue(() => this.ActiveScreen); } set { this.SetPropertyValue(() => this.ActiveScreen, value); } }

        public List<Resource<PinStyle>> PinStyles { get { return this.GetPropertyValue(() => this.PinStyles); } set { this.SetPropertyValue(() => this.PinStyles, value); } }

        public Resource<PinStyle> CurrentPinStyle { get { return this.GetPropertyValue(() => this.CurrentPinStyle); } set { this.SetPropertyValue(() => this.CurrentPinStyle, value); } }

        /// <summary>
        /// These three plain values hold the user's edits separately from Settings, so moving a
        /// slider does not change Settings until ApplySettings runs.
        /// </summary>
        public int AnimationDuration { get { return this.GetPropertyValue(() => this.AnimationDuration); } set { this.SetPropertyValue(() => this.AnimationDuration, value); } }

        public int SlideInLatency { get { return this.GetPropertyValue(() => this.SlideInLatency); } set { this.SetPropertyValue(() => this.SlideInLatency, value); } }

        public int Opacity { get { return this.GetPropertyValue(() => this.Opacity); } set { this.SetPropertyValue(() => this.Opacity, value); } }

        #endregion

        #region Commands

        #region Save

        public System.Windows.Input.ICommand SaveCommand { get { return this.GetPropertyValue(() => this.SaveCommand); } set { this.SetPropertyValue(() => this.SaveCommand, value); } }

        public void CanExecuteSaveCommand(object sender, System.Windows.Input.CanExecuteRoutedEventArgs eventArgs) { eventArgs.CanExecute = true; }

        /// <summary>
        /// The edits are copied into Settings first, so the saved object and the broadcast event
        /// both carry them. The page navigates back only after the running watcher has been told
        /// about the new settings.
        /// </summary>
        public void ExecuteSaveCommand(object sender, System.Windows.Input.ExecutedRoutedEventArgs eventArgs)
        {
            this.ApplySettings();
            ClientFactory.TpClientGuiProvider.SaveRegWatcherSettings(this.Settings);
            this.EventAggregator.PublishMessage(new ApplyWatcherSettingsEvent(this.Settings));
            this.EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }        

        #endregion

        public System.Windows.Input.ICommand CancelCommand { get { return this.GetPropertyValue(() => this.CancelCommand); } set { this.SetPropertyValue(() => this.CancelCommand, value); } }

        public void CanExecuteCancelCommand(object sender, System.Windows.Input.CanExecuteRoutedEventArgs eventArgs) { eventArgs.CanExecute = true; }

        /// <summary>
        /// Cancel reloads from storage instead of using this.Settings, because an earlier Apply may
        /// already have changed Settings in place and broadcast it. Broadcasting the reloaded
        /// values undoes such a previewed change.
        /// </summary>
        public void ExecuteCancelCommand(object sender, System.Windows.Input.ExecutedRoutedEventArgs eventArgs)
        {
            // ignore any changes
            var oldSettings = ClientFactory.TpClientGuiProvider.LoadRegWatcherSettings();
            this.EventAggregator.PublishMessage(new ApplyWatcherSettingsEvent(oldSettings));
            this.EventAggregator.PublishMessage(new GoBackNavigationRequest());
        }

        public System.Windows.Input.ICommand ApplyCommand { get { return this.GetPropertyValue(() => this.ApplyCommand); } set { this.SetPropertyValue(() => this.ApplyCommand, value); } }

        /// <summary>
        /// This is the object loaded in Handle. ApplySettings changes its members in place, and
        /// Save persists it.
        /// </summary>
        public UIContracts.IRegWatcherSettings Settings { get { return this.GetPropertyValue(() => this.Settings); } set { this.SetPropertyValue(() => this.Settings, value); } }

        public void CanExecuteApplyCommand(object sender, System.Windows.Input.CanExecuteRoutedEventArgs eventArgs) 
        {
            // These are null until a fresh navigation has run Handle, so Apply stays disabled
            // until then.
            if (null == this.Settings || null == this.CurrentDocking || null == this.CurrentPinStyle)
            {
                eventArgs.CanExecute = false;
                return;
            }

            
            // Apply is enabled when any edited value differs from Settings. Enum choices are
            // compared by their names because Settings stores them as strings. For example, stored
            // "Fixed" against CurrentPinStyle Fixed counts as equal. Stored "fixed" was matched to
            // Fixed without regard to case in Handle, but here it counts as different.
            eventArgs.CanExecute = this.Settings.AnimationDuration != this.AnimationDuration
                                   || this.Settings.PinStyle != this.CurrentPinStyle.Value.ToString()
                                   || this.Settings.SlideInLatency != this.SlideInLatency
                                   || this.Settings.ActiveScreen != this.ActiveScreen.Value
                                   || this.Settings.WatcherIcon != this.CurrentWatcherIcon.Value.ToString()
                                   || this.Settings.DockedTo != this.CurrentDocking.Value.ToString()
                                   || this.Settings.Opacity != this.Opacity;            
        }
        /// <summary>
        /// Apply writes the edits into Settings and broadcasts them without persisting. Afterwards
        /// Settings equals every edited value, so CanExecuteApplyCommand turns false until the next
        /// edit.
        /// </summary>
        public void ExecuteApplyCommand(object sender, System.Windows.Input.ExecutedRoutedEventArgs eventArgs)
        {
            this.ApplySettings();
            this.EventAggregator.PublishMessage(new ApplyWatcherSettingsEvent(this.Settings));
        }

        #endregion

        #region Event Handlers

        public void Handle(NavigationCompletedEvent<DisplaySettingsViewModel> message)
        {
            // Only a new navigation reloads the settings. Returning to the page through back,
            // forward or refresh keeps the values currently shown.
            if (NavigationMode.New != message.NavigationMode)
            {
                return;
            }

            this.Settings = ClientFactory.TpClientGuiProvider.LoadRegWatcherSettings();
            // Each stored enum name is matched to a list entry by its name, ignoring case. An
            // unknown or empty name falls back to the list's first entry, so these properties are
            // never left null.
            this.CurrentPinStyle = this.PinStyles.FirstOrDefault(ps => string.Equals(ps.Value.ToString(), this.Settings.PinStyle, System.StringComparison.InvariantCultureIgnoreCase))
                                        ?? this.PinStyles.First();
            this.CurrentDocking = this.DockingStyles.FirstOrDefault(ds => string.Equals(ds.Value.ToString(), this.Settings.DockedTo, System.StringComparison.InvariantCultureIgnoreCase))
                                        ?? this.DockingStyles.First();
            this.CurrentWatcherIcon = this.WatcherIcons.FirstOrDefault(ds => string.Equals(ds.Value.ToString(), this.Settings.WatcherIcon, System.StringComparison.InvariantCultureIgnoreCase))
                                        ?? this.WatcherIcons.First();
            // The screen is matched by index. If the stored index is beyond the trimmed list, for
            // example 3 with two monitors, Screen1 (value 0) is selected.
            this.ActiveScreen = this.Screens.FirstOrDefault(sc => sc.Value == this.Settings.ActiveScreen) ?? this.Screens.First();

            // These values are copied as they are, so the page opens showing the stored numbers
            // with no range adjustment.
            this.AnimationDuration = this.Settings.AnimationDuration;
            this.SlideInLatency = this.Settings.SlideInLatency;
            this.Opacity = this.Settings.Opacity;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Enum choices are written back as their names, to match how Handle and
        /// CanExecuteApplyCommand read them. The Settings reference itself does not change, so its
        /// change notification is raised explicitly. That notification lets anything depending on
        /// Settings, including ApplyCommand, see that the members were updated.
        /// </summary>
        private void ApplySettings()
        {
            this.Settings.PinStyle = this.CurrentPinStyle.Value.ToString();
            this.Settings.AnimationDuration = this.AnimationDuration;
            this.Settings.SlideInLatency = this.SlideInLatency;
            this.Settings.Opacity = this.Opacity;
            this.Settings.ActiveScreen = this.ActiveScreen.Value;
            this.Settings.DockedTo = this.CurrentDocking.Value.ToString();
            this.Settings.WatcherIcon = this.CurrentWatcherIcon.Value.ToString();
            this.OnPropertyChanged(() => this.Settings);
        }
        #endregion
    }
}
