/*
 * Builds a one-parameter request: ordersn goes into a ShopeeDictionary, and the endpoint is given
 * both as a path in GetApiName and as a full address in GetApiUrl.
 */
using System.Collections.Generic;
using DorteZa.Response;

namespace DorteZa.Request
{
    /// <summary>
    /// 订单详情
    /// </summary>
    public class GetForderInfoRequest : IShopeeRequest<GetForderInfoResponse>
    {

        /// <summary>
        ///  订单Id
        /// </summary>
        public string ordersn { get; set; }

        public string GetApiName()
        {
            return "/api/v1/orders/forder/get";
        }

        /// <summary>
        /// Returns the full address, unlike the requests that return an empty string; its path must
        /// stay in step with GetApiName.
        /// </summary>
        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/orders/forder/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            parameters.Add("ordersn", ordersn);

            return parameters;
        }
    }
}
