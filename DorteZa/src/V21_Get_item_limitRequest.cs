/*
 * Describes a call with no parameters to the get_item_limit path, typed to produce a
 * V21_Get_item_limitResponse.
 */
using System.Collections.Generic;
using System.Dynamic;
using DorteZa.Response;

namespace DorteZa
{
    public class V21_Get_item_limitRequest : Request.IShopeeRequest<V21_Get_item_limitResponse>
    {
        public string GetApiName()
        {
            return "/api/v2/product/get_item_limit";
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
