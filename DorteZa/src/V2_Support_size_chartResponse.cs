/*
 * Maps a reply that says whether size charts are supported, with request_id, error and msg; the
 * last is read from the key msg rather than message.
 */
using Newtonsoft.Json;
using DorteZa.Response;
namespace DorteZa
{
    public class V2_Support_size_chartResponse : ShopeeResponse
    {
        public string Body { get; set; }
        [JsonProperty("request_id")]
        public string request_id { get; set; }
        [JsonProperty("error")]
        public string error { get; set; }
        [JsonProperty("msg")]
        public string msg { get; set; }
        [JsonProperty("response")]
        public V2_Support_size_chartResponse_Response Response { get; set; }
    }

    public class V2_Support_size_chartResponse_Response
    {
        /// <summary>
        /// A missing flag reads as false.
        /// </summary>
        [JsonProperty("support_size_chart")]
        public bool Support_size_chart { get; set; }
    }
}
