namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Published by the controller when the root frame has navigated and the page's view model is initialized.</summary>
    public class NavigatedEvent
    {
    }
}
