/*
 * Defines the Newtonsoft-mapped shapes of two responses. GetOrderLogisticsResponse nests a
 * logistics object, which in turn nests a Logrecipient_address. GetBranchResponse carries a list
 * of LogisticBranch entries and a request id. Each snake_case JSON key maps one-to-one onto a
 * property of the same name, and every leaf in logistics and Logrecipient_address is read as a
 * string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa.Response
{
    public class GetOrderLogisticsResponse : ShopeeResponse
    {

        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft binds it through the property's own name,
        /// body.
        /// </summary>
        public string body { get; set; }


        /// <summary>
        /// Stays null when the JSON has no logistics key, so check it before reading its fields.
        /// </summary>
        [JsonProperty("logistics")]
        public logistics logistics { get; set; }
    }
    

    public class logistics
    {
        [JsonProperty("shipping_carrier")]
        public string shipping_carrier { get; set; }

        [JsonProperty("logistic_id")]
        public string logistic_id { get; set; }

        [JsonProperty("service_code")]
        public string service_code { get; set; }

        [JsonProperty("first_mile_name")]
        public string first_mile_name { get; set; }

        [JsonProperty("last_mile_name")]
        public string last_mile_name { get; set; }

        [JsonProperty("goods_to_declare")]
        public string goods_to_declare { get; set; }

        [JsonProperty("tracking_no")]
        public string tracking_no { get; set; }

        [JsonProperty("zone")]
        public string zone { get; set; }

        [JsonProperty("lane_code")]
        public string lane_code { get; set; }

        [JsonProperty("warehouse_address")]
        public string warehouse_address { get; set; }

        [JsonProperty("warehouse_id")]
        public string warehouse_id { get; set; }

        /// <summary>
        /// The only nested object in logistics. It is null when recipient_address is absent.
        /// </summary>
        [JsonProperty("recipient_address")]
        public Logrecipient_address recipient_address { get; set; }

        /// <summary>
        /// Read as a string, so callers must parse it themselves.
        /// </summary>
        [JsonProperty("cod")]
        public string cod { get; set; }
    }

    public class Logrecipient_address
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("town")]
        public string town { get; set; }

        [JsonProperty("district")]
        public string district { get; set; }

        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        [JsonProperty("full_address")]
        public string full_address { get; set; }
    }


    /// <summary>
    /// Shares the ShopeeResponse base with the logistics reply. Branch is left null when the branch
    /// key is missing.
    /// </summary>
    public class GetBranchResponse : ShopeeResponse
    {
        [JsonProperty("branch")]
        public IList<LogisticBranch> Branch { get; set; }

        [JsonProperty("request_id")]
        public string Request_Id { get; set; }
    }
}
