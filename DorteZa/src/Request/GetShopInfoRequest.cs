/*
 * Describes the shop lookup call, which has no parameters of its own. The dictionary comes back
 * empty, so ShopeeRenrafenClient.Execute sends only the timestamp and sign it adds.
 */
using System.Collections;
using System.Collections.Generic;
using DorteZa.Response;

namespace DorteZa.Request
{
    public class GetShopInfoRequest : IShopeeRequest<DorteZa.Response.GetShopInfoResponse>
    {
        public string GetApiName()
        {
            return "/api/v1/shop/get";

        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/shop/get";
        }
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            return parameters;
        }
    }
}
