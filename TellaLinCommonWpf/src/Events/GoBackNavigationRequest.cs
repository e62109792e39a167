namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Asks the controller to navigate the root frame back to the previous page.</summary>
    public class GoBackNavigationRequest
    {
    }
}
