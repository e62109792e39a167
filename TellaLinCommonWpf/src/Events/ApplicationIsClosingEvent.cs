namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Published by the controller when the main window is about to close; a handler sets Cancel to keep it open.</summary>
    public class ApplicationIsClosingEvent
    {
        public bool Cancel { get; set; }
    }
}
