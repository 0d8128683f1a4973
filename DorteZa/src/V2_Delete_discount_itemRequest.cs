/*
 * Describes removing an item or model from a discount: three long ids become the parameters for
 * the delete_discount_item path.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    public class V2_Delete_discount_itemRequest : IShopeeRequest<V2_Delete_discount_itemResponse>
    {
        /// <summary>
        /// 折扣活动ID
        /// </summary>
        public long discount_id { get; set; }
        /// <summary>
        /// 商品id
        /// </summary>
        public long item_id { get; set; }
        /// <summary>
        /// 商品规格ID
        /// </summary>
        public long model_id { get; set; }
        public string GetApiName()
        {
            return "/api/v2/discount/delete_discount_item";

        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // All three are longs, so any id left unset goes to Add as 0; model_id in particular
            // is sent as 0 rather than left out.
            parm.Add("discount_id", discount_id);
            parm.Add("item_id", item_id);
            parm.Add("model_id", model_id);
            return parm;
        }
    }
}
