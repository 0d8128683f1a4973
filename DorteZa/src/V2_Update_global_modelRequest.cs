/*
 * Builds the global model edit call, sending the item id and a JSON array text of models to the
 * update global model path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品款式编辑；global_model为JSON数组
    /// </summary>
    public class V2_Update_global_modelRequest : IShopeeRequest<V2_Update_global_modelResponse>
    {
        public long global_item_id { get; set; }

        /// <summary>
        /// Must already be JSON text; this class passes the string on as given, without parsing or
        /// checking it.
        /// </summary>
        public string global_model { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/update_global_model";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            parm.Add("global_model", global_model);
            return parm;
        }
    }
}
