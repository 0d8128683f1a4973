/*
 * Describes a paged query for one shop's chat messages, filtered by lastTime, timestamp and type.
 * It is sent to its own chat host rather than the partner API.
 */
using System.Collections.Generic;

namespace DorteZa.Request.shopeechat
{
    public class GetShopeeChatMsgRequest : IShopeeRequest<DorteZa.Response.shopeechat.GetShopeeChatMsgResponse>
    {
        public long shopId { get; set; }
        public string lastTime { get; set; }
        public string timestamp { get; set; }
        public int page { get; set; }
        public int pageSize { get; set; }
        public string type { get; set; }

        public string GetApiName()
        {
            return "/api/ShopeeChat/GetShopeeChatMsg";
        }

        public string GetApiUrl()
        {
            // This base address differs from the partner API host used elsewhere. GetApiName
            // supplies the path appended to it.
            string apiUrl = "http://chat-notify.example";

            return apiUrl;
        }

        public IDictionary<string, string> GetParameters()
        {
            // shopId, page and pageSize go in as numbers. If left unset, page and pageSize are 0.
            return new ShopeeDictionary()
            {
            {"shopId",shopId},
            {"lastTime",lastTime},
            {"timestamp",timestamp},

            {"page",page},
            {"pageSize",pageSize},
            {"type",type}
            };
        }
    }
}
