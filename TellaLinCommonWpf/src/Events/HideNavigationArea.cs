namespace TellaLin.Common.Wpf.Events
{
    /// <summary>Asks the main view to hide its navigation area, for example while a picker's full mode page is shown.</summary>
    public class HideNavigationArea
    {
    }
}
