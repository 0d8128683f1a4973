/*
 * Maps the reply of a v2 stock update: top-level error, message, warning and request ID, and a
 * nested result that splits models into success and failure lists.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;
namespace DorteZa
{
    /// <summary>
    /// 更新库存
    /// </summary>
    public class V21_Update_stockResponse : ShopeeResponse
    {
        /// <summary>
        /// error and message are text fields; nothing here reads them to decide success.
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "warning")]
        public string Warning { get; set; }
        [JsonProperty(PropertyName = "request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// Mapped from a capitalised Response key, unlike the lowercase keys above.
        /// </summary>
        [JsonProperty(PropertyName = "Response")]
        public V21_Update_stock_Response Response { get; set; }
    }
    /// <summary>
    /// Holds the result split in two: models updated and models rejected.
    /// </summary>
    public class V21_Update_stock_Response
    {
        [JsonProperty(PropertyName = "Failure_list")]
        public List<V21_Update_stock_Failure_list> Failure_list { get; set; }
        [JsonProperty(PropertyName = "Success_list")]
        public List<V21_Update_stock_Success_list> Success_list { get; set; }
    }
    /// <summary>
    /// Model updated, with its location and the stock value it now has.
    /// </summary>
    public class V21_Update_stock_Success_list
    {
        [JsonProperty(PropertyName = "Model_id")]
        public long Model_id { get; set; }
        [JsonProperty(PropertyName = "Location_id")]
        public string Location_id { get; set; }
        [JsonProperty(PropertyName = "Stock")]
        public int Stock { get; set; }
    }
    /// <summary>
    /// Model rejected, with the reason as text.
    /// </summary>
    public class V21_Update_stock_Failure_list
    {
        [JsonProperty(PropertyName = "Model_id")]
        public long Model_id { get; set; }
        [JsonProperty(PropertyName = "Failed_reason")]
        public string Failed_reason { get; set; }
    }
}
