using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 类目属性
    /// </summary>
    public class GetAttributesRequest : IShopeeRequest<GetAttributesResponse>
    {
        public string category_id { get; set; }

        public string GetApiName()
        {
            return "/api/v1/item/attributes/get";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/item/attributes/get";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("category_id", category_id);
            return parm;
        }
    }
}
