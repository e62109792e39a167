namespace TellaLin.Studio.Entities
{
    /// <summary>
    /// How the Studio window is shown while recording (IRegTpStudioSettings.TpStudioWindowFullScreen).
    /// </summary>
    public enum WindowMode
    {
        Sizeable,
        FullScreen
    }
}
