namespace CatchUtil.Entity
{
    /// <summary>
    /// Internal, so only this assembly can build these paging parameters.
    /// </summary>
    class AliViewParamsEntity
    {
        /// <summary>
        /// 当前店铺地址
        /// </summary>
        public string shopUrl { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int page { get; set; }
        /// <summary>
        /// 拉取对应分类的商品
        /// </summary>
        public string catId { get; set; }
        /// <summary>
        /// 拉取对应分类的商品标题名
        /// </summary>
        public string catName { get; set; }
    }
}
