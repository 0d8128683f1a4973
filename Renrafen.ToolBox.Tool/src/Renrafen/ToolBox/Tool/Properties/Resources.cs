/*
 * Supplies the images this assembly draws. One icon is loaded from an embedded resource and cached
 * in a static field, and each numbered bitmap getter builds a new 16x16 bitmap. The icon is
 * returned as object, so callers must cast it.
 */
using System.Drawing;
using System.IO;

namespace Renrafen.ToolBox.Tool.Properties
{
    /// <summary>
    /// Stand-in for the numbered resource getters of this assembly. The original images are hidden
    /// resources: none is decoded here; every getter gives a blank placeholder (a transparent icon
    /// embedded as blank.ico, a transparent 16x16 bitmap).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Shared by every GetIconResource call once set; null means the icon has not been loaded
        /// yet or the last load failed, so the next call tries again.
        /// </summary>
        private static Icon _icon;

        internal static object GetIconResource()
        {
            if (_icon == null)
            {
                // The manifest name must match the embedded file's full resource name exactly. The
                // using block disposes the stream once the Icon has been built from it.
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Renrafen.ToolBox.Tool.Properties.blank.ico"))
                {
                    _icon = new Icon(stream);
                }
            }
            return _icon;
        }

        private static Bitmap Blank()
        {
            // Builds a new bitmap on every call, unlike the cached icon, so each caller owns the
            // one it gets and may dispose it without affecting others.
            return new Bitmap(16, 16);
        }

        internal static Bitmap GetBitmapResource01() { return Blank(); }
        internal static Bitmap GetBitmapResource02() { return Blank(); }
        internal static Bitmap GetBitmapResource03() { return Blank(); }
        internal static Bitmap GetBitmapResource04() { return Blank(); }
        internal static Bitmap GetBitmapResource05() { return Blank(); }
        internal static Bitmap GetBitmapResource06() { return Blank(); }
        internal static Bitmap GetBitmapResource07() { return Blank(); }
        internal static Bitmap GetBitmapResource08() { return Blank(); }
        internal static Bitmap GetBitmapResource09() { return Blank(); }
        internal static Bitmap GetBitmapResource10() { return Blank(); }
        internal static Bitmap GetBitmapResource11() { return Blank(); }
        internal static Bitmap GetBitmapResource12() { return Blank(); }
        internal static Bitmap GetBitmapResource13() { return Blank(); }
        internal static Bitmap GetBitmapResource14() { return Blank(); }
        internal static Bitmap GetBitmapResource15() { return Blank(); }
        internal static Bitmap GetBitmapResource16() { return Blank(); }
        internal static Bitmap GetBitmapResource17() { return Blank(); }
        internal static Bitmap GetBitmapResource18() { return Blank(); }
        internal static Bitmap GetBitmapResource21() { return Blank(); }
        internal static Bitmap GetBitmapResource22() { return Blank(); }
    }
}
