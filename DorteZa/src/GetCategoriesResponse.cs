using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 类目列表返回
    /// </summary>
    public class GetCategoriesResponse : ShopeeResponse
    {
        [JsonProperty("categories")]
        public List<GetCategoriesResponse_Category> categories { get; set; }
    }

    public class GetCategoriesResponse_Category
    {
        [JsonProperty("category_id")]
        public long category_id { get; set; }

        [JsonProperty("parent_id")]
        public long parent_id { get; set; }

        [JsonProperty("category_name")]
        public string category_name { get; set; }

        [JsonProperty("has_children")]
        public bool has_children { get; set; }
    }
}
