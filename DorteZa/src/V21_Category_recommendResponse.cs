/*
 * Maps a category recommendation reply: error, message, warning and request id at the top level,
 * and recommended category ids nested under Response.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    public class V21_Category_recommendResponse : ShopeeResponse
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
        public V21_Category_recommend_Response Response { get; set; }
    }

    public class V21_Category_recommend_Response
    {
        /// <summary>
        /// Ids bind to double, so an integer id such as 100017 is held as 100017.0.
        /// </summary>
        [JsonProperty("Category_id")]
        public List<double> Category_id { get; set; }
    }
}
