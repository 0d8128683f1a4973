/*
 * Maps the JSON reply of the global item limit query onto objects. The outer class holds the
 * error, message, warning and request id fields. Its response member carries seven ranges, each a
 * min/max pair: price, stock, name length, description length, image count, and the two tier
 * variation text lengths.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品限制返回
    /// </summary>
    public class V2_Get_global_item_limitResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("response")]
        public V2_Get_global_item_limitResponse_Response Response { get; set; }
    }

    /// <summary>
    /// Each member stays null when its JSON key is absent, so check a range before reading its
    /// bounds.
    /// </summary>
    public class V2_Get_global_item_limitResponse_Response
    {
        [JsonProperty("price_limit")]
        public V2_Get_global_item_limit_Limit Price_limit { get; set; }

        [JsonProperty("stock_limit")]
        public V2_Get_global_item_limit_Limit Stock_limit { get; set; }

        [JsonProperty("global_item_name_length_limit")]
        public V2_Get_global_item_limit_Limit Global_item_name_length_limit { get; set; }

        [JsonProperty("global_item_description_length_limit")]
        public V2_Get_global_item_limit_Limit Global_item_description_length_limit { get; set; }

        [JsonProperty("global_item_image_count_limit")]
        public V2_Get_global_item_limit_Limit Global_item_image_count_limit { get; set; }

        [JsonProperty("tier_variation_name_length_limit")]
        public V2_Get_global_item_limit_Limit Tier_variation_name_length_limit { get; set; }

        [JsonProperty("tier_variation_option_length_limit")]
        public V2_Get_global_item_limit_Limit Tier_variation_option_length_limit { get; set; }
    }

    /// <summary>
    /// Both bounds are plain int. A missing key leaves 0, which can't be told apart from a real
    /// limit of zero.
    /// </summary>
    public class V2_Get_global_item_limit_Limit
    {
        [JsonProperty("min_limit")]
        public int Min_limit { get; set; }

        [JsonProperty("max_limit")]
        public int Max_limit { get; set; }
    }
}
