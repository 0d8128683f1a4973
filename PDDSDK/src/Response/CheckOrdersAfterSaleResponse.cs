/*
 * Maps the refund status check reply: refund_status_check_response holds a list of orders, each
 * given only by its order number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace PDDSDK.Response
{
    public class CheckOrdersAfterSaleResponse : PDDResponse
    {
        [JsonProperty("refund_status_check_response")]
        public RefundStatusCheckResponse Response { get; set; }
        public string Body { get; set; }
    }

    public class RefundStatusCheckResponse
    {
        /// <summary>
        /// Orders listed under order_sns_exists_refund; Json.NET leaves this null when the key is
        /// absent.
        /// </summary>
        [JsonProperty("order_sns_exists_refund")]
        public IList<OrderSnsExistsRefund> OrdersNs { get; set; }
    }
    public class OrderSnsExistsRefund
    {
        [JsonProperty("order_sn")]
        public string OrderSn { get; set; }
    }
}
