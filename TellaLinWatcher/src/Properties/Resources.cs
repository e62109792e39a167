using System.Drawing;

namespace TellaLin.Watcher.Properties
{
    /// <summary>
    /// The icons of the notification area (recording, not recording, break) and the dialogs' background images:
    /// blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Icon TpActivated { get { return BlankIcon; } }
        internal static Icon TpDeactivated { get { return BlankIcon; } }
        internal static Icon TpBreak { get { return BlankIcon; } }
        internal static Bitmap Blue { get { return new Bitmap(188, 66); } }
        internal static Bitmap timewatcher { get { return new Bitmap(380, 290); } }

        private static Icon BlankIcon
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }
    }
}
