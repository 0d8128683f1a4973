namespace CatchUtil.Entity
{
    /// <summary>
    /// 返回类型为shop.items.get获取商品信息API返回的结果集对象。
    /// </summary>
    public class RenrafenAPIShopItemsResponse : RenrafenAPIBaseResponse
    {
        /// <summary>
        /// 商品信息
        /// </summary>
        public ShopItemsEntity data { get; set; }
    }
}
