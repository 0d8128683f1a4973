/*
 * Builds the create_publish_task call: a global item id, a target shop id and region, and item,
 * JSON object text the caller serialises beforehand, go into the ShopeeDictionary in that order,
 * and the reply binds to V2_Create_publish_taskResponse.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 铺货任务；item为JSON对象
    /// </summary>
    public class V2_Create_publish_taskRequest : IShopeeRequest<V2_Create_publish_taskResponse>
    {
        public long global_item_id { get; set; }

        /// <summary>
        /// shop_id is a long and shop_region a string; both are added even when unset, as 0 and
        /// null.
        /// </summary>
        public long shop_id { get; set; }

        public string shop_region { get; set; }

        public string item { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/create_publish_task";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            parm.Add("shop_id", shop_id);
            parm.Add("shop_region", shop_region);
            parm.Add("item", item);
            return parm;
        }
    }
}
