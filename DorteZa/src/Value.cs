/*
 * Newtonsoft.Json fills this recommendation entry from JSON: its id, its slot position and its
 * picture layers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa
{
    /// <summary>
    /// A position of -1 marks no fixed slot, so it cannot be used directly as a zero-based index.
    /// </summary>
    public class Value
    {
        /// <summary>
        /// 推荐id
        /// </summary>
        [JsonProperty("id")]
        public int id { get; set; }
        /// <summary>
        /// 在推荐位中的位置，从0开始编址， -1为不限
        /// </summary>
        [JsonProperty("position")]
        public int position { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        [JsonProperty("picture_layers")]
        public List<Picture_layersItem> picture_layers { get; set; }
    }
}
