namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// Prices and sales count are held as strings, as captured, so any arithmetic needs parsing
    /// first.
    /// </summary>
    public class CatchItemUrlViewEntity
    {
        /// <summary>
        /// 商品标题
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 商品店铺
        /// </summary>
        public string ItemShop { get; set; }
        /// <summary>
        /// 商品折扣价
        /// </summary>
        public string ItemPrice { get; set; }
        /// <summary>
        /// 商品销量
        /// </summary>
        public string ItemSaleNum { get; set; }
        /// <summary>
        /// 商品的URL
        /// </summary>
        public string ItemUrl { get; set; }
        /// <summary>
        /// 商品原价
        /// </summary>
        public string ItemNormalPrice { get; set; }
        /// <summary>
        /// 商品的白菜价
        /// </summary>
        public string MarketPrice { get; set; }

        /*-----------------优惠券的属性-------------------------------*/
        //优惠力度
        public decimal colCouponDiscount { get; set; }
        //优惠券剩余数量
        public int colCouponRemainQuantity { get; set; }
        //预估收入
        public decimal colEarn { get; set; }
        //分成比例
        public decimal colPercent { get; set; }
    }
}
