/*
 * Describes a v2 delete-item call that sends only item_id.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品删除
    /// </summary>
    public class V21_Delete_itemRequest : IShopeeRequest<V21_Delete_itemResponse>
    {
        public long item_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/delete_item";
        }

        public string GetApiUrl()
        {
            // Empty; the address comes from the client's serverUrl.
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // item_id is a long, so it is always added; an unset item_id goes out as "0".
            parm.Add("item_id", item_id);
            return parm;
        }
    }
}
