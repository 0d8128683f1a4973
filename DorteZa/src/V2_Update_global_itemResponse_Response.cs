/*
 * Holds global_item_id, a long, read by Newtonsoft.Json from a reply.
 */
using Newtonsoft.Json;


namespace DorteZa
{
    public class V2_Update_global_itemResponse_Response
    {
        
        [JsonProperty("global_item_id")]
        public long Global_item_id { get; set; }
    }
}
