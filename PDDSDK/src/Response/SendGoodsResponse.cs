/*
 * Maps the logistics online send reply: logistics_online_send_response carries an is_success flag
 * and an order number, both read as strings.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class SendGoodResponse : PDDResponse
    {
        [JsonProperty("logistics_online_send_response")]
        public LogisticsOnlineSendResponse Response { get; set; }
        /// <summary>
        /// Hides the base Body with a property of the same name.
        /// </summary>
        public string Body { get; set; }
    }

    public class LogisticsOnlineSendResponse
    {
        [JsonProperty("is_success")]
        public string Is_Success { get; set; }
        [JsonProperty("order_sn")]
        public string Order_Sn { get; set; }
    }
}
