using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 商品列表
    /// </summary>
    public class GetItemsListRequest : IShopeeRequest<GetItemListResponse>
    {
        public int pagination_offset { get; set; }

        public int pagination_entries_per_page { get; set; }

        public DateTime update_time_from { get; set; }

        public DateTime update_time_to { get; set; }

        public string GetApiName()
        {
            return "/api/v1/items/get";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/items/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("pagination_offset", pagination_offset);
            parm.Add("pagination_entries_per_page", pagination_entries_per_page);
            PostDateFunc.AddDateTime(parm, "update_time_from", update_time_from);
            PostDateFunc.AddDateTime(parm, "update_time_to", update_time_to);
            return parm;
        }
    }
}
