/*
 * Chat message reply whose data is kept as a JToken, so any object, array or value shape is held
 * without a fixed class.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;
using Newtonsoft.Json.Linq;

namespace DorteZa.Response.shopeechat
{
    /// <summary>
    /// 聊天消息返回，data为服务端原样的消息数据
    /// </summary>
    public class GetShopeeChatMsgResponse : ShopeeResponse
    {
        [JsonProperty("data")]
        public JToken data { get; set; }
    }
}
