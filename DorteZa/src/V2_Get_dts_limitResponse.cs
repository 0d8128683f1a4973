/*
 * Maps a reply whose response object lists ranges, each with an Int32 min_limit and max_limit; the
 * top-level fields carry error, message, warning and request_id.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using DorteZa.Response;
namespace DorteZa
{
    public class V2_Get_dts_limitResponse : ShopeeResponse
    {
        /// <summary>
        /// Body has no attribute, so it stays null unless the reply has a key matching its name or
        /// it is assigned.
        /// </summary>
        public string Body { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("warning")]
        public string Warning { get; set; }
        [JsonProperty("request_id")]
        public string Request_id { get; set; }
        [JsonProperty("response")]
        public V2_Get_dts_limitResponse_Response Response { get; set; }
    }

    public class V2_Get_dts_limitResponse_Three_Days_to_ship_range_listItem
    {
        /// <summary>
        /// Nothing checks that min_limit is not above max_limit; a missing limit reads as 0.
        /// </summary>
        [JsonProperty("min_limit")]
        public Int32 Min_limit { get; set; }
        [JsonProperty("max_limit")]
        public Int32 Max_limit { get; set; }
    }
    public class V2_Get_dts_limitResponse_Response
    {
        [JsonProperty("days_to_ship_range_list")]
        public List<V2_Get_dts_limitResponse_Three_Days_to_ship_range_listItem> Days_to_ship_range_list { get; set; }
    }
}
