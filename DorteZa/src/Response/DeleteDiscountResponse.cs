/*
 * Holds the discount delete reply as strings (message, discount id, modify time and request id),
 * plus a body property with no JSON key.
 */
using Newtonsoft.Json;

namespace DorteZa.Response
{
    public class DeleteDiscountResponse : ShopeeResponse
    {
        public string body { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("discount_id")]
        public string Discount_id { get; set; }

        [JsonProperty("modify_time")]
        public string Modify_time { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }
    }
}
