/*
 * Models the end_discount reply: beside error, message, warning and request_id, the response
 * wrapper returns the discount id and a modify time, both longs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 提前结束促销返回
    /// </summary>
    public class V2_End_discountResponse : ShopeeResponse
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
        public V2_End_discountResponse_Response Response { get; set; }
    }

    public class V2_End_discountResponse_Response
    {
        [JsonProperty("discount_id")]
        public long Discount_id { get; set; }

        /// <summary>
        /// Modify_time reads 0 when the key is missing.
        /// </summary>
        [JsonProperty("modify_time")]
        public long Modify_time { get; set; }
    }
}
