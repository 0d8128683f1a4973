/*
 * Describes a chat message send with a recipient id, message type, content object and order
 * number. These are exposed both as a parameter set and, via GetJson, as hand-built JSON passed
 * through RijndaelCrypt.EncryptTo.
 */
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using DorteZa.Response.shopeechat;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DorteZa.Request.shopeechat
{
    public class SendMessageRequest : IShopeeRequest<SendMessageResponse>
    {
        public int to_id { get; set; }
        public string message_type { get; set; }
        public content content { get; set; }
        public string order_sn { get; set; }

        public string GetApiName()
        {
            return "/api/v2/chat/send_message";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com";
        }
        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new ShopeeDictionary();
            parameters.Add("to_id", to_id.ToString());
            // ToString is called on message_type, so it must not be null here.
            parameters.Add("message_type", message_type.ToString());
            parameters.Add("content", JsonConvert.SerializeObject(content));
            parameters.Add("order_sn", order_sn);
            return parameters;
        }

        public string GetJson()
        {
            // to_id is quoted, so 42 becomes "to_id":"42". content is inserted unquoted through
            // its string conversion, so that conversion must itself yield JSON text.
            var s = "{\"to_id\":\"" + to_id + "\",\"message_type\":\"" + message_type + "\",\"content\":" + content + ",\"order_sn\":\"" + order_sn + "\"}";
            s = RijndaelCrypt.EncryptTo(s);
            return s;
        }
    }
}
