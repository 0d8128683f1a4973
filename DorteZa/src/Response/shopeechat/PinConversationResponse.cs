using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Response.shopeechat
{
    /// <summary>
    /// 置顶会话返回
    /// </summary>
    public class PinConversationResponse : ShopeeResponse
    {
    }
}
