/*
 * Models the unlist_item reply: next to error, message, warning and request_id, the response
 * wrapper splits the requested items into a success list and a failure list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品上下架返回
    /// </summary>
    public class V21_Unlist_itemResponse : ShopeeResponse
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
        public V21_Unlist_itemResponse_Response Response { get; set; }
    }

    public class V21_Unlist_itemResponse_Response
    {
        [JsonProperty("success_list")]
        public List<V21_Unlist_item_Success_list> Success_list { get; set; }

        [JsonProperty("failure_list")]
        public List<V21_Unlist_item_Failure_list> Failure_list { get; set; }
    }

    /// <summary>
    /// A success entry gives the item id and its unlist flag; a missing flag binds as false.
    /// </summary>
    public class V21_Unlist_item_Success_list
    {
        [JsonProperty("item_id")]
        public long Item_id { get; set; }

        [JsonProperty("unlist")]
        public bool Unlist { get; set; }
    }

    /// <summary>
    /// A failure entry pairs the item id with the reason text from the service.
    /// </summary>
    public class V21_Unlist_item_Failure_list
    {
        [JsonProperty("item_id")]
        public long Item_id { get; set; }

        [JsonProperty("failed_reason")]
        public string Failed_reason { get; set; }
    }
}
