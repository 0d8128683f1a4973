/*
 * Maps the publishable shop reply. The envelope's response wraps a list of shops, each a shop id
 * with its region.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 可铺货店铺返回
    /// </summary>
    public class V2_Get_publishable_shopResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("response")]
        public V2_Get_publishable_shopResponse_Response Response { get; set; }
    }

    public class V2_Get_publishable_shopResponse_Response
    {
        /// <summary>
        /// Null when the key is absent and empty when the server sends an empty array, so handle
        /// both before iterating.
        /// </summary>
        [JsonProperty("publishable_shop")]
        public List<V2_Get_publishable_shop_Shop> Publishable_shop { get; set; }
    }

    public class V2_Get_publishable_shop_Shop
    {
        [JsonProperty("shop_id")]
        public long Shop_id { get; set; }

        /// <summary>
        /// Region is left as the raw string from the reply.
        /// </summary>
        [JsonProperty("shop_region")]
        public string Shop_region { get; set; }
    }
}
