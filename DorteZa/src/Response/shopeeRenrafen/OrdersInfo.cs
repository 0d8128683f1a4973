/*
 * One order entry in the data array of GetOrderInfoResponse. It is a plain mapped class rather
 * than a ShopeeResponse, so it has no error fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Response.shopeeRenrafen
{
    /// <summary>
    /// 订单信息
    /// </summary>
    public class OrdersInfo
    {
        /// <summary>
        /// id, shopId, type, sysType and statue are ints and read as 0 when the reply omits them.
        /// </summary>
        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("orderCode")]
        public string orderCode { get; set; }

        [JsonProperty("shopId")]
        public int shopId { get; set; }

        [JsonProperty("tradeUrl")]
        public string tradeUrl { get; set; }

        [JsonProperty("productId")]
        public string productId { get; set; }

        [JsonProperty("sendorderCode")]
        public string sendorderCode { get; set; }

        [JsonProperty("type")]
        public int type { get; set; }

        [JsonProperty("expressName")]
        public string expressName { get; set; }

        [JsonProperty("expressNo")]
        public string expressNo { get; set; }

        [JsonProperty("buyer")]
        public string buyer { get; set; }

        [JsonProperty("tradeCode")]
        public string tradeCode { get; set; }

        [JsonProperty("sysType")]
        public int sysType { get; set; }

        [JsonProperty("statue")]
        public int statue { get; set; }

        /// <summary>
        /// grossProfit and orderFee are strings, so the reply's text is kept as given and any
        /// number parsing is left to the caller.
        /// </summary>
        [JsonProperty("grossProfit")]
        public string grossProfit { get; set; }

        [JsonProperty("orderFee")]
        public string orderFee { get; set; }

        [JsonProperty("storeHouse")]
        public string storeHouse { get; set; }

        [JsonProperty("storeHouseId")]
        public string storeHouseId { get; set; }

        /// <summary>
        /// tradeTime is a string too, so no date parsing takes place here.
        /// </summary>
        [JsonProperty("tradeTime")]
        public string tradeTime { get; set; }
    }
}
