/*
 * Maps the global item edit reply: error, message, warning and request id, plus a typed response
 * object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品编辑返回
    /// </summary>
    public class V2_Update_global_itemResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// Null if the reply has no response key.
        /// </summary>
        [JsonProperty("response")]
        public V2_Update_global_itemResponse_Response Response { get; set; }
    }
}
