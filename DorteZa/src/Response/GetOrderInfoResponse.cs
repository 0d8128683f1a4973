/*
 * Shapes for an airway bill reply. GetAirwayBillResponse extends ShopeeResponse and maps lists of
 * result, errors and batch_result entries. Each result carries a total count and pairs of order
 * number and airway bill, and each error ties an order number to a code and a description.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    public class GetAirwayBillResponse : ShopeeResponse
    {
        public string body { get; set; }
        [JsonProperty("result")]
        public List<result> result { get; set; }
        [JsonProperty("errors")]
        public List<errors> errors { get; set; }
        [JsonProperty("batch_result")]
        public List<batch_result> batch_result { get; set; }
    }
    public class result  {
        [JsonProperty("total_count")]
        public string total_count { get; set; }
        [JsonProperty("airway_bills")]
        public List<airway_bills> airway_bills { get; set; }
    }
    public class airway_bills  {
        [JsonProperty("ordersn")]
        public string ordersn { get; set; }
        [JsonProperty("airway_bill")]
        public string airway_bill { get; set; }
    }
    public class errors  {
        [JsonProperty("ordersn")]
        public string ordersn { get; set; }
        [JsonProperty("error_code")]
        public string error_code { get; set; }
        [JsonProperty("error_description")]
        public string error_description { get; set; }
    }
    /// <summary>
    /// Unlike the top-level lists, this type maps airway_bills and errors as plain strings rather
    /// than lists.
    /// </summary>
    public class batch_result {
        [JsonProperty("total_count")]
        public string total_count { get; set; }
        [JsonProperty("airway_bills")]
        public string airway_bills { get; set; }
        [JsonProperty("errors")]
        public string errors { get; set; }
    }
    
}
