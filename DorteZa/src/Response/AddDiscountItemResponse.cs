/*
 * Reply to adding discount items: the discount id, an int count and a warning text, read beside
 * the shared ShopeeResponse error fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 促销商品添加返回
    /// </summary>
    public class AddDiscountItemResponse : ShopeeResponse
    {
        [JsonProperty("discount_id")]
        public long discount_id { get; set; }

        [JsonProperty("count")]
        public int count { get; set; }

        [JsonProperty("warning")]
        public string warning { get; set; }
    }
}
