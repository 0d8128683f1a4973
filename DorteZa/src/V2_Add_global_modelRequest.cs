/*
 * Builds the add_global_model call: global_item_id and model_list, JSON array text the caller
 * serialises beforehand, go into the ShopeeDictionary in that order, and the reply lists the
 * created models with their ids and tier indexes.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品添加款式；model_list为JSON数组
    /// </summary>
    public class V2_Add_global_modelRequest : IShopeeRequest<V2_Add_global_modelResponse>
    {
        public long global_item_id { get; set; }

        public string model_list { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/add_global_model";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            parm.Add("model_list", model_list);
            return parm;
        }
    }
}
