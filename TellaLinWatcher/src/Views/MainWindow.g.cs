namespace TellaLin.Watcher.Views {
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using PrilaVia.Utils;
    using TellaLin.Business.Client;
    using static TellaLin.Common.Wpf.Controller.Kernel;
    using TellaLin.Common.Wpf.Docking.TaskBar;
    using TellaLin.Common.Wpf.EventAggregation;
    using TellaLin.Common.Wpf.Frames;
    using TellaLin.Common.Wpf.Metro;
    using TellaLin.Core.Services.TimeEntryLoggingService.Dto;
    using TellaLin.Dao.Core;
    using TellaLin.Dao.Enums;
    using TellaLin.UIDataModel.Settings;
    using TellaLin.Watcher.Entities;
    using TellaLin.Watcher.Events;
    using TellaLin.Watcher.Properties;
    using TellaLin.Watcher.Resources;
    using TellaLin.Wpf.Common.UI.Events;
    
    public partial class MainWindow : TellaLin.Common.Wpf.Metro.SnappedTransparentWindow, TellaLin.Common.Wpf.EventAggregation.IHandleMessage<TellaLin.Watcher.Events.ApplyWatcherSettingsEvent>, TellaLin.Common.Wpf.EventAggregation.IHandleMessage<TellaLin.Watcher.Events.ShowMainWindowEvent>, TellaLin.Common.Wpf.EventAggregation.IHandleMessage<TellaLin.Wpf.Common.UI.Events.ActiveTimeEntryChangedEvent> {
        
        private System.Windows.Size oldSize;
        
        private System.Windows.Forms.NotifyIcon notifyIcon = new System.Windows.Forms.NotifyIcon();
        
        private ActiveTimeEntryDto activeTimeEntry;
        
        public MainWindow() {
            InitializeComponent();
            Controller.SetRootFrame(ContentFrame);
            // Trägt das Fenster als Message Handler in den Event Aggregator ein.
            EventAggregator.Subscribe(this);
        }
        
        protected override void OnClosed(EventArgs e) {
            if ((this.notifyIcon != null)) {
                this.notifyIcon.Dispose();
                this.notifyIcon = null;
            }
            base.OnClosed(e);
        }

        protected override void Initialize(object sender, RoutedEventArgs e) {
            Dragable = false;
            // Lade die Einstellung des Client-Watchers
            var settings = ClientFactory.TpClientGuiProvider.LoadRegWatcherSettings();
            // Hole Settings initial ab
            Handle(new ApplyWatcherSettingsEvent(settings));
            
            // Füge Klick-Handler hinzu
            notifyIcon.MouseUp += OnClickNotification;
            // Hover
            notifyIcon.MouseMove += OnUpdateNotificationText;
        }
        
        private void OnClickNotification(object sender, System.Windows.Forms.MouseEventArgs e) {
            switch (PinStyle) {
                case PinStyle.SnapIn:
                    if (Hidden) {
                        base.OnSlideIn(sender, e);
                    }
                    else {
                        base.OnSlideOut(sender, e);
                    }
                    break;
                case PinStyle.SnappedTransparent:
                    if (Hidden) {
                        base.OnSlideIn(sender, e);
                    }
                    else {
                        base.OnSlideOut(sender, e);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
                case PinStyle.Pinned:
                case PinStyle.Transparent:
                case PinStyle.Hiding:
                    return;
            }
        }
        
        private void OnUpdateNotificationText(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (notifyIcon == null || !notifyIcon.Visible) {
                return;
            }
            var loggingState = (activeTimeEntry != null) ? activeTimeEntry.LoggingState : TimeEntryLoggingState.NotLogging;
            string textFirstLine = string.Empty;
            string textSecondLine = " ";
            double ts;
            switch (loggingState) {
                case TimeEntryLoggingState.LoggingOn:
                    if (activeTimeEntry != null) {
                        textFirstLine = string.Format(StopWatchStrings.ToolTip_Project,
                                                                    activeTimeEntry.ProjectName);
                        ts = (DateTime.Now - activeTimeEntry.LogonTime).TotalHours - activeTimeEntry.BreakTime;
                        if (ts < 0) {
                            ts = 0;
                        }
                        textSecondLine = string.Format(StopWatchStrings.ToolTip_Working, activeTimeEntry.LogonTime.ToShortTimeString(), TimeHelper.ToDateTime(ts).ToString("HH:mm:ss"));
                        // falls es einen Task gibt, hänge ihn an
                        if (!string.IsNullOrEmpty(activeTimeEntry.TaskName)) {
                            textSecondLine += "\n" + activeTimeEntry.TaskName;
                        }
                    }
                    break;
                case TimeEntryLoggingState.NotLogging:
                case TimeEntryLoggingState.LoggingOff:
                    textFirstLine = StopWatchStrings.ToolTip_NotActivated;
                    break;
                case TimeEntryLoggingState.Break:
                    if (activeTimeEntry != null) {
                        textFirstLine = string.Format(StopWatchStrings.ToolTip_Pause,
                                                            activeTimeEntry.BreakStartTime.ToShortTimeString());
                    }
                    break;
            }
            notifyIcon.Text = (textSecondLine != " ")
                ? (textFirstLine + "\n\n" + textSecondLine).Limit(63)
                : textFirstLine.Limit(63);
        }
        
        private void OnLayoutUpdated(object sender, EventArgs e) {
            if (ContentFrame.ActualWidth == oldSize.Width && ContentFrame.ActualHeight == oldSize.Height)
                return;

            ClippingControl.Clip = new RectangleGeometry(new Rect(0, 0, ContentFrame.ActualWidth, ContentFrame.ActualHeight));
            oldSize = new Size(ContentFrame.ActualWidth, ContentFrame.ActualHeight);
        }
        
        public void Handle(ApplyWatcherSettingsEvent message) {
            // Übernehme Daten aus der Message
            var settings = message.Settings;
            // Parse PinStyle
            PinStyle pinStyle;
            if (Enum.TryParse(settings.PinStyle, true, out pinStyle)) {
                PinStyle = pinStyle;
            } else {
                PinStyle = PinStyle.SnappedTransparent;
            }

            // Kann der Watcher aw Taskleiste angedockt werden?
            NorneRexIcon watcherIcon;
            if (Enum.TryParse(settings.WatcherIcon, true, out watcherIcon)) {
            } else {
                watcherIcon = NorneRexIcon.TaskBar;
            }
            switch (watcherIcon) {
                case NorneRexIcon.TaskBar:
                    ShowInTaskbar = true;
                    ShowOnActivate = true;
                    notifyIcon.Visible = false;
                    break;
                case NorneRexIcon.SysTray:
                    ShowInTaskbar = false;
                    ShowOnActivate = false;
                    notifyIcon.Visible = true;
                    break;
                case NorneRexIcon.Hidden:
                    ShowInTaskbar = false;
                    ShowOnActivate = false;
                    notifyIcon.Visible = false;
                    break;
            }

            // Parse DockedTo
            TaskBarEdge dockedTo;
            if (Enum.TryParse(settings.DockedTo, true, out dockedTo)) {
            } else {
                dockedTo = TaskBarEdge.Left;
            }
            try {
                Dock(dockedTo, Math.Max(0, settings.ActiveScreen));
            }
            catch (Exception) {
                                // Fehler wird ignoriert wenn kein aktiver Bildschirm vorhanden ist (Scrennshare Testung)
                                // wurde hinzugefügt weil eventuell vorhandene Inaktive BS kein Monitor sind
                        Dock(TaskBarEdge.Left, 0);
            }
            switch (PinStyle) {
                case PinStyle.Pinned:
                case PinStyle.Transparent:
                    // Do nothing
                    break;
                case PinStyle.SnapIn:
                    SlideInLatency = TimeSpan.FromMilliseconds(settings.SlideInLatency);

                    AnimationDuration = TimeSpan.FromMilliseconds(settings.AnimationDuration);
                    break;
                case PinStyle.Hiding:
                    OpacityOnHold = settings.Opacity/100.0;
                    break;
                case PinStyle.SnappedTransparent:
                    AnimationDuration = TimeSpan.FromMilliseconds(settings.AnimationDuration);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        public void Handle(ShowMainWindowEvent message) {
            // Falls der Focus nicht auf dem Watcher liegt, setze ihn dorthin
            if (!Application.Current.MainWindow.IsActive) {
                Application.Current.MainWindow.Activate();
                EventAggregator.PublishMessage(new StartReminderEvent());
            }
        }
        
        public void Handle(ActiveTimeEntryChangedEvent message) {
            activeTimeEntry = message.ActiveTimeEntry;
            var loggingState = (activeTimeEntry != null) ? activeTimeEntry.LoggingState : TimeEntryLoggingState.NotLogging;
            switch (loggingState) {
                case TimeEntryLoggingState.NotLogging:
                    notifyIcon.Icon = Properties.Resources.TpDeactivated;
                    break;
                case TimeEntryLoggingState.LoggingOff:
                    notifyIcon.Icon = Properties.Resources.TpDeactivated;
                    break;
                case TimeEntryLoggingState.LoggingOn:
                    notifyIcon.Icon = Properties.Resources.TpActivated;
                    break;
                case TimeEntryLoggingState.Break:
                    notifyIcon.Icon = Properties.Resources.TpBreak;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            OnUpdateNotificationText(this, null);
        }
    }
}
