/*
 * Describes a call by its path alone: the address is an empty string and the parameter set is
 * empty, so the request carries no inputs.
 */
using DorteZa.Response.shopeeRenrafen;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DorteZa.Request.shopeeRenrafen
{
    public class GetAllDeliverInfoRequest : IShopeeRequest<GetAllDeliverInfoResponse>
    {
        public string GetApiName()
        {
            return "/GetAllDeliverInfo";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new ShopeeDictionary();
            return parameters;
        }
    }
}
