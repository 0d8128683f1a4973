/*
 * Describes the v2 chat call that pins one conversation. It offers the ID as a form parameter
 * through GetParameters and as an encrypted JSON body through GetJson.
 */
using DorteZa.Response.shopeechat;
using Renrafen.CommonUtil;
using System.Collections.Generic;

namespace DorteZa.Request.shopeechat
{
    /// <summary>
    /// 会话置顶
    /// </summary>
    public class PinConversationRequest : IShopeeRequest<PinConversationResponse>
    {
        /// <summary>
        /// 会话ID，买家会话ID或者系统会话ID，例如20001000
        /// </summary>
        public long conversation_id { get; set; }

        /// <summary>
        /// Path only; GetApiUrl returns just the host to put in front of it.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v2/chat/pin_conversation";
        }

        public string GetApiUrl()
        {
            // Returns only the host; the path comes from GetApiName.
            return "https://partner.shopeemobile.com";
        }

        /// <summary>
        /// conversation_id is a long and is handed to ShopeeDictionary as a number, with no
        /// conversion to text here.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary
            {
                {"conversation_id", conversation_id },
            };
            return parameters;
        }

        /// <summary>
        /// Builds the request body for callers that send JSON instead of form parameters.
        /// </summary>
        public string GetJson()
        {
            // The ID is a number, so it is written without quotes; an ID of 20001000 gives
            // {"conversation_id": 20001000}.
            string CMD = "{\"conversation_id\": "+ conversation_id + "}";
            // The JSON is returned only in its encrypted form; the plain text is not kept.
            CMD = RijndaelCrypt.EncryptTo(CMD);
            return CMD;
        }
    }
}
