using TellaLin.UIDataModel.Settings;

namespace TellaLin.Watcher.Events
{
   /// <summary>
   /// =>
   /// Display settings were edited and need to be applied.
   /// </summary>
   public class ApplyWatcherSettingsEvent
   {
      public ApplyWatcherSettingsEvent(IRegWatcherSettings settings) { Settings = settings; }
      public IRegWatcherSettings Settings { get; private set; }
   }
}
