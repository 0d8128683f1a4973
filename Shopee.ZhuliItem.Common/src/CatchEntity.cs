using System.Collections.Generic;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 从来源站点抓取到的一件商品
    /// </summary>
    public class CatchEntity
    {
        public string goodsName { get; set; }
        /// <summary>
        /// 详情（HTML）
        /// </summary>
        public string goodsContent { get; set; }
        /// <summary>
        /// 详情里的图片
        /// </summary>
        public List<string> goodsContentImgList { get; set; }
        /// <summary>
        /// 主图
        /// </summary>
        public List<string> imgList { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// 商品编码（货号）
        /// </summary>
        public string onlinekey { get; set; }
        public List<CatchSku> skuList { get; set; }
        /// <summary>
        /// 属性名 → 属性值列表，如 颜色 → 红,白
        /// </summary>
        public Dictionary<string, List<string>> SkuPropertyDic { get; set; }
        /// <summary>
        /// 属性值 → 图片
        /// </summary>
        public Dictionary<string, string> PropertyPicDic { get; set; }
    }
}
