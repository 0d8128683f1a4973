/*
 * Builds the days-to-ship limit request for one category, with category_id as the only parameter
 * sent to the global product path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 发货天数限制
    /// </summary>
    public class V2_Get_dts_limitRequest : IShopeeRequest<V2_Get_dts_limitResponse>
    {
        /// <summary>
        /// Sent as given; nothing here checks its value, so 0 goes out as is.
        /// </summary>
        public long category_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/get_dts_limit";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("category_id", category_id);
            return parm;
        }
    }
}
