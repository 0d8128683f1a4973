/*
 * Carries one product detail reply: base records, the selected SKU, description text, banner list,
 * the SKU data string and colour and property maps.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using CatchUtil.DataEntity;

namespace CatchUtil.JD.Response
{
    /// <summary>
    /// 京东获得商品详情-json
    /// </summary>
    [Serializable]
    public class JDGetResponse : JdResponse
    {
        /// <summary>
        /// Only this property is renamed, so the JSON key listproductbase_result fills it; the
        /// others carry no attribute and match their own names by default.
        /// </summary>
        [JsonProperty("listproductbase_result")]
        public List<ProductBaseNew> ProductBase { get; set; }

        public string CurrentSku { get; set; }

        public string DescContent { get; set; }

        public List<string> Banner { get; set; }

        public Dictionary<string, string> propColorList { get; set; }

        public string Skus { get; set; }

        public Dictionary<string, string> Props { get; set; }
    }
}
