/*
 * Builds the token refresh call. Unlike the other requests here it returns a full URL as well as
 * the path, and it sends merchant_id, shop_id and refresh_token together.
 */
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// v2 刷新访问令牌：merchant_id(主店铺)或shop_id(子店铺)加refresh_token
    /// </summary>
    public class V2_RefreshAccessTokenRequest : IShopeeRequest<V2_RefreshAccessTokenResponse>
    {
        /// <summary>
        /// Both ids are strings and both are always passed to Add. Whether an unset one is dropped
        /// is up to ShopeeDictionary, not this class.
        /// </summary>
        public string merchant_id { get; set; }

        public string shop_id { get; set; }

        public string refresh_token { get; set; }

        public string GetApiName()
        {
            return "/api/v2/auth/access_token/get";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v2/auth/access_token/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            parameters.Add("merchant_id", merchant_id);
            parameters.Add("shop_id", shop_id);
            parameters.Add("refresh_token", refresh_token);
            return parameters;
        }
    }
}
