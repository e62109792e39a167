namespace TellaLin.Watcher.Events
{
   /// <summary>
   /// =>
   /// Stop reminder.
   /// </summary>
   public class StopReminderEvent
   {
   }
}
