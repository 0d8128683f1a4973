using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 促销删除
    /// </summary>
    public class DeleteDiscountRequest : IShopeeRequest<DeleteDiscountResponse>
    {
        public long discount_id { get; set; }

        public string GetApiName()
        {
            return "/api/v1/discount/delete";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/discount/delete";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("discount_id", discount_id);
            return parm;
        }
    }
}
