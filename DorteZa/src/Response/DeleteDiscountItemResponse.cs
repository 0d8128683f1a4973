using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 除商品修改
    /// </summary>
    public class DeleteDiscountItemResponse : ShopeeResponse
    {
        /// <summary>
        /// body结果
        /// </summary>
        public string body { get; set; }

        /// <summary>
        /// 状态结果
        /// </summary>
        [JsonProperty(PropertyName = "msg")]
        public string msg { get; set; }

        /// <summary>
        /// 活动ID
        /// </summary>
        [JsonProperty(PropertyName = "discount_id")]
        public string discount_id { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        [JsonProperty(PropertyName = "item_id")]
        public string item_id { get; set; }

        /// <summary>
        /// 产品型号ID
        /// </summary>
        [JsonProperty(PropertyName = "variation_id")]
        public string variation_id { get; set; }

        /// <summary>
        /// 更改时间
        /// </summary>
        [JsonProperty(PropertyName = "modify_time")]
        public string modify_time { get; set; }

        /// <summary>
        /// 请求ID
        /// </summary>
        [JsonProperty(PropertyName = "request_id")]
        public string request_id { get; set; }
    }
}
