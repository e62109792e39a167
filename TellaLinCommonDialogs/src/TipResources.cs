namespace TellaLin.CommonDialogs
{
    /// <summary>
    /// The tips the dialogs can show, by name (IConfigurationProvider.HideTip / IsTipAllowedToShow);
    /// none of this build's dialogs shows a tip.
    /// </summary>
    public enum TipResources
    {
    }
}
