/*
 * Wraps the reply's data object as an OrdersInfo; Data stays null when absent.
 */
using DorteZa.Response;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace DorteZa.Response.shopeeRenrafen
{
    public class UpdateOrderInfoResponse : ShopeeResponse
    {
        [JsonProperty("data")]
        public OrdersInfo Data { get; set; }
    }
}
