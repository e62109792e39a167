namespace TellaLin.Common.Wpf.Metro
{
    /// <summary>
    /// How a SnappedTransparentWindow behaves at its screen edge. The settings page names three of them by other names
    /// (the same values): Fixed is Pinned, TouchFriendly is SnapIn, AlwaysOff is SnappedTransparent.
    /// </summary>
    public enum PinStyle
    {
        /// <summary>Always shown.</summary>
        Pinned = 0,

        /// <summary>Always shown, see-through while the mouse is elsewhere.</summary>
        Transparent = 1,

        /// <summary>Slides out of the screen when the mouse leaves; slides in when the mouse rests on its edge for SlideInLatency.</summary>
        SnapIn = 2,

        /// <summary>Slides out of the screen when the mouse leaves; slides in as soon as the mouse touches its edge.</summary>
        SnappedTransparent = 3,

        /// <summary>Stays in place and fades to OpacityOnHold while the mouse is elsewhere.</summary>
        Hiding = 4,

        Fixed = Pinned,
        TouchFriendly = SnapIn,
        AlwaysOff = SnappedTransparent
    }
}
