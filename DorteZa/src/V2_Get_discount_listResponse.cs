/*
 * Holds a discount-list reply: message, request id and error at the top, and under Response a list
 * of discounts plus a More flag.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    /// <summary>
    /// 获得discount活动列表 返回数据类
    /// </summary>
    public class V2_Get_discount_listResponse : ShopeeResponse
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Keys here start with capitals, such as Request_id and Error, unlike the lowercase keys
        /// of the other v2 responses.
        /// </summary>
        [JsonProperty("Request_id")]
        public string Request_id { get; set; }

        [JsonProperty("Response")]
        public V2_Get_discount_list_Response Response { get; set; }

        [JsonProperty("Error")]
        public string Error { get; set; }
    }

    public class V2_Get_discount_list_Response
    {
        [JsonProperty("Discount_list")]
        public List<V2_Get_discount_list_Discount_list> Discount_list { get; set; }

        /// <summary>
        /// More is false when the key is missing.
        /// </summary>
        [JsonProperty("More")]
        public bool More { get; set; }
    }

    public class V2_Get_discount_list_Discount_list
    {
        [JsonProperty("Status")]
        public string Status { get; set; }

        [JsonProperty("Discount_name")]
        public string Discount_name { get; set; }

        /// <summary>
        /// Start_time and End_time are ints, so values above 2,147,483,647 cannot be held, while
        /// Discount_id is a long.
        /// </summary>
        [JsonProperty("Start_time")]
        public int Start_time { get; set; }

        [JsonProperty("Discount_id")]
        public long Discount_id { get; set; }

        [JsonProperty("Source")]
        public int Source { get; set; }

        [JsonProperty("End_time")]
        public int End_time { get; set; }
    }
}
