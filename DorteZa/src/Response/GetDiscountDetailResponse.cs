/*
 * Reply with one discount's details and its items. The top class carries the discount's name,
 * start and end times and status, and items maps each element of the items array to
 * GetDiscountDetailResponse_Item.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 促销详情返回
    /// </summary>
    public class GetDiscountDetailResponse : ShopeeResponse
    {
        [JsonProperty("discount_id")]
        public long discount_id { get; set; }

        [JsonProperty("discount_name")]
        public string discount_name { get; set; }

        /// <summary>
        /// Times are longs, so a missing key reads as 0.
        /// </summary>
        [JsonProperty("start_time")]
        public long start_time { get; set; }

        [JsonProperty("end_time")]
        public long end_time { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        /// <summary>
        /// Read from the reply's more flag; false when the key is absent.
        /// </summary>
        [JsonProperty("more")]
        public bool more { get; set; }

        [JsonProperty("items")]
        public List<GetDiscountDetailResponse_Item> items { get; set; }
    }

    public class GetDiscountDetailResponse_Item
    {
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        [JsonProperty("item_name")]
        public string item_name { get; set; }

        /// <summary>
        /// Prices are doubles, so a reply value such as 19.9 is held as a binary floating value
        /// rather than an exact decimal.
        /// </summary>
        [JsonProperty("item_original_price")]
        public double item_original_price { get; set; }

        [JsonProperty("item_promotion_price")]
        public double item_promotion_price { get; set; }

        [JsonProperty("stock")]
        public int stock { get; set; }

        [JsonProperty("purchase_limit")]
        public int purchase_limit { get; set; }
    }
}
