/*
 * Builds the request that lists the models of one global item, sending only global_item_id to the
 * global model list path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品款式列表
    /// </summary>
    public class V2_Get_global_model_listRequest : IShopeeRequest<V2_Get_global_model_listResponse>
    {
        public long global_item_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/get_global_model_list";
        }

        public string GetApiUrl()
        {
            // Gives an empty string rather than a full address, unlike the token refresh request,
            // which supplies its own.
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            return parm;
        }
    }
}
