/*
 * Builds the init_tier_variation call for one item: item_id, tier_variation and model go into the
 * ShopeeDictionary in that order, the last two as JSON array text that the caller serialises
 * beforehand.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品初始化款式；tier_variation、model为JSON数组
    /// </summary>
    public class V21_Init_tier_variationRequest : IShopeeRequest<V21_Init_tier_variationResponse>
    {
        public long item_id { get; set; }

        public string tier_variation { get; set; }

        public string model { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/init_tier_variation";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("item_id", item_id);
            // Both JSON fields are plain strings here, so their shape is not checked before they
            // are added.
            parm.Add("tier_variation", tier_variation);
            parm.Add("model", model);
            return parm;
        }
    }
}
