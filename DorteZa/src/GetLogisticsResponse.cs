using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 物流渠道列表返回
    /// </summary>
    public class GetLogisticsResponse : ShopeeResponse
    {
        [JsonProperty("logistics")]
        public List<GetLogisticsResponse_Logistics> logistics { get; set; }
    }

    public class GetLogisticsResponse_Logistics
    {
        [JsonProperty("logistic_id")]
        public long logistic_id { get; set; }

        [JsonProperty("logistic_name")]
        public string logistic_name { get; set; }

        [JsonIgnore]
        public string enabled { get; set; }

        /// <summary>
        /// 平台给布尔值，以bool.ToString()的"True"/"False"存入enabled
        /// </summary>
        [JsonProperty("enabled")]
        private bool enabled_value { set { enabled = value.ToString(); } }

        [JsonProperty("fee_type")]
        public string fee_type { get; set; }

        [JsonProperty("has_cod")]
        public bool has_cod { get; set; }
    }
}
