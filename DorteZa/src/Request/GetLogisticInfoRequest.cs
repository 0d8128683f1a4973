/*
 * Describes the call that reads a single order's initial logistics information, keyed by the order
 * number in ordersn.
 */
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa.Request
{
    /// <summary>
    /// 获取物流初始信息
    /// </summary>
    public class GetLogisticInfoRequest : IShopeeRequest<GetLogisticInfoResponse>
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public string ordersn{get;set;}
        /// <summary>
        /// Path only; GetApiUrl returns the full address ending in this same path.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v1/logistics/init_info/get";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/logistics/init_info/get";
        }

        /// <summary>
        /// Sends one parameter, the order number, unchanged; nothing is checked or trimmed here.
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
