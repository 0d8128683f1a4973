/*
 * Maps the JSON reply of the /PushSpecInfo call. It pairs a source item with a target item and
 * lists, for each variation, the matching source and target SKU with names and prices. Newtonsoft
 * reads these classes through the JsonProperty names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa.Response.shopeeRenrafen
{
    /// <summary>
    /// Top level of the reply: status fields, the item pair and the per-variation list.
    /// </summary>
    public class PushSpecInfoResponse : ShopeeResponse
    {
        /// <summary>
        /// code is kept as text, so a status is compared as a string, not as a number.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
        /// <summary>
        /// Descriptive message that goes with code.
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        [JsonProperty(PropertyName = "item_name")]
        public string Item_name { get; set; }
        /// <summary>
        /// 枪购商品ID
        /// </summary>
        [JsonProperty(PropertyName = "item_id_from")]
        public string Item_id_from { get; set; }
        /// <summary>
        /// 马帮商品ID
        /// </summary>
        [JsonProperty(PropertyName = "item_id_to")]
        public string Item_id_to { get; set; }
        /// <summary>
        /// 同步来源
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }
        /// <summary>
        /// 同步平台
        /// </summary>
        [JsonProperty(PropertyName = "target")]
        public string Target { get; set; }
        /// <summary>
        /// 层数
        /// </summary>
        [JsonProperty(PropertyName = "layer")]
        public int Layer { get; set; }
        /// <summary>
        /// 变参SKU列表
        /// </summary>
        [JsonProperty(PropertyName = "variation_id_list")]
        public List<PushSpecInfoResponse_listItem> Variation_id_list { get; set; }
    }
    /// <summary>
    /// One variation row: each source SKU field has a target SKU field with the same suffix. All
    /// prices are strings, so they must be parsed before any arithmetic.
    /// </summary>
    public class PushSpecInfoResponse_listItem
    {
        /// <summary>
        /// 枪购SKU
        /// </summary>
        [JsonProperty(PropertyName = "sku_id_from")]
        public string Sku_id_from { get; set; }
        /// <summary>
        /// 枪购变参名称
        /// </summary>
        [JsonProperty(PropertyName = "sku_name_from")]
        public string Sku_name_from { get; set; }
        /// <summary>
        /// 枪购变参价格
        /// </summary>
        [JsonProperty(PropertyName = "sku_price_from")]
        public string Sku_price_from { get; set; }
        /// <summary>
        /// 马帮SKU
        /// </summary>
        [JsonProperty(PropertyName = "sku_id_to")]
        public string Sku_id_to { get; set; }
        /// <summary>
        /// 马帮变参SKU
        /// </summary>
        [JsonProperty(PropertyName = "sku_name_to")]
        public string Sku_name_to { get; set; }
        /// <summary>
        /// 马帮变参价格
        /// </summary>
        [JsonProperty(PropertyName = "sku_price_to")]
        public string Sku_price_to { get; set; }
    }
}
