/*
 * Builds the get_published_list call, whose only parameter is global_item_id, typed to produce a
 * V2_Get_published_listResponse.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace DorteZa
{
    public class V2_Get_published_listRequest : Request.IShopeeRequest<V2_Get_published_listResponse>
    {


        public long global_item_id { get; set; }



        public string GetApiName()
        {
            return "/api/v2/global_product/get_published_list";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The long id goes to ShopeeDictionary's Add unchanged. An unset id is 0.
            return new ShopeeDictionary(){
                {"global_item_id",this.global_item_id},
            };
        }
    }
}
