/*
 * Maps a reply that lists published items beside the usual error, message, warning and request_id.
 * Each item has a 64-bit shop id, a region string, an item id kept as text and an Int32 status.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using DorteZa.Response;
namespace DorteZa
{
    public class V2_Get_published_listResponse : ShopeeResponse
    {
        public string Body { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("warning")]
        public string Warning { get; set; }
        [JsonProperty("request_id")]
        public string Request_id { get; set; }
        [JsonProperty("response")]
        public V2_Get_published_listResponse_Response Response { get; set; }
    }

    public class V2_Get_published_listResponse_Three_published_itemItem
    {
        /// <summary>
        /// Int64 holds shop ids past the Int32 limit, such as 3000000000.
        /// </summary>
        [JsonProperty("shop_id")]
        public Int64 Shop_id { get; set; }
        [JsonProperty("shop_region")]
        public String Shop_region { get; set; }
        [JsonProperty("item_id")]
        public string Item_id { get; set; }
        /// <summary>
        /// A missing item_status reads as 0, which cannot be told apart from a sent 0.
        /// </summary>
        [JsonProperty("item_status")]
        public Int32 Item_status { get; set; }
    }
    public class V2_Get_published_listResponse_Response
    {
        [JsonProperty("published_item")]
        public List<V2_Get_published_listResponse_Three_published_itemItem> Published_item { get; set; }
    }
}
