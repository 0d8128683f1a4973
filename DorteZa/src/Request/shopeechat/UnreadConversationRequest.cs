/*
 * Wraps one conversation id for the unread conversation call, either as a plain parameter via
 * GetParameters or as an encrypted JSON string via GetJson.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace DorteZa.Request.shopeechat
{
    public class UnreadConversationRequest : IShopeeRequest<Response.shopeechat.UnreadConversationResponse>
    {
        public string conversation_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/chat/unread_conversation";
        }

        public string GetApiUrl()
        {
            // Returns only the host; the path comes from GetApiName.
            return "https://partner.shopeemobile.com";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();

            parameters.Add("conversation_id", conversation_id);
            return parameters;
        }

        public string GetJson()
        {
            // Concatenated as is, so a null id yields {"conversation_id":""} before encryption.
            string json = "{\"conversation_id\":\"" + conversation_id + "\"}";
            json = RijndaelCrypt.EncryptTo(json);
            return json;
        }
    }
}
