/*
 * Reply to sending a chat message, giving the recipient id, the message id and type, the
 * conversation id and the creation time.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Response.shopeechat
{
    /// <summary>
    /// 发送消息返回
    /// </summary>
    public class SendMessageResponse : ShopeeResponse
    {
        [JsonProperty("to_id")]
        public long to_id { get; set; }

        [JsonProperty("message_id")]
        public string message_id { get; set; }

        [JsonProperty("message_type")]
        public string message_type { get; set; }

        [JsonProperty("conversation_id")]
        public string conversation_id { get; set; }

        /// <summary>
        /// A long number as sent in the reply; 0 when absent.
        /// </summary>
        [JsonProperty("created_timestamp")]
        public long created_timestamp { get; set; }
    }
}
