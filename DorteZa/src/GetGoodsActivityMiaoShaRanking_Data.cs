/*
 * Holds one goods entry from a ranking reply, filled by JSON deserialization. Each property is
 * bound to a JSON key through JsonProperty. Renaming a property keeps the mapping; only changing
 * the attribute string alters which key is read.
 */
using System;
using Newtonsoft.Json;
using DorteZa;

namespace DorteZa
{
    public class GetGoodsActivityMiaoShaRanking_Data
    {
        /// <summary>
        /// goods_id is Int64, so ids above the Int32 range still deserialize.
        /// </summary>
        [JsonProperty("goods_id")]
        public Int64 goods_id { get; set; }
        [JsonProperty("goods_name")]
        public string goods_name { get; set; }
        /// <summary>
        /// Prices are plain integers, so a fractional number in the JSON would not fit this type.
        /// </summary>
        [JsonProperty("price")]
        public int price { get; set; }
        [JsonProperty("market_price")]
        public int market_price { get; set; }
        [JsonProperty("start_time")]
        public int start_time { get; set; }
        [JsonProperty("quantity")]
        public int quantity { get; set; }
        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }
        /// <summary>
        /// 大图
        /// </summary>
        [JsonProperty("hd_thumb_url")]
        public string hd_thumb_url { get; set; }

        /// <summary>
        /// is_onsale, is_app and app_new are read as integers, not booleans, so the JSON must send
        /// numbers for them.
        /// </summary>
        [JsonProperty("is_onsale")]
        public int is_onsale { get; set; }

        [JsonProperty("sold_quantity")]
        public int sold_quantity { get; set; }

        [JsonProperty("all_quantity")]
        public int all_quantity { get; set; }

        [JsonProperty("normal_price")]
        public int normal_price { get; set; }

        [JsonProperty("customer_num")]
        public int customer_num { get; set; }

        [JsonProperty("short_name")]
        public string short_name { get; set; }

        [JsonProperty("is_app")]
        public int is_app { get; set; }

        [JsonProperty("app_new")]
        public int app_new { get; set; }

    }
}
