namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Asks the main view to show its navigation area (the assistant's previous/next buttons).</summary>
    public class ShowNavigationArea
    {
    }
}
