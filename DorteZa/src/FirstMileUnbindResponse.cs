/*
 * Holds the reply of a first-mile unbind call: the tracking number, the successful order string
 * and the fail_list value. fail_list is read through RawJsonStringConverter into a string property
 * named FirstMileUnbindItem, so the failed list arrives as text rather than as FirstMileUnbindItem
 * objects.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using DorteZa.Response;
using Newtonsoft.Json;

namespace DorteZa
{
    public class FirstMileUnbindResponse : ShopeeResponse
    {
        public string Body { get; set; }

        ///<summary>
        ///成功的nonfm_tn
        ///</summary>
        [JsonProperty("fm_tn")]
        public string fm_tn { get; set; }

        ///<summary>
        ///成功的订单号
        ///</summary>
        [JsonProperty("success")]
        public string success { get; set; }

        ///<summary>
        ///失败的订单
        ///</summary>
        [JsonProperty("fail_list")]
        [JsonConverter(typeof(RawJsonStringConverter))]
        public string FirstMileUnbindItem { get; set; }
    }

    /// <summary>
    /// Shaped like one failed entry with reason, ordersn and forder_id; the response's fail_list
    /// property is a string, not this type.
    /// </summary>
    public class FirstMileUnbindItem
    {
        ///<summary>
        ///失败原因
        ///</summary>
        [JsonProperty("reason")]
        public string reason { get; set; }
        
        ///<summary>
        ///订单
        ///</summary>
        [JsonProperty("ordersn")]
        public string ordersn { get; set; }
        
        ///<summary>
        ///订单id
        ///</summary>
        [JsonProperty("forder_id")]
        public string forder_id { get; set; }
    }
}
