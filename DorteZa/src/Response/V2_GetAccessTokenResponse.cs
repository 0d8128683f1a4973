using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;


namespace DorteZa.Response
{
    /// <summary>
    /// V2 Access Token
    /// </summary>    
    public class V2_GetAccessTokenResponse : ShopeeResponse
    {
        /// <summary>
        /// Carries no JsonProperty attribute. By its name it holds the raw response text.
        /// </summary>
        public string Body { get; set; }

        ///<summary>
        ///access_token
        ///</summary>
        [JsonProperty("access_token")]
        public string access_token { get; set; }
        ///<summary>
        ///refresh_token
        ///</summary>
        [JsonProperty("refresh_token")]
        public string refresh_token { get; set; }
        ///<summary>
        ///request_id
        ///</summary>
        [JsonProperty("request_id")]
        public string request_id { get; set; }
        ///<summary>
        ///error
        ///</summary>
        [JsonProperty("error")]
        public string error { get; set; }
        ///<summary>
        ///msg
        ///</summary>
        [JsonProperty("message")]
        public string msg { get; set; }

        ///<summary>
        ///access token’s expiry time
        ///</summary>
        [JsonProperty("expire_in")]
        public int expire_in { get; set; }

        ///<summary>
        ///List of merchant_id which the seller has authorised
        ///</summary>
        [JsonProperty("merchant_id_list")]
        public List<string> merchant_id_list { get; set; }

        ///<summary>
        ///List of shop_id which the seller has authorised
        ///</summary>
        [JsonProperty("shop_id_list")]
        public List<string> shop_id_list { get; set; }
    }
}
