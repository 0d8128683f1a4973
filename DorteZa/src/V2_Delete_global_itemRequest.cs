/*
 * Builds the delete_global_item call, whose only parameter is global_item_id, typed to produce a
 * V2_Delete_global_itemResponse.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace DorteZa
{
    public class V2_Delete_global_itemRequest : Request.IShopeeRequest<V2_Delete_global_itemResponse>
    {


        public long global_item_id { get; set; }



        public string GetApiName()
        {
            return "/api/v2/global_product/delete_global_item";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // global_item_id is handed to ShopeeDictionary's Add as a long. If it is left unset,
            // the value handed over is 0.
            return new ShopeeDictionary(){
                {"global_item_id",this.global_item_id},
            };
        }
    }
}
