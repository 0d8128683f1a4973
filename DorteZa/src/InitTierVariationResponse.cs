using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品款式初始化返回
    /// </summary>
    public class InitTierVariationResponse : ShopeeResponse
    {
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        [JsonProperty("variation_id_list")]
        public List<InitTierVariationResponse_Variation> variation_id_list { get; set; }
    }

    public class InitTierVariationResponse_Variation
    {
        [JsonProperty("tier_index")]
        public List<int> tier_index { get; set; }

        [JsonProperty("variation_id")]
        public long variation_id { get; set; }
    }
}
