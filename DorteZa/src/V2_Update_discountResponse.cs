/*
 * Maps the reply of a v2 discount update: error and message text, request ID, the response body as
 * a string, discount ID and modify time.
 */
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// V2修改除活动
    /// </summary>
    public class V2_Update_discountResponse : ShopeeResponse
    {
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }

        [JsonProperty(PropertyName = "request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// Read through RawJsonStringConverter into a string instead of a typed object.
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
        /// Kept as text; no time parsing is done.
        /// </summary>
        [JsonProperty(PropertyName = "modify_time")]
        public string Modify_time { get; set; }
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
