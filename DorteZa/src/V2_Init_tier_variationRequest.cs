/*
 * Builds the call that sets up tier variations and models for a global item. The item id and two
 * JSON array texts go as three parameters to the init tier variation path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品初始化款式；tier_variation、global_model为JSON数组
    /// </summary>
    public class V2_Init_tier_variationRequest : IShopeeRequest<V2_Init_tier_variationResponse>
    {
        public long global_item_id { get; set; }

        /// <summary>
        /// Not serialized here; both this and global_model must already be JSON text when set, and
        /// are passed on as given.
        /// </summary>
        public string tier_variation { get; set; }

        public string global_model { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/init_tier_variation";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            parm.Add("tier_variation", tier_variation);
            parm.Add("global_model", global_model);
            return parm;
        }
    }
}
