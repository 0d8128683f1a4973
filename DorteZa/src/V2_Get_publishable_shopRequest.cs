/*
 * Builds the request listing the shops a global item can be published to, sending only
 * global_item_id to the publishable shop path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 可铺货店铺
    /// </summary>
    public class V2_Get_publishable_shopRequest : IShopeeRequest<V2_Get_publishable_shopResponse>
    {
        public long global_item_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/get_publishable_shop";
        }

        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// A new dictionary is made on each call, so repeated calls pick up the current property
        /// value.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            return parm;
        }
    }
}
