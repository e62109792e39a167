/*
 * Message with no data; subscribers react to its type alone.
 */
namespace TellaLin.Wpf.Common.UI.Events
{
    public class PermissionsChangedEvent
    {
        public PermissionsChangedEvent()
        {
            
        }
    }
}
