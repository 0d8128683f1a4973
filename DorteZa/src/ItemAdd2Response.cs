using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品发布返回
    /// </summary>
    public class ItemAdd2Response : ShopeeResponse
    {
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        [JsonProperty("warning")]
        public string warning { get; set; }
    }
}
