namespace CatchUtil.ViewEntity
{
   public class params_shopinfo
    {
        /// <summary>
        /// 淘宝店铺ID
        /// </summary>
        public string taoShopId { get; set; }
        /// <summary>
        /// 拉取后对应的店铺ID
        /// </summary>
        public string toolShopId { get; set; }
        /// <summary>
        /// 店铺地址
        /// </summary>
        public string shopUrl { get; set; }
        /// <summary>
        /// 店铺的类型（天猫（taob2c）,淘宝(taoc2c)）
        /// </summary>
        public string shopType { get; set; }
    }

    /// <summary>
    /// Adds paging and category filters to the shop info, so one object describes a single page
    /// request.
    /// </summary>
    public class params_shopinfo_page: params_shopinfo
    {
        /// <summary>
        /// 拉取的页码
        /// </summary>
        public int page { get; set; }
        /// <summary>
        /// 拉取对应分类的ID
        /// </summary>
        public string catId { get; set; }
        /// <summary>
        /// 拉取对应分类的标题名称
        /// </summary>
        public string catName { get; set; }
    }
}
