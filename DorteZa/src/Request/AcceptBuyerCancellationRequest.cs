/*
 * Describes the call that accepts a buyer's cancellation of one order, sending only the order
 * number as ordersn.
 */
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa.Request
{
    /// <summary>
    /// 买家取消接受
    /// </summary>
    public class AcceptBuyerCancellationRequest : IShopeeRequest<AcceptBuyerCancellationResponse>
    {
        public string ordersn { get; set; }
        /// <summary>
        /// Path only; GetApiUrl returns the partner host joined to this same path.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v1/orders/buyer_cancellation/accept";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/orders/buyer_cancellation/accept";
        }

        /// <summary>
        /// The only parameter is ordersn, passed as given, including null when it is unset.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary
            {
                {"ordersn",ordersn}
            };
            return parameters;
        }
    }
}
