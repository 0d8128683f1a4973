using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// Each entry in "items" carries either promotions or errors for one item.
    /// </summary>
    public class GetItemPromotionInfoResponse : ShopeeResponse
    {
        [JsonProperty("items")]
        public IList<PromotionInfoItem> Items { get; set; }
    }

    public class PromotionInfoItem
    {
        [JsonProperty("item_id")]
        public string ItemId { get; set; }

        [JsonProperty("promotions")]
        public IList<ItemPromotion> Promotions { get; set; }

        [JsonProperty("errors")]
        public IList<ItemErrors> Errors { get; set; }
    }

    public class ItemPromotion
    {
        /// <summary>
        /// Promotion type. Accepted values are both in lowercase form:
        /// • dp
        /// • change_price 
        /// </summary>
        [JsonProperty("promotion_type")]
        public string Promotion_Type { get; set; }

        /// <summary>
        /// Promotion ID.
        /// </summary>
        [JsonProperty("promotion_id")]
        public string Promotion_Id { get; set; }

        /// <summary>
        /// The variation ID if this is a variation level promotion, promotion id of the deal that occupies this product
        /// </summary>
        [JsonProperty("variation_id")]
        public string Variation_Id { get; set; }

        /// <summary>
        /// start time, item list
        /// </summary>
        [JsonProperty("start_time")]
        public string Start_Time { get; set; }

        /// <summary>
        ///  End time.
        /// </summary>
        [JsonProperty("end_time")]
        public string End_Time { get; set; }


        /// <summary>
        /// Declared as a non-nullable decimal, so a missing price deserialises to 0.
        /// </summary>
        [JsonProperty("promotion_price")]
        public decimal Promotion_Price { get; set; }

        /// <summary>
        ///  reserved_stock.
        /// </summary>
        [JsonProperty("reserved_stock")]
        public long Reserved_Stock { get; set; }

        /// <summary>
        ///  Return empty if there are stock. Empty if the deal do not have reserved stock, stockout_time of this product
        /// </summary>
        [JsonProperty("stockout_time")]
        public string Stockout_Time { get; set; }
        
        /// <summary>
        /// Returned if the promotion is an installment which the number of periods will be in STRING format. The value will be an empty string if it is not an installment deal and can be identified as an "array" in the JSON. If it is an installment deal and can be identified as a "map" in the JSON, it will consist of the number of installment periods. This represents the max installment period of the deal. i.e.  it can be 3, 6, 9, 12, 18, or 24.
        /// </summary>
        [JsonProperty("staging")]
        public string Staging { get; set; }
    }

    /// <summary>
    /// The error prompt of the product under the push promotion shelf, do not push shelf below this product
    /// </summary>
    public class ItemErrors
    {
        /// <summary>
        /// Product SN
        /// </summary>
        [JsonProperty("item_id")]
        public string Item_Id { get; set; }

        /// <summary>
        /// Error message.
        /// </summary>
        [JsonProperty("error_msg")]
        public string Error_Msg { get; set; }
    }
}
