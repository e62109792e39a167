namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Published by the controller when the main window has closed.</summary>
    public class ApplicationClosedEvent
    {
    }
}
