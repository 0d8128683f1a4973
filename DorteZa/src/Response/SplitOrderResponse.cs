/*
 * Maps the JSON reply of an order split into typed objects: the original order number, a list of
 * resulting forder IDs and the item IDs involved.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa.Response
{
    /// <summary>
    /// 拆分订单
    /// </summary>
    public class SplitOrderResponse : ShopeeResponse
    {
        /// <summary>
        /// 响应数据主体
        /// </summary>
        public string body { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty(PropertyName = "ordersn")]
        public string ordersn { get; set; }
        /// <summary>
        /// One entry per part produced by the split, each holding only its forder_id.
        /// </summary>
        [JsonProperty(PropertyName = "forders")]
        public List<forders> forders { get; set; }
        /// <summary>
        /// 商品信息
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public List<SplitOrderitems> items { get; set; }
    }
    /// <summary>
    /// Holds one forder_id as text.
    /// </summary>
    public class forders
    {
        [JsonProperty(PropertyName = "forder_id")]
        public string forder_id { get; set; }
    }
    /// <summary>
    /// Holds one item_id as text; nothing else about the item is mapped.
    /// </summary>
    public class SplitOrderitems
    {
        [JsonProperty(PropertyName = "item_id")]
        public string item_id { get; set; }
    }
}
