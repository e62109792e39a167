namespace TellaLin.Watcher.Events
{
   /// <summary>
   /// =>
   /// Show the main window.
   /// </summary>
   public class ShowMainWindowEvent
   {
   }
}
