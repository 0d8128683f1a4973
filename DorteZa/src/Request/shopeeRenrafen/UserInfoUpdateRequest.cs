/*
 * Describes a call that sends two strings, Data and Sszgpwd, under the lower-case keys data and
 * sszgpwd; it gives only a path, with an empty address.
 */
using DorteZa.Response.shopeeRenrafen;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DorteZa.Request.shopeeRenrafen
{
    public class UserInfoUpdateRequest : IShopeeRequest<UserInfoUpdateResponse>
    {
        public string Data { get; set; }
        public string Sszgpwd { get; set; }
        public string GetApiName()
        {
            return "/UserInfoUpdate";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = new ShopeeDictionary();
            parameters.Add("data", Data);
            parameters.Add("sszgpwd", Sszgpwd);
            return parameters;
        }
    }
}
