/*
 * Newtonsoft.Json fills this category ranking reply from JSON; the status fields errorCode,
 * success and total are declared as strings, not numbers or booleans.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorteZa
{
    public class GetGoodsCategoryRankingResponse
    {
        public string Body { get; set; }
        /// <summary>
        /// The JSON key goods_list differs from the property name, so only this attribute links the
        /// two.
        /// </summary>
        [JsonProperty("goods_list")]
        public List<GoodInfo3> ShopItemData { get; set; }
        [JsonProperty("errorCode")]
        public string error_code { get; set; }
        [JsonProperty("errorMsg")]
        public string error_msg { get; set; }
        [JsonProperty("result")]
        public string Result { get; set; }
        [JsonProperty("success")]
        public string success { get; set; }
        [JsonProperty("total")]
        public string total { get; set; }
    }
}
