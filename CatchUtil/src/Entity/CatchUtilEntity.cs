namespace CatchUtil.Entity
{
    /// <summary>
    /// All fields are strings and may be null; sellerType is expected to hold B or C as documented
    /// below.
    /// </summary>
    public class TaoShopEntity
    {
        /// <summary>
        /// 店铺类型：B：商城店（天猫）  C：集市店（淘宝）
        /// </summary>
        public string sellerType { get; set; }
        /// <summary>
        /// 当前ShopID
        /// </summary>
        public string shopId { get; set; }
        /// <summary>
        /// 当前Subdomain
        /// </summary>
        public string subDomain { get; set; }
    }
    /// <summary>
    /// 采集视频
    /// </summary>
    public class TaoBaoItemVideoEntity
    {
        /// <summary>
        /// 是否为浏览器采集
        /// </summary>
        public bool isGet { get; set; }
        /// <summary>
        /// 当前Url
        /// </summary>
        public string url { get; set; }
    }
    /// <summary>
    /// 商品Sku实体
    /// </summary>
    public class TaoBaoItemSkuEntity
    {
        /// <summary>
        /// 现价
        /// </summary>
        public string price { get; set; }
        /// <summary>
        /// 原价
        /// </summary>
        public string originalPrice { get; set; }
        /// <summary>
        /// Sku属性值
        /// </summary>
        public string propPath { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// Sku标识
        /// </summary>
        public string skuId { get; set; }
    }
    /// <summary>
    /// 点击浏览标签的实体
    /// </summary>
    public class CatchItemUrlViewEntity
    {
        /// <summary>
        /// Price and sales fields are kept as text, so they sort and compare as strings until
        /// parsed.
        /// </summary>
        public string ItemName { get; set; }
        public string ItemShop { get; set; }
        public string ItemPrice { get; set; }
        public string ItemSaleNum { get; set; }
        public string ItemUrl { get; set; }
        public string ItemNormalPrice { get; set; }
        public string MarketPrice { get; set; }
        /// <summary>
        /// Numeric columns default to zero when unset, so a zero coupon, stock or earning cannot be
        /// told apart from a missing one.
        /// </summary>
        public decimal colCouponDiscount { get; set; }
        public int colCouponRemainQuantity { get; set; }
        public decimal colEarn { get; set; }
        public decimal colPercent { get; set; }
        public string colImage { get; set; }
    }
}
