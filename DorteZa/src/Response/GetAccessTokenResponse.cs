using System.Runtime.Serialization.Json;
using Newtonsoft.Json;


namespace DorteZa.Response
{
	/// <summary>
	/// 虾皮授权平台-获取授权Token
	/// </summary>    
	public class GetAccessTokenResponse : ShopeeResponse
    {
        /// <summary>
        /// Same token fields as V2_GetAccessTokenResponse, but without the merchant and shop id
        /// lists.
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
    }
}
