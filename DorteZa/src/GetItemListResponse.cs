using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品列表返回
    /// </summary>
    public class GetItemListResponse : ShopeeResponse
    {
        [JsonProperty("items")]
        public List<GetItemListResponse_Item> items { get; set; }

        [JsonProperty("more")]
        public bool more { get; set; }

        [JsonProperty("total")]
        public int total { get; set; }
    }

    public class GetItemListResponse_Item
    {
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        [JsonProperty("shopid")]
        public long shopid { get; set; }

        [JsonProperty("update_time")]
        public long update_time { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("item_sku")]
        public string item_sku { get; set; }
    }
}
