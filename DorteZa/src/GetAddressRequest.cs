/*
 * Describes a call that takes no parameters. A caller reads the API path, an absolute URL and an
 * empty parameter set, and gets back a GetAddressResponse.
 */
using System.Collections.Generic;
using System.Dynamic;
using DorteZa.Response;

namespace DorteZa
{
    public class GetAddressRequest : Request.IShopeeRequest<GetAddressResponse>
    {
        public string GetApiName()
        {
            return "/api/v1/logistics/address/get";
        }

        public string GetApiUrl()
        {
            // Unlike the path from GetApiName, this value includes the scheme and host.
            return "https://partner.shopeemobile.com/api/v1/logistics/address/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary paramsDir = new ShopeeDictionary();

            return paramsDir;
        }
    }
}
