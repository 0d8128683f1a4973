using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 促销发布；items为JSON数组
    /// </summary>
    public class AddDiscountRequest : IShopeeRequest<AddDiscountResponse>
    {
        public string discount_name { get; set; }

        public DateTime start_time { get; set; }

        public DateTime end_time { get; set; }

        public string items { get; set; }

        public string GetApiName()
        {
            return "/api/v1/discount/add";
        }

        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/discount/add";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("discount_name", discount_name);
            PostDateFunc.AddDateTime(parm, "start_time", start_time);
            PostDateFunc.AddDateTime(parm, "end_time", end_time);
            parm.Add("items", items);
            return parm;
        }
    }
}
