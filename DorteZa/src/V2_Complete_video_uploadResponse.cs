/*
 * Maps the complete video upload reply: error, message and request id, plus a Body property with
 * no JSON key of its own.
 */
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    public class V2_Complete_video_uploadResponse : ShopeeResponse
    {
        public string Body { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }
    }
}
