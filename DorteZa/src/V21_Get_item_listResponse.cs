/*
 * Models the get_item_list reply: the outer object carries error, message, warning and request_id
 * around a response wrapper, which lists items by id, status and update time and adds the paging
 * fields total_count, has_next_page and next_offset.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品列表返回
    /// </summary>
    public class V21_Get_item_listResponse : ShopeeResponse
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
        public V21_Get_item_listResponse_Response Response { get; set; }
    }

    /// <summary>
    /// Total_count and Next_offset are int while item ids are long; Has_next_page and Next_offset
    /// are the values a caller keeps to ask for the following page.
    /// </summary>
    public class V21_Get_item_listResponse_Response
    {
        [JsonProperty("item")]
        public List<V21_Get_item_list_Item> Item { get; set; }

        [JsonProperty("total_count")]
        public int Total_count { get; set; }

        [JsonProperty("has_next_page")]
        public bool Has_next_page { get; set; }

        [JsonProperty("next_offset")]
        public int Next_offset { get; set; }
    }

    public class V21_Get_item_list_Item
    {
        [JsonProperty("item_id")]
        public long Item_id { get; set; }

        [JsonProperty("item_status")]
        public string Item_status { get; set; }

        [JsonProperty("update_time")]
        public long Update_time { get; set; }
    }
}
