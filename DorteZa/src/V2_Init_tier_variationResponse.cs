/*
 * Maps the tier variation setup reply: error fields in the envelope and, inside response, the id
 * of the global item.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品初始化款式返回
    /// </summary>
    public class V2_Init_tier_variationResponse : ShopeeResponse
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
        public V2_Init_tier_variationResponse_Response Response { get; set; }
    }

    public class V2_Init_tier_variationResponse_Response
    {
        /// <summary>
        /// Stays 0 if the response object lacks the key; the whole Response stays null if the
        /// server omits it.
        /// </summary>
        [JsonProperty("global_item_id")]
        public long Global_item_id { get; set; }
    }
}
