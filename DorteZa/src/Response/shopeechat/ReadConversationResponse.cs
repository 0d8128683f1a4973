/*
 * Adds nothing to ShopeeResponse, so the reply is read using only the base members.
 */
using Newtonsoft.Json; 
using Newtonsoft.Json.Linq;

namespace DorteZa.Response.shopeechat
{
    public class ReadConversationResponse : ShopeeResponse
    {
       
    }
    
}
