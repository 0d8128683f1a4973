/*
 * Describes ending one discount: a v2 path, an empty URL and a single discount_id parameter.
 */
using Newtonsoft.Json;
using DorteZa.Request;
using System.Collections.Generic;

namespace DorteZa
{
    /// <summary>
    /// 结束discount活动请求类
    /// </summary>          
    public class V2_End_discountRequest : IShopeeRequest<V2_End_discountResponse>
    {
        /// <summary>
        /// Stays 0 if never set, and that 0 is what GetParameters sends.
        /// </summary>
        public long discount_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/discount/end_discount";
        }

        public string GetApiUrl()
        {
            // Empty, unlike the v1 requests that return a full URL.
            return "";
        }


        public IDictionary<string, string> GetParameters()
        {
            var shopeeParams = new ShopeeDictionary
            {
                {"discount_id", discount_id}
            };
            return shopeeParams;
        }
    }
}
