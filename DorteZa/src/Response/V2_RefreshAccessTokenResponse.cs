/*
 * JSON model for the reply to the token refresh call, which ShopeeClient.Execute sends when the
 * api name contains "auth/access_token/get"; each property is bound to its lower-case JSON key.
 */
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using Newtonsoft.Json;
using DorteZa.Util;

namespace DorteZa.Response
{
    /// <summary>
    /// Response部分
    /// </summary>
    public class V2_RefreshAccessTokenResponse : ShopeeResponse
    {
        public string Body { get; set; }

        /// <summary>
        /// 访问令牌
        /// </summary>
        [JsonProperty("access_token")]
        public string access_token { get; set; }

        /// <summary>
        /// 刷新令牌
        /// </summary>
        [JsonProperty("refresh_token")]
        public string refresh_token { get; set; }

        [JsonProperty("request_id")]
        public string request_id { get; set; }

        [JsonProperty("error")]
        public string error { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        [JsonProperty("expire_in")]
        public int expire_in { get; set; }

        [JsonProperty("merchant_id")]
        public int merchant_id { get; set; }

        [JsonProperty("partner_id")]
        public int partner_id { get; set; }

        /// <summary>
        /// Shop_id is a long while merchant_id and partner_id are int. The attribute keeps the key
        /// "shop_id" despite the capitalised property name.
        /// </summary>
        [JsonProperty("shop_id")]
        public long Shop_id { get; set; }
    }
}
