/*
 * Newtonsoft.Json fills this ranking reply from JSON, binding server_time, goods_list and size to
 * the keys named in their attributes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa
{
    public class GetGoodsActivity99RankingResponse
    {
        /// <summary>
        /// With no attribute, Json.NET binds this by its own name, Body.
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 毫秒时间戳
        /// </summary>
        [JsonProperty("server_time")]
        public long server_time { get; set; }
        [JsonProperty("goods_list")]
        public List<GetGoodsActivity99RankingResponse_Goods_listItem> goods_list { get; set; }
        [JsonProperty("size")]
        public int size { get; set; }
    }
}
