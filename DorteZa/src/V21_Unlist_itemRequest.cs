/*
 * Builds the unlist_item call: item_list is JSON array text that the caller serialises beforehand,
 * added as the only parameter, and the reply is read as V21_Unlist_itemResponse with per-item
 * success and failure lists.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品上下架；item_list为JSON数组
    /// </summary>
    public class V21_Unlist_itemRequest : IShopeeRequest<V21_Unlist_itemResponse>
    {
        public string item_list { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/unlist_item";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("item_list", item_list);
            return parm;
        }
    }
}
