/*
 * Reply carrying a data array mapped to OrdersInfo entries, with an int count beside it. data is
 * null when the key is missing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Response.shopeeRenrafen
{
    /// <summary>
    /// 订单列表返回
    /// </summary>
    public class GetOrderInfoResponse : ShopeeResponse
    {
        [JsonProperty("data")]
        public List<OrdersInfo> data { get; set; }

        [JsonProperty("count")]
        public int count { get; set; }
    }
}
