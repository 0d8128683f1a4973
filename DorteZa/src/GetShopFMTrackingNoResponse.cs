using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 头程单号列表返回
    /// </summary>
    public class GetShopFMTrackingNoResponse : ShopeeResponse
    {
        [JsonProperty("fm_tn_list")]
        public List<GetShopFMTrackingNoResponse_Fm_tn> fm_tn_list { get; set; }

        [JsonProperty("more")]
        public bool more { get; set; }
    }

    public class GetShopFMTrackingNoResponse_Fm_tn
    {
        [JsonProperty("first_mile_tracking_number")]
        public string first_mile_tracking_number { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("declare_date")]
        public string declare_date { get; set; }

        [JsonProperty("number_of_orders")]
        public int number_of_orders { get; set; }
    }
}
