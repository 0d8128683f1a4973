/*
 * JSON model for one entry of a discount-add failure list. It names the item and model by long id
 * and carries the failure message and error text.
 */
using System.Xml.Serialization;
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using Newtonsoft.Json;
using DorteZa.Util;

namespace DorteZa
{
    /// <summary>
    /// 添加折扣商品失败列表
    /// </summary>
    public class V2_Add_discount_item_Error_list
    {
        [JsonProperty("Item_id")]
        public long Item_id { get; set; }

        [JsonProperty("Model_id")]
        public long Model_id { get; set; }

        [JsonProperty("Fail_message")]
        public string Fail_message { get; set; }

        [JsonProperty("Fail_error")]
        public string Fail_error { get; set; }
    }
}
