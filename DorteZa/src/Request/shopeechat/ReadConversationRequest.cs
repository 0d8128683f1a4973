/*
 * Describes a conversation call with two ids. The ids are offered both as a parameter set and,
 * through GetJson, as JSON text passed through RijndaelCrypt.EncryptTo.
 */
using Renrafen.CommonUtil;
using DorteZa.Response.shopeechat;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DorteZa.Request.shopeechat
{
    public class ReadConversationRequest : IShopeeRequest<ReadConversationResponse>
    {
        public string conversation_id { get; set; }
        public string last_read_message_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/chat/read_conversation";
        }

        /// <summary>
        /// Only the host is returned here, without the path that GetApiName gives.
        /// </summary>
        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com";
        }
        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new ShopeeDictionary();
            parameters.Add("conversation_id", conversation_id);
            parameters.Add("last_read_message_id", last_read_message_id);
            return parameters;
        }

        public string GetJson()
        {
            // Both ids go in as quoted strings without escaping, so a quote or backslash in either
            // breaks the JSON; for ids 5 and 9 the text is
            // {"conversation_id":"5","last_read_message_id":"9"}.
            var s = "{\"conversation_id\":\"" + conversation_id + "\",\"last_read_message_id\":\"" + last_read_message_id + "\"}";
            s = RijndaelCrypt.EncryptTo(s);
            return s;
        }
    }
}
