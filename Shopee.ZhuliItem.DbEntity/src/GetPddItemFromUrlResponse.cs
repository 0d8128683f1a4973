/*
 * Newtonsoft.Json binds the object under result to goodInfo. Its lists carry the top and detail
 * images, the SKUs, and each SKU's spec key and value pairs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 拼多多商品页的商品数据（页面 JSON 包成 {result: ...} 读入；Body 是原文）
    /// </summary>
    public class GetPddItemFromUrlResponse
    {
        /// <summary>
        /// Body has no JsonProperty attribute, so it is only filled by a JSON property of the same
        /// name.
        /// </summary>
        public string Body { get; set; }

        [JsonProperty("result")]
        public PddGoodInfo goodInfo { get; set; }
    }

    public class PddGoodInfo
    {
        public string goodsID { get; set; }
        public string goods_name { get; set; }
        public string goods_desc { get; set; }
        public string thumb_url { get; set; }
        public string hdThumbUrl { get; set; }
        public decimal market_price { get; set; }
        /// <summary>
        /// Gallery and SKU lists stay null when the JSON lacks them, so readers must check before
        /// iterating.
        /// </summary>
        public List<PddGallery> topGallery { get; set; }
        public List<PddGallery> detailGallery { get; set; }
        public List<PddGoodSku> skus { get; set; }
    }

    public class PddGallery
    {
        public string url { get; set; }
    }

    public class PddGoodSku
    {
        public string skuId { get; set; }
        public string thumb_url { get; set; }
        public int quantity { get; set; }
        public decimal group_price { get; set; }
        public decimal normal_price { get; set; }
        public List<PddGoodSpec> specs { get; set; }
    }

    public class PddGoodSpec
    {
        public string spec_key { get; set; }
        public string spec_value { get; set; }
    }
}
