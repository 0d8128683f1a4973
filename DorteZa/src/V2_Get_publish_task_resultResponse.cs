/*
 * Maps the reply to a publish task query. The envelope carries the error fields and a response
 * that holds a status string, one success entry and one failed entry, each tied to a region and a
 * shop.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 铺货任务结果返回
    /// </summary>
    public class V2_Get_publish_task_resultResponse : ShopeeResponse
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
        public V2_Get_publish_task_resultResponse_Response Response { get; set; }
    }

    public class V2_Get_publish_task_resultResponse_Response
    {
        /// <summary>
        /// Kept as a raw string; no set of allowed values is enforced here.
        /// </summary>
        [JsonProperty("publish_status")]
        public string Publish_status { get; set; }

        /// <summary>
        /// Typed as single objects, so the JSON under these keys must be an object, not an array.
        /// </summary>
        [JsonProperty("success")]
        public V2_Get_publish_task_result_Success Success { get; set; }

        [JsonProperty("failed")]
        public V2_Get_publish_task_result_Failed Failed { get; set; }
    }

    /// <summary>
    /// Success names the created item by shop and item id; Failed has the same region and shop but
    /// a reason text in place of the item id.
    /// </summary>
    public class V2_Get_publish_task_result_Success
    {
        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("shop_id")]
        public long Shop_id { get; set; }

        [JsonProperty("item_id")]
        public long Item_id { get; set; }
    }

    public class V2_Get_publish_task_result_Failed
    {
        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("shop_id")]
        public long Shop_id { get; set; }

        [JsonProperty("failed_reason")]
        public string Failed_reason { get; set; }
    }
}
