using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品下架；items为JSON数组[{"item_id":..,"unlist":true}]
    /// </summary>
    public class ItemUnlistRequest : IShopeeRequest<ItemUnlistResponse>
    {
        public string items { get; set; }

        public string GetApiName()
        {
            return "/api/v1/items/unlist";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/items/unlist";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("items", items);
            return parm;
        }
    }
}
