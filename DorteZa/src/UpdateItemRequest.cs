/*
 * Describes an item update call on the v1 path. GetParameters gathers the properties into a
 * ShopeeDictionary, and the client addresses the call with GetApiName or the full GetApiUrl.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品修改；attributes为JSON数组
    /// </summary>
    public class UpdateItemRequest : IShopeeRequest<ItemAdd3Response>
    {
        public long item_id { get; set; }

        public long category_id { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        public string item_sku { get; set; }

        public string attributes { get; set; }

        public int days_to_ship { get; set; }

        public string GetApiName()
        {
            return "/api/v1/item/update";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/item/update";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // item_id, category_id and days_to_ship are value types and are always sent, a zero as
            // "0".
            parm.Add("item_id", item_id);
            parm.Add("category_id", category_id);
            // String fields left null or empty are omitted from the map, attributes included.
            parm.Add("name", name);
            parm.Add("description", description);
            parm.Add("item_sku", item_sku);
            parm.Add("attributes", attributes);
            parm.Add("days_to_ship", days_to_ship);
            return parm;
        }
    }
}
