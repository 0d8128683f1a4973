/*
 * Maps a shop-information reply into flat string, bool and int fields on the ShopeeResponse base,
 * plus a list of affiliated shop entries that each pair a long id with a region.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Get_shop_infoResponse : DorteZa.Response.ShopeeResponse
    {
        /// <summary>
        /// Has no attribute, so it binds by its own name, Body.
        /// </summary>
        public string Body { get; set; }

        
        [JsonProperty("shop_name")]
        public string Shop_name { get; set; }
        
        [JsonProperty("region")]
        public string Region { get; set; }
        
        [JsonProperty("status")]
        public string Status { get; set; }
        
        /// <summary>
        /// The property is named in lowercase, unlike its siblings. It binds the same is_sip key.
        /// </summary>
        [JsonProperty("is_sip")]
        public bool is_sip { get; set; }
        
        [JsonProperty("is_cb")]
        public bool Is_cb { get; set; }
        
        [JsonProperty("is_cnsc")]
        public bool Is_cnsc { get; set; }
        
        [JsonProperty("request_id")]
        public string Request_id { get; set; }
        
        /// <summary>
        /// Auth_time and Expire_time are ints, so a value above 2,147,483,647 fails to deserialize.
        /// </summary>
        [JsonProperty("auth_time")]
        public int Auth_time { get; set; }
        
        [JsonProperty("expire_time")]
        public int Expire_time { get; set; }
        
        /// <summary>
        /// Null when the key is absent. Each item holds a long shop id and a region string.
        /// </summary>
        [JsonProperty("sip_affi_shops")]
        public List<V2_get_shop_infoResponse_Three_sip_affi_shopsItem> Sip_affi_shops { get; set; }
        
        
    }
    public class V2_get_shop_infoResponse_Three_sip_affi_shopsItem {
        
        [JsonProperty("affi_shop_id")]
        public long Affi_shop_id { get; set; }
        
        [JsonProperty("region")]
        public string Region { get; set; }
        
    }
}
