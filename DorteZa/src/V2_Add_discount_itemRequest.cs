/*
 * Builds the add_discount_item call, which sends discount_id and item_list as its two parameters
 * and expects a V2_Add_discount_itemResponse.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace DorteZa
{
    public class V2_Add_discount_itemRequest : Request.IShopeeRequest<V2_Add_discount_itemResponse>
    {


        public long discount_id { get; set; }



        /// <summary>
        /// A single string, so callers must serialise the item list themselves.
        /// </summary>
        public string item_list { get; set; }



        public string GetApiName()
        {
            return "/api/v2/discount/add_discount_item";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            // discount_id is handed to ShopeeDictionary's Add as a long. If it is left unset, that
            // value is 0.
            return new ShopeeDictionary(){
                {"discount_id",this.discount_id},
            {"item_list",this.item_list}
            };
        }
    }
}
