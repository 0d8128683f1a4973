using System.Drawing;

namespace Renrafen.ToolBox.Business.Properties
{
    /// <summary>
    /// The host's images (tool icons and marks). Their art is not in the project: each is a blank
    /// placeholder bitmap.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        internal static Bitmap 图片搬家 { get { return Blank(32); } }
        internal static Bitmap 下载升级 { get { return Blank(32); } }
        internal static Bitmap run32_32 { get { return Blank(32); } }
        internal static Bitmap 亮灯提示 { get { return Blank(16); } }
        internal static Bitmap 荐 { get { return Blank(16); } }
        internal static Bitmap _new { get { return Blank(16); } }
        internal static Bitmap 升 { get { return Blank(16); } }
    }
}
