using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// Result of adding tier variations. Body holds the raw response text.
    /// </summary>
    public class AddTierVariationResponse : ShopeeResponse
    {
        public string Body { get; set; }

        /// <summary>
        /// 商品Id
        /// </summary>
        [JsonProperty("item_id")]
        public string item_id { get; set; }

        /// <summary>
        /// 请求唯一Id
        /// </summary>
        [JsonProperty("request_id")]
        public string request_id { get; set; }

        /// <summary>
        /// 请求信息
        /// </summary>
        [JsonProperty("msg")]
        public string msg { get; set; }

        [JsonProperty("variation_id_list")]
        public IList<AddTierVariationItem> variation_id_list { get; set; }
    }
    /// <summary>
    /// One created variation. tier_index gives the option positions, one per tier. For example,
    /// {1,0} means the second option of the first tier and the first option of the second tier.
    /// </summary>
    public class AddTierVariationItem
    {
        [JsonProperty("tier_index")]
        public int[] tier_index { get; set; }

        /// <summary>
        /// Bound to the JSON key "variation_id". This property fills only when that
        /// key is present.
        /// </summary>
        [JsonProperty("variation_id")]
        public string variation_id { get; set; }
    }
}
