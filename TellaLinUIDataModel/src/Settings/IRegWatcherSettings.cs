/*
 * Describes watcher window appearance: pin style, screen, docking target, opacity, slide-in
 * latency, animation duration and icon.
 */
namespace TellaLin.UIDataModel.Settings
{
    public interface IRegWatcherSettings
    {
        string PinStyle { get; set; }
        int ActiveScreen { get; set; }
        string DockedTo { get; set; }
        int Opacity { get; set; }
        int SlideInLatency { get; set; }
        int AnimationDuration { get; set; }
        string WatcherIcon { get; set; }
    }
}
