/*
 * Builds the update_model call for one item: item_id and model, JSON array text the caller
 * serialises beforehand, go into the ShopeeDictionary in that order, and the reply binds to
 * V21_Update_modelResponse, which carries only status fields.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 款式编辑；model为JSON数组
    /// </summary>
    public class V21_Update_modelRequest : IShopeeRequest<V21_Update_modelResponse>
    {
        public long item_id { get; set; }

        public string model { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/update_model";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("item_id", item_id);
            parm.Add("model", model);
            return parm;
        }
    }
}
