namespace TellaLin.Common.Wpf.Frames
{
    /// <summary>How an AnimationFrame shows a new page.</summary>
    public enum AnimationMode
    {
        /// <summary>The page appears at once.</summary>
        None,

        /// <summary>The page fades in.</summary>
        FadeInOut,

        /// <summary>The page fades in quickly (for the pickers' full-mode pages).</summary>
        FastFadeInOut
    }
}
