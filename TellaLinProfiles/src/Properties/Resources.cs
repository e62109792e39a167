/*
 * Supplies the menu and tool bar images, all of them from one blank-bitmap getter.
 */
using System.Drawing;

namespace TellaLin.Profiles.Properties
{
    /// <summary>
    /// The images of the menus and tool bar: blank 16x16 placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap openHS { get { return Blank; } }
        internal static Bitmap NewCardHS { get { return Blank; } }
        internal static Bitmap CutHS { get { return Blank; } }
        internal static Bitmap CopyHS { get { return Blank; } }
        internal static Bitmap PasteHS { get { return Blank; } }
        internal static Bitmap DeleteHS { get { return Blank; } }
        internal static Bitmap User { get { return Blank; } }
        internal static Bitmap keys { get { return Blank; } }
        internal static Bitmap TellaLinWatcher { get { return Blank; } }
        internal static Bitmap TellaLin { get { return Blank; } }

        /// <summary>
        /// Builds a new 16 × 16 bitmap on every read, so each property read hands out a separate
        /// image that the caller owns and may dispose.
        /// </summary>
        private static Bitmap Blank
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
