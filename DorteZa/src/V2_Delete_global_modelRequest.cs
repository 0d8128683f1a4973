/*
 * Builds the delete_global_model call, which names one model of one global item through
 * global_item_id and global_model_id, both longs added in that order to the ShopeeDictionary; the
 * reply carries only status fields.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品款式删除
    /// </summary>
    public class V2_Delete_global_modelRequest : IShopeeRequest<V2_Delete_global_modelResponse>
    {
        public long global_item_id { get; set; }

        public long global_model_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/delete_global_model";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            parm.Add("global_model_id", global_model_id);
            return parm;
        }
    }
}
