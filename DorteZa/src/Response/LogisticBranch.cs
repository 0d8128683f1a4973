/*
 * One branch entry in a logistics reply. It does not derive from ShopeeResponse, so it carries no
 * error fields and is only read as part of a larger reply.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 物流网点
    /// </summary>
    public class LogisticBranch
    {
        [JsonProperty("branch_id")]
        public long branch_id { get; set; }

        [JsonProperty("country")]
        public string country { get; set; }

        [JsonProperty("state")]
        public string state { get; set; }

        [JsonProperty("city")]
        public string city { get; set; }

        [JsonProperty("address")]
        public string address { get; set; }

        /// <summary>
        /// Held as a string, so a zipcode with leading zeros keeps them.
        /// </summary>
        [JsonProperty("zipcode")]
        public string zipcode { get; set; }

        [JsonProperty("district")]
        public string district { get; set; }

        [JsonProperty("town")]
        public string town { get; set; }
    }
}
