/*
 * Holds the parts of one chat message body, each property read or written under its snake_case
 * JSON key. Any property may stay null when it is not used.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Request.shopeechat
{
    /// <summary>
    /// 消息内容
    /// </summary>
    public class content
    {
        [JsonProperty("text")]
        public string text { get; set; }

        [JsonProperty("sticker_id")]
        public string sticker_id { get; set; }

        [JsonProperty("sticker_package_id")]
        public string sticker_package_id { get; set; }

        [JsonProperty("image_url")]
        public string image_url { get; set; }

        [JsonProperty("order_sn")]
        public string order_sn { get; set; }
    }
}
