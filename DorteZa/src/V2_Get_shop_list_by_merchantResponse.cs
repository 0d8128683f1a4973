/*
 * Maps one page of shops under a merchant. Shop ids sit in a flat list at the top level, and More
 * tells whether another page follows.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商户名下店铺返回
    /// </summary>
    public class V2_Get_shop_list_by_merchantResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("shop_list")]
        public List<V2_Get_shop_list_by_merchant_Shop_list> Shop_list { get; set; }

        /// <summary>
        /// False when the key is missing, which reads the same as the last page.
        /// </summary>
        [JsonProperty("more")]
        public bool More { get; set; }
    }

    public class V2_Get_shop_list_by_merchant_Shop_list
    {
        [JsonProperty("shop_id")]
        public long Shop_id { get; set; }
    }
}
