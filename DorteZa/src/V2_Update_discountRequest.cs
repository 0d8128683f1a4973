/*
 * Builds the discount edit call, sending the discount id, its new name and a start and end time to
 * the update discount path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 促销编辑
    /// </summary>
    public class V2_Update_discountRequest : IShopeeRequest<V2_Update_discountResponse>
    {
        public long discount_id { get; set; }

        public string discount_name { get; set; }

        /// <summary>
        /// Times are numbers kept as long. This class neither checks that start comes before end
        /// nor converts units.
        /// </summary>
        public long start_time { get; set; }

        public long end_time { get; set; }

        public string GetApiName()
        {
            return "/api/v2/discount/update_discount";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("discount_id", discount_id);
            parm.Add("discount_name", discount_name);
            parm.Add("start_time", start_time);
            parm.Add("end_time", end_time);
            return parm;
        }
    }
}
