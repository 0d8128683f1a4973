/*
 * Models the get_recommend_attribute reply: the outer object holds error, message, warning and
 * request_id plus a response wrapper with attribute_list, and each entry pairs an attribute id
 * with its value list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 推荐类目属性返回
    /// </summary>
    public class V21_Get_recommend_attributeResponse : ShopeeResponse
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
        public V21_Get_recommend_attributeResponse_Response Response { get; set; }
    }

    public class V21_Get_recommend_attributeResponse_Response
    {
        [JsonProperty("attribute_list")]
        public List<V21_Get_recommend_attribute_Attribute_list> Attribute_list { get; set; }
    }

    public class V21_Get_recommend_attribute_Attribute_list
    {
        [JsonProperty("attribute_id")]
        public int Attribute_id { get; set; }

        /// <summary>
        /// The value entries reuse V21_Get_item_base_info_Attribute_value_list, so changing that
        /// type changes how this reply binds too.
        /// </summary>
        [JsonProperty("attribute_value_list")]
        public List<V21_Get_item_base_info_Attribute_value_list> Attribute_value_list { get; set; }
    }
}
