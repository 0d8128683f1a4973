/*
 * Maps an attribute list reply to classes. Each attribute carries name, id, input, type and format
 * descriptors, plain string lists of options and units, and a list of value objects holding
 * original and translated names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public class GetAttributesResponse : DorteZa.Response.ShopeeResponse
    {
        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET binds it only by its own name, ignoring case.
        /// </summary>
        public string Body { get; set; }

        [JsonProperty("attributes")]
        public List<AttributesItem> attributes { get; set; }
    }

    public class AttributesItem
    {
        [JsonProperty("attribute_name")]
        public string attribute_name { get; set; }

        [JsonProperty("attribute_id")]
        public int attribute_id { get; set; }

        [JsonProperty("input_type")]
        public string input_type { get; set; }

        [JsonProperty("attribute_type")]
        public string attribute_type { get; set; }

        [JsonProperty("format_type")]
        public string format_type { get; set; }

        /// <summary>
        /// is_mandatory is a string here, not a bool, so whatever text the reply holds is kept as
        /// it is.
        /// </summary>
        [JsonProperty("is_mandatory")]
        public string is_mandatory { get; set; }

        [JsonProperty("options")]
        public List<string> options { get; set; }

        [JsonProperty("unit_list")]
        public List<string> unit_list { get; set; }

        [JsonProperty("values")]
        public List<Attributes_options> values { get; set; }
    }
    public class Attributes_options
    {
        [JsonProperty("original_value")]
        public string original_value { get; set; }

        [JsonProperty("translate_value")]
        public string translate_value { get; set; }

        [JsonProperty("value_id")]
        public int Value_id { get; set; }

        [JsonProperty("original_value_name")]
        public string Original_value_name { get; set; }

        [JsonProperty("display_value_name")]
        public string Display_value_name { get; set; }

        /// <summary>
        /// The JSON key here is "Value_unit" with a capital V, unlike the snake-case keys beside
        /// it. Json.NET still falls back to a case-insensitive match.
        /// </summary>
        [JsonProperty("Value_unit")]
        public string Value_unit { get; set; }
    }
}
