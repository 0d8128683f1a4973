/*
 * Maps a sub-order information reply onto typed lists with Newtonsoft.Json: the order number, its
 * sub-orders with status, a tracking log, the items with their variation and prices, and logistics
 * details. Each nested class is a plain holder whose JsonProperty names match the reply's
 * snake_case keys, and GetForderInfoResponse ties them together on top of the ShopeeResponse base.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa.Response
{
    public class GetForderInfoResponse : ShopeeResponse
    {
        /// <summary>
        /// Carries no JsonProperty attribute, so Newtonsoft binds it from a "body" key by the
        /// property name if the reply has one.
        /// </summary>
        public string body { get; set; }

        [JsonProperty("ordersn")]
        public string ordersn { get; set; }
        [JsonProperty("forder_list")]
        public List<forder_list> forder_list { get; set; }
        [JsonProperty("tracking_log")]
        public List<tracking_log> tracking_log { get; set; }
        /// <summary>
        /// 商品信息
        /// </summary>
        [JsonProperty("items")]
        public List<items> items { get; set; }
        /// <summary>
        /// 物流信息
        /// </summary>
        [JsonProperty("logistics_info")]
        public List<logistics_info> logistics_info { get; set; }

    }

    public class forder_list
    {
        /// <summary>
        /// 子订单号
        /// </summary>
        [JsonProperty("forder_id")]
        public string forder_id { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }

    }

    public class tracking_log
    {
        /// <summary>
        /// Read as a 32-bit int; a number beyond the int range makes deserialization fail.
        /// </summary>
        [JsonProperty("ctime")]
        public int ctime { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }
    }

    public class items
    {
        /// <summary>
        /// Reads the JSON "item_id".
        /// </summary>
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        /// <summary>
        /// Same value as item_id, kept for code that reads ctime; ids beyond the int range do not fit here.
        /// </summary>
        [JsonIgnore]
        public int ctime { get { return (int)item_id; } set { item_id = value; } }

        [JsonProperty("variation_id")]
        public int variation_id { get; set; }

        [JsonProperty("num")]
        public int num { get; set; }

        /// <summary>
        /// Prices are float, so decimal amounts are stored with binary rounding; 0.1, for example,
        /// is not held exactly.
        /// </summary>
        [JsonProperty("item_price")]
        public float item_price { get; set; }
        [JsonProperty("variation_price")]
        public float variation_price { get; set; }
    }
    public class logistics_info
    {
        [JsonProperty("shipping_carrier")]
        public string shipping_carrier { get; set; }

        [JsonProperty("goods_to_declare")]
        public bool goods_to_declare { get; set; }


        [JsonProperty("service_code")]
        public string service_code { get; set; }


        [JsonProperty("tracking_no")]
        public string tracking_no { get; set; }
    }
}
