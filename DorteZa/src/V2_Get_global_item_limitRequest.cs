/*
 * Describes a global item limit query with no inputs: the path comes from GetApiName, and
 * GetParameters returns a new empty ShopeeDictionary on every call.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Get_global_item_limitRequest : IShopeeRequest<V2_Get_global_item_limitResponse>
    {
        public string GetApiName()
        {
            return "/api/v2/global_product/get_global_item_limit";

        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            return parm;
        }
    }
}
