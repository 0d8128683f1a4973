/*
 * Maps the waybill search reply as nested lists. Each subscription entry gives a wp_code and
 * wp_type and lists branch accounts, and each branch account lists shipping addresses. Every count
 * and code is held as a string, with Json.NET turning JSON numbers into text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.dzmd
{
    public class PddWaybillSearchResponse : PDDResponse
    {
        [JsonProperty("pdd_waybill_search_response")]
        public pdd_waybill_search_response Response { get; set; }
    }

    public class pdd_waybill_search_response
    {
        /// <summary>
        /// Json.NET leaves this null rather than empty when the reply omits the key.
        /// </summary>
        [JsonProperty("waybill_apply_subscription_cols")]
        public IList<waybill_apply_subscription_col> waybill_apply_subscription_cols { get; set; }
    }

    public class waybill_apply_subscription_col
    {
        [JsonProperty("branch_account_cols")]
        public IList<branch_account_col> branch_account_cols { get; set; }
        [JsonProperty("wp_code")]
        public string wp_code { get; set; }
        [JsonProperty("wp_type")]
        public string wp_type { get; set; }
    }
    /// <summary>
    /// Address parts from province down to town, plus the detail field.
    /// </summary>
    public class shipp_address_col
    {
        [JsonProperty("detail")]
        public string detail { get; set; }
        [JsonProperty("district")]
        public string district { get; set; }
        [JsonProperty("city")]
        public string city { get; set; }
        [JsonProperty("province")]
        public string province { get; set; }
        [JsonProperty("town")]
        public string town { get; set; }
    }
    public class branch_account_col
    {
        /// <summary>
        /// The quantities stay strings, so any arithmetic on them needs parsing first.
        /// </summary>
        [JsonProperty("allocated_quantity")]
        public string allocated_quantity { get; set; }
        [JsonProperty("branch_code")]
        public string branch_code { get; set; }
        [JsonProperty("branch_name")]
        public string branch_name { get; set; }
        [JsonProperty("cancel_quantity")]
        public string cancel_quantity { get; set; }
        [JsonProperty("recycled_quantity")]
        public string recycled_quantity { get; set; }
        [JsonProperty("quantity")]
        public string quantity { get; set; }
        /// <summary>
        /// This property shares its name with the outer list, but it reads the shipp_address_cols
        /// key and holds addresses, not branch accounts.
        /// </summary>
        [JsonProperty("shipp_address_cols")]
        public IList<shipp_address_col> branch_account_cols { get; set; }
    }

}
