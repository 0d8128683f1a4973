using System.Collections.Generic;

namespace CatchAliSDK
{
    /// <summary>
    /// 1688 商品：标题、价格、库存、详情、图片、SKU 属性和 SKU 表、商品属性
    /// </summary>
    public class ItemAlibabaEntity
    {
        public string OfferId { get; set; }
        public string Subject { get; set; }
        public string Price { get; set; }
        public string CanBookedAmount { get; set; }
        public string SpContent { get; set; }
        public IList<ImageList> ImageList { get; set; }
        public IList<string> imgList { get; set; }
        public List<SkuProp> SkuProps { get; set; }
        /// <summary>
        /// 键为 SKU 属性值用 "&gt;" 连接
        /// </summary>
        public Dictionary<string, SkuMap> SkuMap { get; set; }
        public List<ProductFeatureList> ProductFeatureList { get; set; }
    }
}
