/*
 * Describes the v2 call that lists the shops under a merchant. It sends no parameters of its own.
 */
using System.Collections.Generic;
using DorteZa.Response;
using DorteZa.Request;

namespace DorteZa
{
    /// <summary>
    /// V2商户_获取商户下商店列表
    /// </summary>
    public class V2_Get_shop_list_by_merchantRequest : IShopeeRequest<V2_Get_shop_list_by_merchantResponse>
    {

        public string GetApiName()
        {
            return "/api/v2/merchant/get_shop_list_by_merchant";
        }

        /// <summary>
        /// Returns an empty string; GetApiName is the only address part given here.
        /// </summary>
        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Always returns an empty dictionary, since the call takes no request fields.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary
            {

            };

            return parameters;
        }
    }
}
