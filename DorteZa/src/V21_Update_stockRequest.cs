/*
 * Builds the update_stock call for one item: item_id and stock_list, JSON array text the caller
 * serialises beforehand, go into the ShopeeDictionary in that order, and the reply binds to
 * V21_Update_stockResponse; stock values keep whatever form the caller wrote into that JSON.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 库存编辑；stock_list为JSON数组
    /// </summary>
    public class V21_Update_stockRequest : IShopeeRequest<V21_Update_stockResponse>
    {
        public long item_id { get; set; }

        public string stock_list { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/update_stock";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("item_id", item_id);
            parm.Add("stock_list", stock_list);
            return parm;
        }
    }
}
