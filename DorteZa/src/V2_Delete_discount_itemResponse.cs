/*
 * Models the delete_discount_item reply: next to error, message, warning and request_id, the
 * response wrapper returns the discount id and an error list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 促销商品删除返回
    /// </summary>
    public class V2_Delete_discount_itemResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        [JsonProperty("response")]
        public V2_Delete_discount_itemResponse_Response Response { get; set; }
    }

    public class V2_Delete_discount_itemResponse_Response
    {
        [JsonProperty("discount_id")]
        public long Discount_id { get; set; }

        /// <summary>
        /// The entries reuse V2_Add_discount_item_Error_list, so editing that type changes how both
        /// the add and the delete reply bind.
        /// </summary>
        [JsonProperty("error_list")]
        public List<V2_Add_discount_item_Error_list> Error_list { get; set; }
    }
}
