/*
 * Models the update_tier_variation reply: besides error, message, warning and request_id, the
 * response wrapper returns just the item_id of the item concerned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品规格名称更新返回
    /// </summary>
    public class V21_Update_tier_variationResponse : ShopeeResponse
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
        public V21_Update_tier_variationResponse_Response Response { get; set; }
    }

    /// <summary>
    /// Item_id stays 0 when the wrapper lacks the key.
    /// </summary>
    public class V21_Update_tier_variationResponse_Response
    {
        [JsonProperty("item_id")]
        public long Item_id { get; set; }
    }
}
