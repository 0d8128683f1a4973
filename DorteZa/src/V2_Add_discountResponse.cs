/*
 * Maps the reply of a v2 discount creation: error and message text, request ID, the response body
 * read as a string and the new discount's ID.
 */
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// V2添加除活动
    /// </summary>
    public class V2_Add_discountResponse : ShopeeResponse
    {
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }
        [JsonProperty(PropertyName = "request_id")]
        public string Request_id { get; set; }
        /// <summary>
        /// Read through RawJsonStringConverter into a string instead of a typed object.
        /// </summary>
        [JsonProperty(PropertyName = "response")]
        [JsonConverter(typeof(RawJsonStringConverter))]
        public string  Response { get; set; }
        /// <summary>
        /// 除活动ID
        /// </summary>
        [JsonProperty(PropertyName = "discount_id")]
        public string  Discount_id { get; set; }
    }
}
