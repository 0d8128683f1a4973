/*
 * Maps four top-level string keys (error, message, warning and request_id) onto the ShopeeResponse
 * base. No other payload is mapped.
 */
using Newtonsoft.Json;

namespace DorteZa
{
    public class V21_Delete_modelResponse : DorteZa.Response.ShopeeResponse
    {

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
        
        [JsonProperty("warning")]
        public string Warning { get; set; }
        
        [JsonProperty("request_id")]
        public string Request_id { get; set; }
        
    }
}
