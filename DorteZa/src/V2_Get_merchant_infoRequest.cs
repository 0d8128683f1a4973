/*
 * Describes the merchant-info call: a v2 path with no parameters and an empty URL.
 */
using System.Collections.Generic;
using DorteZa.Request;
using Newtonsoft.Json;

namespace DorteZa
{
    /// <summary>
    /// 获得商户信息请求类
    /// </summary>          
    public class V2_Get_merchant_infoRequest : IShopeeRequest<V2_Get_merchant_infoResponse>
    {
        public string GetApiName()
        {
            return "/api/v2/merchant/get_merchant_info";
        }

        public string GetApiUrl()
        {
            // Empty, as in the other v2 requests here.
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // An empty ShopeeDictionary, so no request-specific parameters are added.
            var shopeeParams = new ShopeeDictionary
            {

            };
            return shopeeParams;
        }
    }
}
