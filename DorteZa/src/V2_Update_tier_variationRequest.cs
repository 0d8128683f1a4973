/*
 * Builds the call that renames the tier variations of a global item, sending the item id and a
 * JSON array text to the update tier variation path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品规格名称更新；tier_variation为JSON数组
    /// </summary>
    public class V2_Update_tier_variationRequest : IShopeeRequest<V2_Update_tier_variationResponse>
    {
        public long global_item_id { get; set; }

        /// <summary>
        /// Passed as given; unlike the init call, no global_model text goes with it.
        /// </summary>
        public string tier_variation { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/update_tier_variation";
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
            return parm;
        }
    }
}
