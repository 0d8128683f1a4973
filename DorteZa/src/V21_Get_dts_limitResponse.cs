/*
 * Maps a days-to-ship limit reply. Error fields sit at the top level; under Response are a
 * Min_limit/Max_limit pair and the non-pre-order days-to-ship value.
 */
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    public class V21_Get_dts_limitResponse : ShopeeResponse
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
        public V21_Get_dts_limit_Response Response { get; set; }

    }

    public class V21_Get_dts_limit_Response
    {
        [JsonProperty("Days_to_ship_limit")]
        public V21_Get_dts_limit_Days_to_ship_limit Days_to_ship_limit { get; set; }

        /// <summary>
        /// Stays 0 when the key is absent from the reply.
        /// </summary>
        [JsonProperty("Non_pre_order_days_to_ship")]
        public int Non_pre_order_days_to_ship { get; set; }

    }
    /// <summary>
    /// If the reply lacks this object, Days_to_ship_limit stays null, and reading Min_limit through
    /// it throws.
    /// </summary>
    public class V21_Get_dts_limit_Days_to_ship_limit
    {
        [JsonProperty("Min_limit")]
        public int Min_limit { get; set; }

        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

}
