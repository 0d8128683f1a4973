/*
 * Maps an attribute-list reply into nested objects. V2_Get_attributesResponse wraps error fields
 * and a Response whose Attribute_list holds attribute items, each with a list of values. Each
 * value may in turn carry lists of parent attribute and value id pairs and of parent brand ids.
 * The keys are snake_case except Value_unit, whose key is capitalised. Newtonsoft's
 * case-insensitive fallback on read still binds value_unit to it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Get_attributesResponse : DorteZa.Response.ShopeeResponse
    {
        /// <summary>
        /// Has no attribute, so it binds by its own name, Body.
        /// </summary>
        public string Body { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        
        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// Stays null when the JSON has no response key, so reading Attribute_list needs a null
        /// check.
        /// </summary>
        [JsonProperty("response")]
        public V2_Get_attributesResponse_Response Response { get; set; }
        
        
    }
    public class V2_Get_attributesResponse_Three_Parent_attribute_listItem {
        
        /// <summary>
        /// Each item pairs an attribute id with one of that attribute's value ids. Both are ints,
        /// so a missing key reads as 0.
        /// </summary>
        [JsonProperty("parent_attribute_id")]
        public int Parent_attribute_id { get; set; }
        
        [JsonProperty("parent_value_id")]
        public int Parent_value_id { get; set; }
        
    }
    public class V2_Get_attributesResponse_Three_Parent_brand_listItem {
        
        [JsonProperty("parent_brand_id")]
        public int Parent_brand_id { get; set; }
        
    }
    public class V2_Get_attributesResponse_Three_Attribute_value_listItem {
        
        [JsonProperty("value_id")]
        public int Value_id { get; set; }
        
        [JsonProperty("original_value_name")]
        public string Original_value_name { get; set; }

        [JsonProperty("display_value_name")]
        public string Display_value_name { get; set; }

        [JsonProperty("Value_unit")]
        public string Value_unit { get; set; }
        
        [JsonProperty("parent_attribute_list")]
        public List<V2_Get_attributesResponse_Three_Parent_attribute_listItem> Parent_attribute_list { get; set; }
        
        [JsonProperty("parent_brand_list")]
        public List<V2_Get_attributesResponse_Three_Parent_brand_listItem> Parent_brand_list { get; set; }
        
    }
    public class V2_Get_attributesResponse_Three_Attribute_listItem {
        
        [JsonProperty("attribute_id")]
        public int Attribute_id { get; set; }
        
        [JsonProperty("original_attribute_name")]
        public string Original_attribute_name { get; set; }

        [JsonProperty("display_attribute_name")]
        public string Display_attribute_name { get; set; }

        /// <summary>
        /// Non-nullable bool: an absent key reads as false, and a JSON null throws.
        /// </summary>
        [JsonProperty("is_mandatory")]
        public bool Is_mandatory { get; set; }
        [JsonProperty("input_validation_type")]
        public string Input_validation_type { get; set; }

        [JsonProperty("format_type")]
        public string Format_type { get; set; }

        /// <summary>
        /// A string like the other type fields. Nothing here parses it into an enum or a format.
        /// </summary>
        [JsonProperty("date_format_type")]
        public string Date_format_type { get; set; }

        [JsonProperty("input_type")]
        public string Input_type { get; set; }

        /// <summary>
        /// The allowed units as plain strings, or null when the key is absent.
        /// </summary>
        [JsonProperty("attribute_unit")]
        public List<string> Attribute_unit { get; set; }

        [JsonProperty("attribute_value_list")]
        public List<V2_Get_attributesResponse_Three_Attribute_value_listItem> Attribute_value_list { get; set; }
        
    }
    public class V2_Get_attributesResponse_Response {
        
        /// <summary>
        /// The only mapped field. The list keeps the order of the JSON array.
        /// </summary>
        [JsonProperty("attribute_list")]
        public List<V2_Get_attributesResponse_Three_Attribute_listItem> Attribute_list { get; set; }

        
    }
}
