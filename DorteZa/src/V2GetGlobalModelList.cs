/*
 * JSON model for the reply listing a global item's models. An envelope carries error, message,
 * warning and request id, plus a Response holding the tier definitions and the global models. Each
 * tier has named options with an optional image. Each global model carries a SKU, one price
 * object, a list of stock entries and its tier indexes.
 */
using System.Collections.Generic;
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using Newtonsoft.Json;
using DorteZa.Util;

namespace DorteZa
{
    public class V2_Get_global_model_listResponse : ShopeeResponse
    {
        /// <summary>
        /// Body格式
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// 错误
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// Unlike the V21 models, this envelope and all nested keys are lower-case, such as
        /// "response" and "global_model_id".
        /// </summary>
        [JsonProperty("response")]
        public V2_Get_global_model_listResponse_Response Response { get; set; }

    }

    public class V2_Get_global_model_listResponse_Image
    {
        [JsonProperty("image_url")]
        public string Image_url { get; set; }

        [JsonProperty("image_id")]
        public string Image_id { get; set; }

    }

    public class V2_Get_global_model_listResponse_Three_option_listItem
    {
        [JsonProperty("option")]
        public string Option { get; set; }

        [JsonProperty("image")]
        public V2_Get_global_model_listResponse_Image Image { get; set; }

    }

    /// <summary>
    /// Name is the tier's name and Option_list holds its options in reply order.
    /// </summary>
    public class V2_Get_global_model_listResponse_Three_tier_variationItem
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("option_list")]
        public List<V2_Get_global_model_listResponse_Three_option_listItem> Option_list { get; set; }

    }

    public class V2_Get_global_model_listResponse_Price_info
    {
        [JsonProperty("original_price")]
        public double Original_price { get; set; }

    }

    /// <summary>
    /// Each stock entry gives a stock type, a location id as text and three int counts: current,
    /// normal and reserved.
    /// </summary>
    public class V2_Get_global_model_listResponse_Three_stock_infoItem
    {
        [JsonProperty("stock_type")]
        public int Stock_type { get; set; }

        [JsonProperty("stock_location_id")]
        public string Stock_location_id { get; set; }

        [JsonProperty("current_stock")]
        public int Current_stock { get; set; }

        [JsonProperty("normal_stock")]
        public int Normal_stock { get; set; }

        [JsonProperty("reserved_stock")]
        public int Reserved_stock { get; set; }

    }

    public class V2_Get_global_model_listResponse_Three_global_modelItem
    {
        /// <summary>
        /// A long, as in the V21 models, because the ids can exceed the int range.
        /// </summary>
        [JsonProperty("global_model_id")]
        public long Global_model_id { get; set; }

        [JsonProperty("global_model_sku")]
        public string Global_model_sku { get; set; }

        /// <summary>
        /// Price_info is a single object per model here, not a list as in the V21 tier-variation
        /// model.
        /// </summary>
        [JsonProperty("price_info")]
        public V2_Get_global_model_listResponse_Price_info Price_info { get; set; }

        [JsonProperty("stock_info")]
        public List<V2_Get_global_model_listResponse_Three_stock_infoItem> Stock_info { get; set; }

        /// <summary>
        /// [1, 0]
        /// </summary>
        [JsonProperty("tier_index")]
        public List<int> Tier_index { get; set; }
    }

    /// <summary>
    /// Tier_variation and Global_model are both lists, and either is null when its key is missing.
    /// </summary>
    public class V2_Get_global_model_listResponse_Response
    {
        [JsonProperty("tier_variation")]
        public List<V2_Get_global_model_listResponse_Three_tier_variationItem> Tier_variation { get; set; }

        [JsonProperty("global_model")]
        public List<V2_Get_global_model_listResponse_Three_global_modelItem> Global_model { get; set; }
    }
}
