/*
 * Holds a parsed reply carrying an item id, a message, a request id and an error, each mapped from
 * its JSON key by Newtonsoft. Body has no attribute, so it binds only to a key named Body and
 * otherwise stays null.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    public class DelItemResponse : ShopeeResponse
    {
        public string Body { get; set; }
        
        ///<summary>
        ///item_id
        ///</summary>
        [JsonProperty("item_id")]
        public long item_id { get; set; }
        ///<summary>
        ///msg
        ///</summary>
        [JsonProperty("msg")]
        public string msg { get; set; }
        

        ///<summary>
        ///Request ID
        ///</summary>
        [JsonProperty("request_id")]
        public string request_id { get; set; }
        ///<summary>
        ///error
        ///</summary>
        [JsonProperty("error")]
        public string error { get; set; }
    }
}
