using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Response.shopeechat
{
    /// <summary>
    /// 标记会话未读返回
    /// </summary>
    public class UnreadConversationResponse : ShopeeResponse
    {
    }
}
