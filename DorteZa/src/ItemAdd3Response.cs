using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品修改返回
    /// </summary>
    public class ItemAdd3Response : ShopeeResponse
    {
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        [JsonProperty("warning")]
        public string warning { get; set; }
    }
}
