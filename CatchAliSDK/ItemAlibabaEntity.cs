using System.Collections.Generic;

namespace CatchAliSDK
{
    /// <summary>
    /// 采集到的1688商品
    /// </summary>
    public class ItemAlibabaEntity
    {
        public string OfferId { get; set; }

        public string Subject { get; set; }

        /// <summary>
        /// 商品价格（无 sku 价格时使用）
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// 可售数量
        /// </summary>
        public string CanBookedAmount { get; set; }

        /// <summary>
        /// 商品描述（HTML）
        /// </summary>
        public string SpContent { get; set; }

        /// <summary>
        /// 主图地址
        /// </summary>
        public IList<string> imgList { get; set; }

        /// <summary>
        /// 主图（imgList 为空时使用）
        /// </summary>
        public IList<ImageList> ImageList { get; set; }

        public List<SkuProp> SkuProps { get; set; }

        /// <summary>
        /// sku，键为各规格值以 ";" 连接
        /// </summary>
        public Dictionary<string, SkuMap> SkuMap { get; set; }

        public List<ProductFeatureList> ProductFeatureList { get; set; }
    }
}
