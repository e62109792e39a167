namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Asks the application bars on screen to close their menus.</summary>
    public class HideMenuItemsRequest
    {
    }
}
