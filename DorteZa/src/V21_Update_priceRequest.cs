/*
 * Builds the update_price call for one item: item_id and price_list, JSON array text the caller
 * serialises beforehand, go into the ShopeeDictionary in that order, and the reply binds to
 * V21_Update_priceResponse; price values keep whatever format the caller wrote into that JSON.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 价格编辑；price_list为JSON数组
    /// </summary>
    public class V21_Update_priceRequest : IShopeeRequest<V21_Update_priceResponse>
    {
        public long item_id { get; set; }

        public string price_list { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/update_price";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("item_id", item_id);
            parm.Add("price_list", price_list);
            return parm;
        }
    }
}
