using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 按国家查询类目
    /// </summary>
    public class GetCategoriesByCountryRequest : IShopeeRequest<GetCategoriesResponse>
    {
        public string country { get; set; }

        public int is_cb { get; set; }

        public string language { get; set; }

        public string GetApiName()
        {
            return "/api/v1/item/categories/get_by_country";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/item/categories/get_by_country";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("country", country);
            parm.Add("is_cb", is_cb);
            parm.Add("language", language);
            return parm;
        }
    }
}
