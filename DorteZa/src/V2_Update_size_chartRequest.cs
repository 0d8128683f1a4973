/*
 * Builds the update_size_chart call, which sends global_item_id and size_chart and expects a
 * V2_Update_size_chartResponse.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace DorteZa
{
    public class V2_Update_size_chartRequest : Request.IShopeeRequest<V2_Update_size_chartResponse>
    {


        public long global_item_id { get; set; }



        /// <summary>
        /// Passed as a raw string. Any encoding of the chart is up to the caller.
        /// </summary>
        public string size_chart { get; set; }



        public string GetApiName()
        {
            return "/api/v2/global_product/update_size_chart";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new ShopeeDictionary(){
                {"global_item_id",this.global_item_id},
            {"size_chart",this.size_chart}
            };
        }
    }
}
