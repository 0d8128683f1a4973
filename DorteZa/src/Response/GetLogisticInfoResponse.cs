/*
 * Maps the logistics info reply: pickup entries holding address lists, dropoff entries holding
 * branch lists, and info_needed entries naming what each shipping mode requires. The ids found
 * here are the ones InitRequest uses to fill its pickup and dropoff parts.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa.Response
{
    public class GetLogisticInfoResponse : ShopeeResponse
    {
        /// <summary>
        /// Has no JsonProperty attribute, so it binds by its own name, ignoring case.
        /// </summary>
        public string body { get; set; }

        [JsonProperty("pickup")]
        public IList<pickup> pickup { get; set; }

        [JsonProperty("dropoff")]
        public IList<dropoff> dropoff { get; set; }

        [JsonProperty("info_needed")]
        public IList<info_needed> info_needed { get; set; }
    }

    /// <summary>
    /// Class names here are lowercase and repeat their JSON keys, so a property and its type can
    /// share a name, as pickup does.
    /// </summary>
    public class pickup
    {
        [JsonProperty("address_list")]
        public IList<address_list> address_list { get; set; }
    }

    public class dropoff
    {
        [JsonProperty("branch_list")]
        public IList<branch_list> branch_list { get; set; }
    }

    public class address_list
    {
        /// <summary>
        /// address_id is a string, while InitRequest.AddressId is an int, so it must be parsed
        /// before use there; "12" becomes 12. pickup_time_id is a string in both places.
        /// </summary>
        [JsonProperty("address_id")]
        public string address_id { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("address")]
        public string address { get; set; }

        [JsonProperty("district")]
        public string district { get; set; }

        [JsonProperty("town")]
        public string town { get; set; }

        /// <summary>
        /// time_slot_list is held as one string, not as a list.
        /// </summary>
        [JsonProperty("time_slot_list")]
        public string time_slot_list { get; set; }

        [JsonProperty("pickup_time_id")]
        public string pickup_time_id { get; set; }

        [JsonProperty("date")]
        public int date { get; set; }

        [JsonProperty("time_text")]
        public string time_text { get; set; }
    }

    public class branch_list
    {
        /// <summary>
        /// branch_id is a string, while InitRequest.BranchId is an int, so it also needs parsing.
        /// </summary>
        [JsonProperty("branch_id")]
        public string branch_id { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("address")]
        public string address { get; set; }

        [JsonProperty("zipcode")]
        public string zipcode { get; set; }

        [JsonProperty("district")]
        public string district { get; set; }

        [JsonProperty("town")]
        public string town { get; set; }
    }

    /// <summary>
    /// Each field keeps the reply's value for that mode as a string, without interpretation.
    /// </summary>
    public class info_needed
    {
        [JsonProperty("pickup")]
        public string pickup { get; set; }

        [JsonProperty("dropoff")]
        public string dropoff { get; set; }

        [JsonProperty("non_integrated")]
        public string non_integrated { get; set; }
    }
}
