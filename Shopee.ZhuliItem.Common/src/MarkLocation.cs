namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 水印（或叠加图片）在底图上的位置
    /// </summary>
    public enum MarkLocation
    {
        /// <summary>
        /// Order is row by row: value % 3 gives the column and value / 3 the row in
        /// PictureWaterMark, so reordering moves marks.
        /// </summary>
        LeftTop,
        Top,
        RightTop,
        Left,
        Middle,
        Right,
        LeftBottom,
        Bottom,
        RightBottom
    }
}
