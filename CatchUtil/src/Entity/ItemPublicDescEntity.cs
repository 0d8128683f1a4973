namespace CatchUtil.Entity
{
    /// <summary>
    /// 商品详情-组装后原型
    /// </summary>
    public class ItemPublicDescEntity
    {
        /// <summary>
        /// 类型类型 (1:图片 2:文本)
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 文本信息
        /// </summary>
        public string text { get; set; }
    }
}
