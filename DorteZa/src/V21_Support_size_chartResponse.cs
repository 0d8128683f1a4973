/*
 * Deserializes a size-chart support reply: the envelope fields error, message, warning and
 * request_id, plus a nested object holding one bool, Support_size_chart.
 */
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    public class V21_Support_size_chartResponse: ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("Response")]
        public V21_Support_size_chart_Response Response { get; set; }



    }

    public class V21_Support_size_chart_Response
    {

        [JsonProperty("Support_size_chart")]
        public bool Support_size_chart { get; set; }
       
    }
}
