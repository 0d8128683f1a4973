using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品下架返回
    /// </summary>
    public class ItemUnlistResponse : ShopeeResponse
    {
        [JsonProperty("failed")]
        public List<ItemUnlistResponse_Failed> failed { get; set; }

        [JsonProperty("success")]
        public List<ItemUnlistResponse_Success> success { get; set; }
    }

    public class ItemUnlistResponse_Failed
    {
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        [JsonProperty("error_description")]
        public string error_description { get; set; }
    }

    public class ItemUnlistResponse_Success
    {
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        [JsonProperty("unlist")]
        public bool unlist { get; set; }
    }
}
