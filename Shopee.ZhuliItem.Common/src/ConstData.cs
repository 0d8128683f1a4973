/*
 * Declares two enums; CompressSize members carry explicit numeric values.
 */
using System.Drawing;

namespace Shopee.ZhuliItem.Common
{
    public enum CompressSize { None = 0, Compress4 = 4, Compress9 = 9, Compress16 = 16, Compress32 = 32}
    public enum MarkType { Text = 0, Image = 1}
}
