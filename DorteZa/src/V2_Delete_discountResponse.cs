/*
 * Maps the reply of a v2 discount deletion: error and message text, the response body as a string,
 * the discount ID, modify time and request ID.
 */
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// V2删除除活动
    /// </summary>
    public class V2_Delete_discountResponse:ShopeeResponse
    {
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }

        /// <summary>
        /// Read through RawJsonStringConverter into a string, so its inner fields are not mapped
        /// here.
        /// </summary>
        [JsonProperty(PropertyName = "response")]
        [JsonConverter(typeof(RawJsonStringConverter))]
        public string Response { get; set; }

        /// <summary>
        /// 除活动ID
        /// </summary>
        [JsonProperty(PropertyName = "discount_id")]
        public string Discount_id { get; set; }

        /// <summary>
        /// Kept as text with no time conversion.
        /// </summary>
        [JsonProperty(PropertyName = "modify_time")]
        public string Modify_time { get; set; }

        [JsonProperty(PropertyName = "request_id")]
        public string Request_id { get; set; }
    }
}
