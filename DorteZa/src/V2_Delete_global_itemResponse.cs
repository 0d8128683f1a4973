/*
 * Maps the reply of a v2 global product deletion: error, message, warning and request ID text, the
 * raw Body string and a nested list of shop and item pairs whose deletion failed.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    #region 删除全局产品
    /// <summary>
    /// 删除全局产品
    /// </summary>
    public class V2_Delete_global_itemResponse : ShopeeResponse
    {
        /// <summary>
        /// body结果
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// result
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }
        /// <summary>
        /// 结果的消息
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Warning text appears beside error and message and is mapped separately.
        /// </summary>
        [JsonProperty(PropertyName = "warning")]
        public string Warning { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        [JsonProperty(PropertyName = "request_id")]
        public string Request_id { get; set; }
        /// <summary>
        /// Nested result; its only content is the list of failed deletions.
        /// </summary>
        [JsonProperty(PropertyName = "response")]
        public V2_Delete_global_itemResponse_Response Response { get; set; }
    }
    /// <summary>
    /// One failed deletion: the shop it happened in and the item ID.
    /// </summary>
    public class V2_Delete_global_itemResponse_Three_Failure_delete_itemItem
    {
        /// <summary>
        /// Shop ID is an int while Item_id is a long.
        /// </summary>
        [JsonProperty(PropertyName = "shop_id")]
        public int Shop_id { get; set; }
        [JsonProperty(PropertyName = "item_id")]
        public long Item_id { get; set; }
    }
    /// <summary>
    /// 返回值
    /// </summary>
    public class V2_Delete_global_itemResponse_Response
    {
        /// <summary>
        /// Each entry pairs a shop with an item whose deletion failed.
        /// </summary>
        [JsonProperty(PropertyName = "failure_delete_item")]
        public List<V2_Delete_global_itemResponse_Three_Failure_delete_itemItem> Failure_delete_item { get; set; }
    }
    #endregion
}
