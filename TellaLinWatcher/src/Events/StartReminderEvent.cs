namespace TellaLin.Watcher.Events
{
   /// <summary>
   /// =>
   /// Reminder should start.
   /// </summary>
   public class StartReminderEvent
   {
   }
}
