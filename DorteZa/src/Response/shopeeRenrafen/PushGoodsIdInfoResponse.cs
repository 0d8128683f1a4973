/*
 * Maps a reply with code, message, userName and goods_id_list; each list entry gives a goods id,
 * an int status and a creation time kept as text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa.Response.shopeeRenrafen
{
    public class PushGoodsIdInfoResponse: ShopeeResponse
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("goods_id_list")]
        public List<PushGoodsIdInfoResponse_listItem> Goods_id_list { get; set; }
    }
    public class PushGoodsIdInfoResponse_listItem
    {
        [JsonProperty("goodsId")]
        public string GoodsId { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        /// <summary>
        /// createTime stays a string, so no date parsing happens here.
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
    }
}
