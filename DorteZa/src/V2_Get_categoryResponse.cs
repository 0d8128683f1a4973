/*
 * Models the category-list reply also used by V21_Get_categoryRequest: beside error, message,
 * warning and request_id, the response wrapper holds category_list, a flat list in which each
 * entry names its parent by id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 类目列表返回
    /// </summary>
    public class V2_Get_categoryResponse : ShopeeResponse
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
        public V2_Get_categoryResponse_Response Response { get; set; }
    }

    public class V2_Get_categoryResponse_Response
    {
        [JsonProperty("category_list")]
        public List<V2_Get_category_Category_list> Category_list { get; set; }
    }

    /// <summary>
    /// Parent_category_id and Has_children let a caller rebuild the tree from the flat list, for
    /// example by grouping entries on Parent_category_id and expanding only those with Has_children
    /// true.
    /// </summary>
    public class V2_Get_category_Category_list
    {
        [JsonProperty("category_id")]
        public long Category_id { get; set; }

        [JsonProperty("parent_category_id")]
        public long Parent_category_id { get; set; }

        [JsonProperty("original_category_name")]
        public string Original_category_name { get; set; }

        [JsonProperty("display_category_name")]
        public string Display_category_name { get; set; }

        [JsonProperty("has_children")]
        public bool Has_children { get; set; }
    }
}
