/*
 * Describes the v2 call that updates items in a discount. It carries preformatted item and model
 * list strings next to one item's and one model's IDs, prices and purchase limit, and
 * GetParameters always sends all eight.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    /// <summary>
    /// V2修改除活动商品
    /// </summary>
    public class V2_Update_discount_itemRequest : IShopeeRequest<V2_Update_discount_itemResponse>
    {
        /// <summary>
        /// IDs are longs and default to 0, so an unset discount_id, item_id or model_id goes out as
        /// 0.
        /// </summary>
        public long discount_id { get; set; }
        /// <summary>
        /// Preformatted list strings, sent unchanged; this class does not build or check them.
        /// </summary>
        public string item_list { get; set; }
        public long item_id { get; set; }
        public string model_list { get; set; }
        public long model_id { get; set; }
        /// <summary>
        /// Prices are text, so no rounding happens here.
        /// </summary>
        public string model_promotion_price { get; set; }
        public string item_promotion_price { get; set; }
        /// <summary>
        /// 限量购买
        /// </summary>
        public int purchase_limit { get; set; }
        /// <summary>
        /// Path only; GetApiUrl is empty.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v2/discount/update_discount_item";
        }

        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Numbers are handed to ShopeeDictionary as they are, including a purchase_limit of 0 when
        /// it is unset.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary {
            { "discount_id", discount_id },
            { "item_list", item_list },
            { "item_id", item_id },
            { "model_list", model_list },
            { "model_id", model_id },
            { "model_promotion_price", model_promotion_price },
            { "item_promotion_price", item_promotion_price },
            { "purchase_limit", purchase_limit },};
            return parameters;
        }
    }
}
