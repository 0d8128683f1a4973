/*
 * Describes a token request with a path, an absolute address whose path part equals that path, and
 * an empty parameter set; it has no sending method of its own.
 */
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DorteZa
{
    public class GetAccessTokenRequest : IShopeeRequest<GetAccessTokenResponse>
    {
        public string code { get; set; }

        public string GetApiName()
        {
            return "/api/v2/auth/token/get";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v2/auth/token/get";
        }
        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new ShopeeDictionary();
            return parameters;
        }
    }
}
