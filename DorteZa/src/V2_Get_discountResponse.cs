/*
 * Models the get_discount reply: beside error, message, warning and request_id, the response
 * wrapper carries one discount's id, name, status and start and end times, then a More flag and an
 * item_list of the items in that discount.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 促销详情返回
    /// </summary>
    public class V2_Get_discountResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("response")]
        public V2_Get_discountResponse_Response Response { get; set; }
    }

    public class V2_Get_discountResponse_Response
    {
        [JsonProperty("discount_id")]
        public long Discount_id { get; set; }

        [JsonProperty("discount_name")]
        public string Discount_name { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("start_time")]
        public long Start_time { get; set; }

        [JsonProperty("end_time")]
        public long End_time { get; set; }

        /// <summary>
        /// More binds as false when the key is missing, the same value as an explicit false.
        /// </summary>
        [JsonProperty("more")]
        public bool More { get; set; }

        [JsonProperty("item_list")]
        public List<V2_Get_discount_Item_list> Item_list { get; set; }
    }

    /// <summary>
    /// Each entry sets stock and price side by side: normal and promotion stock as ints, original
    /// and promotion price as doubles.
    /// </summary>
    public class V2_Get_discount_Item_list
    {
        [JsonProperty("item_id")]
        public long Item_id { get; set; }

        [JsonProperty("item_name")]
        public string Item_name { get; set; }

        [JsonProperty("normal_stock")]
        public int Normal_stock { get; set; }

        [JsonProperty("item_promotion_stock")]
        public int Item_promotion_stock { get; set; }

        /// <summary>
        /// Prices are doubles, so a value such as 19.9 is held in binary floating point, not as an
        /// exact decimal.
        /// </summary>
        [JsonProperty("item_original_price")]
        public double Item_original_price { get; set; }

        [JsonProperty("item_promotion_price")]
        public double Item_promotion_price { get; set; }

        [JsonProperty("purchase_limit")]
        public int Purchase_limit { get; set; }
    }
}
