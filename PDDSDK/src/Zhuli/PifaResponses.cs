using System.Collections.Generic;

namespace PDDZHULISDK
{
    /// <summary>
    /// 批发商品详情
    /// </summary>
    public class PifaQueryGoodsDetailResponse
    {
        public PifaQueryGoodsDetailResult Result { get; set; }
    }

    public class PifaQueryGoodsDetailResult
    {
        public string goodsId { get; set; }
        public string goodsName { get; set; }
        /// <summary>
        /// 最低批发价，单位分
        /// </summary>
        public string minWholesalePrice { get; set; }
        public List<goodsSkuInfo> goodsSkuInfos { get; set; }
        public List<goodsCarouselInfo> goodsCarouselInfos { get; set; }
    }

    /// <summary>
    /// 批发商品的 sku；groupPrice 单位分
    /// </summary>
    public class goodsSkuInfo
    {
        public string skuId { get; set; }
        public List<skuSpec> skuSpecs { get; set; }
        public string thumbUrl { get; set; }
        /// <summary>
        /// A string in fen, so "1999" is 19.99 yuan.
        /// </summary>
        public string groupPrice { get; set; }
        /// <summary>
        /// Kept as a string. Parse it before comparing amounts.
        /// </summary>
        public string quantity { get; set; }
    }

    public class skuSpec
    {
        public string specKey { get; set; }
        public string specValue { get; set; }
    }

    /// <summary>
    /// 轮播图
    /// </summary>
    public class goodsCarouselInfo
    {
        public string url { get; set; }
    }

    /// <summary>
    /// 批发商品的属性和详情图
    /// </summary>
    public class PifaQueryGoodsPropertyResponse
    {
        public PifaQueryGoodsProperty_Result Result { get; set; }
    }

    public class PifaQueryGoodsProperty_Result
    {
        public List<PifaQueryGoodsProperty_GoodsPropertyTextsItem> GoodsPropertyTexts { get; set; }
        public List<PifaQueryGoodsProperty_GoodsPropertyInfosItem> GoodsPropertyInfos { get; set; }
    }

    public class PifaQueryGoodsProperty_GoodsPropertyTextsItem
    {
        public string PropertyName { get; set; }
        public List<string> PropertyValues { get; set; }
    }

    public class PifaQueryGoodsProperty_GoodsPropertyInfosItem
    {
        public string Url { get; set; }
    }

    /// <summary>
    /// 按件数计算各 sku 的批发价和可售数量
    /// </summary>
    public class PifaQueryCalAllSkuPriceResponse
    {
        public PifaQueryCalAllSkuPrice_Result Result { get; set; }
    }

    public class PifaQueryCalAllSkuPrice_Result
    {
        public List<PifaQueryCalAllSkuPrice_skuCalPricesItem> SkuCalPrices { get; set; }
    }

    public class PifaQueryCalAllSkuPrice_skuCalPricesItem
    {
        /// <summary>
        /// A long here, while goodsSkuInfo.skuId is a string. Compare the two only after
        /// converting.
        /// </summary>
        public long SkuId { get; set; }
        /// <summary>
        /// Nullable, so a missing or null quantity stays null rather than becoming 0.
        /// </summary>
        public int? Quantity { get; set; }
    }
}
