/*
 * Models the size chart update reply with only error, message, warning and request_id; with no
 * response wrapper, these fields are all a caller can check.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品尺码表更新返回
    /// </summary>
    public class V21_Update_size_chartResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }
    }
}
