namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Published by the controller when the root frame starts a navigation.</summary>
    public class NavigationEvent
    {
    }
}
