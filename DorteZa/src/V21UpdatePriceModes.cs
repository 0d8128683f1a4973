/*
 * JSON model for a price-update reply that reports the outcome per model. Success_list holds a
 * model id and original price, and Failure_list holds a model id and failure reason.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DorteZa.Request;
using DorteZa.Response;
using DorteZa.Util;

namespace DorteZa
{
    public class V21_Update_priceResponse : ShopeeResponse
    {
        /// <summary>
        /// Every key in this envelope is capitalised, such as "Error", unlike the lower-case
        /// "error" in the tier-variation model.
        /// </summary>
        [JsonProperty("Error")]
        public string Error { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("Warning")]
        public string Warning { get; set; }

        [JsonProperty("Request_id")]
        public string Request_id { get; set; }

        [JsonProperty("Response")]
        public V21_Update_price_Response Response { get; set; }
    }

    public class V21_Update_price_Response
    {
        /// <summary>
        /// Either list is null when its key is absent, so check both before iterating.
        /// </summary>
        [JsonProperty("Failure_list")]
        public List<V21_Update_price_Failure_list> Failure_list { get; set; }

        [JsonProperty("Success_list")]
        public List<V21_Update_price_Success_list> Success_list { get; set; }
    }

    public class V21_Update_price_Success_list
    {
        [JsonProperty("Model_id")]
        public long Model_id { get; set; }

        [JsonProperty("Original_price")]
        public double Original_price { get; set; }
    }

    public class V21_Update_price_Failure_list
    {
        [JsonProperty("Model_id")]
        public long Model_id { get; set; }

        [JsonProperty("Failed_reason")]
        public string Failed_reason { get; set; }
    }
}
