/*
 * Holds a brand-list reply: error, message, warning and request_id at the top, and under Response
 * a page of brands with paging and input fields.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    /// <summary>
    /// 获取类别品牌返回数据类
    /// </summary>
    public class V2_Get_brand_listResponse : ShopeeResponse
    {
        /// <summary>
        /// 错误类型
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// 错误原因
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// 变更版本告警
        /// </summary>
        [JsonProperty("warning")]
        public string Warning { get; set; }

        /// <summary>
        /// 给sre追踪问题排除
        /// </summary>
        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// 意外类型的成功返回
        /// </summary>
        [JsonProperty("Response")]
        public V21_Get_brand_list_Response Response { get; set; }
    }

    /// <summary>
    /// Filled from the Response key. Its own keys start with capital letters, which Newtonsoft.Json
    /// still matches to lowercase JSON keys because it falls back to a case-insensitive name match.
    /// </summary>
    public class V21_Get_brand_list_Response
    {

        /// <summary>
        /// 获得
        /// </summary>
        [JsonProperty("Brand_list")]
        public List<V21_Get_brand_list_Brand_list> Brand_list { get; set; }

        /// <summary>
        /// Missing keys leave Has_next_page and Is_mandatory false and Next_offset 0.
        /// </summary>
        [JsonProperty("Has_next_page")]
        public bool Has_next_page { get; set; }

        [JsonProperty("Next_offset")]
        public int Next_offset { get; set; }

        [JsonProperty("Is_mandatory")]
        public bool Is_mandatory { get; set; }

        /// <summary>
        /// Input_type stays a raw string; nothing here checks its value.
        /// </summary>
        [JsonProperty("Input_type")]
        public string Input_type { get; set; }
    }

    /// <summary>
    /// 品牌
    /// </summary>
    public class V21_Get_brand_list_Brand_list
    {
        /// <summary>
        /// A long, so brand ids beyond the int range fit.
        /// </summary>
        [JsonProperty("Brand_id")]
        public long Brand_id { get; set; }

        [JsonProperty("Original_brand_name")]
        public string Original_brand_name { get; set; }

        [JsonProperty("Display_brand_name")]
        public string Display_brand_name { get; set; }
    }
}
