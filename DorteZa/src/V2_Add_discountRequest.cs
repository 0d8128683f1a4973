/*
 * Builds the add_discount call from a name and a start and end time; GetParameters adds the three
 * in that order, and the reply binds to V2_Add_discountResponse.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 促销发布
    /// </summary>
    public class V2_Add_discountRequest : IShopeeRequest<V2_Add_discountResponse>
    {
        public string discount_name { get; set; }

        public long start_time { get; set; }

        public long end_time { get; set; }

        public string GetApiName()
        {
            return "/api/v2/discount/add_discount";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("discount_name", discount_name);
            // start_time and end_time are longs, and nothing here checks that the end falls after
            // the start.
            parm.Add("start_time", start_time);
            parm.Add("end_time", end_time);
            return parm;
        }
    }
}
