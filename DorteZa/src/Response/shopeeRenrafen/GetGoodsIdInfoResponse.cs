/*
 * Maps a response whose data array becomes a list of GetGoodsIdInfo records. Each record holds an
 * integer Id and Status plus strings for the user, the goods id and the creation time.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace DorteZa.Response.shopeeRenrafen
{
    public class GetGoodsIdInfoResponse: ShopeeResponse
    {
        [JsonProperty("data")]
        public IList<GetGoodsIdInfo> Data { get; set; }
    }
    public class GetGoodsIdInfo
    {
        [JsonProperty("Id")]
        public int Id { get; set; }

        [JsonProperty("userName")]
        public string userName { get; set; }

        [JsonProperty("goodsId")]
        public string goodsId { get; set; }

        /// <summary>
        /// Non-nullable int: a JSON null here makes Newtonsoft throw, and a missing key leaves 0.
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
    }

}
