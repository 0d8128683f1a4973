/*
 * Reply to logistics init, adding only the tracking_number string to the shared ShopeeResponse
 * fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 物流初始化返回
    /// </summary>
    public class InitResponse : ShopeeResponse
    {
        [JsonProperty("tracking_number")]
        public string tracking_number { get; set; }
    }
}
