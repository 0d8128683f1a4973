using Newtonsoft.Json;

namespace PDDZHULISDK.Response
{
    /// <summary>
    /// 开放平台返回的一个类目
    /// </summary>
    public class Sort
    {
        [JsonProperty("cat_id")]
        public string id { get; set; }

        public string cat_name { get; set; }

        public string name { get; set; }
    }
}
