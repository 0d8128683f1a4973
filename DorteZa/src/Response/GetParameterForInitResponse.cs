/*
 * Reply listing what init needs for each of pickup, dropoff and non_integrated_pkgn. Each is a
 * list of strings that is null when its key is missing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// 物流初始化所需参数返回
    /// </summary>
    public class GetParameterForInitResponse : ShopeeResponse
    {
        [JsonProperty("pickup")]
        public List<string> pickup { get; set; }

        [JsonProperty("dropoff")]
        public List<string> dropoff { get; set; }

        [JsonProperty("non_integrated_pkgn")]
        public List<string> non_integrated_pkgn { get; set; }
    }
}
