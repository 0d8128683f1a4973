namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 商品规格的属性类
    /// </summary>
    public class goodsSpec
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 店铺的ID
        /// </summary>
        public int shopId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 站点编号
        /// </summary>
        public string siteNo { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goods_name { get; set; }
        /// <summary>
        /// 属性1
        /// </summary>
        public string spec1 { get; set; }
        /// <summary>
        /// 属性2
        /// </summary>
        public string spec2{ get; set; }

    }
}
