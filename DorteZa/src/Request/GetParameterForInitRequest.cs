/*
 * Describes the call for the logistics init-parameter path, with ordersn as its single parameter.
 * ShopeeRenrafenClient.Execute appends GetApiName to its own server URL, so GetApiUrl's absolute
 * address is not used on that path.
 */
using System.Collections;
using System.Collections.Generic;
using DorteZa.Response;

namespace DorteZa.Request
{
    public class GetParameterForInitRequest : IShopeeRequest<DorteZa.Response.GetParameterForInitResponse>
    {
        public string ordersn { get; set; }
        public string GetApiName()
        {
            return "/api/v1/logistics/init_parameter/get";

        }
        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/logistics/init_parameter/get";
        }
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            parameters.Add("ordersn", ordersn);
            return parameters;
        }
    }
}
