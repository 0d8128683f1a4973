/*
 * Describes a call with no parameters to the get_shop_info path, typed to produce a
 * V2_Get_shop_infoResponse.
 */
using System.Collections.Generic;
using DorteZa.Response;

namespace DorteZa
{
    public class V2_Get_shop_infoRequest : Request.IShopeeRequest<V2_Get_shop_infoResponse>
    {
        public string GetApiName()
        {
            return "/api/v2/shop/get_shop_info";
        }
        
        public string GetApiUrl()
        {
            // Returns an empty string, so GetApiName alone names the endpoint.
            return "";
        }
        
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary paramsDir = new ShopeeDictionary();
            
            return paramsDir;
        }
    }
}
