/*
 * Builds the get_model_list query for one item: the caller sets item_id, a long, which is the only
 * parameter placed in the ShopeeDictionary, and the reply binds to V21_Get_model_listResponse.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 款式列表
    /// </summary>
    public class V21_Get_model_listRequest : IShopeeRequest<V21_Get_model_listResponse>
    {
        public long item_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/get_model_list";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("item_id", item_id);
            return parm;
        }
    }
}
