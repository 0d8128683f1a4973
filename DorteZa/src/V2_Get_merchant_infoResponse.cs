/*
 * Holds the merchant info reply. Error, message and request id sit beside the merchant fields at
 * the top level, with no nested response object, unlike most replies in this set.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商户信息返回
    /// </summary>
    public class V2_Get_merchant_infoResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("merchant_name")]
        public string Merchant_name { get; set; }

        /// <summary>
        /// Defaults to false when the key is missing from the reply.
        /// </summary>
        [JsonProperty("is_cnsc")]
        public bool Is_cnsc { get; set; }

        /// <summary>
        /// Auth_time and Expire_time are numeric timestamps kept as long; no unit conversion
        /// happens here.
        /// </summary>
        [JsonProperty("auth_time")]
        public long Auth_time { get; set; }

        [JsonProperty("expire_time")]
        public long Expire_time { get; set; }

        [JsonProperty("merchant_currency")]
        public string Merchant_currency { get; set; }

        [JsonProperty("merchant_region")]
        public string Merchant_region { get; set; }
    }
}
