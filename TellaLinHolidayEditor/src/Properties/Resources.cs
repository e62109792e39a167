/*
 * Supplies the menu and tool bar images as static Bitmap properties. Each getter returns Blank, so
 * every read builds a separate, empty 16x16 bitmap and no image is shared or cached.
 */
using System.Drawing;

namespace TellaLin.HolidayEditor.Properties
{
    /// <summary>
    /// The images of the menus and tool bar: blank 16x16 placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap openHS { get { return Blank; } }
        internal static Bitmap saveHS { get { return Blank; } }
        internal static Bitmap ImportXMLHS { get { return Blank; } }
        internal static Bitmap Calendar_scheduleHS { get { return Blank; } }
        internal static Bitmap CutHS { get { return Blank; } }
        internal static Bitmap CopyHS { get { return Blank; } }
        internal static Bitmap PasteHS { get { return Blank; } }
        internal static Bitmap DeleteHS { get { return Blank; } }

        /// <summary>
        /// Builds a new bitmap on each read, so two reads of the same property give two distinct
        /// objects.
        /// </summary>
        private static Bitmap Blank
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
