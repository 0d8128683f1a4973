/*
 * Describes the v2 call that adds models to a product. It carries a preformatted model_list string
 * as well as separate fields for one model's tier, stock, price, SKU and location. GetParameters
 * sends all nine fields on every call, whichever ones were set.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;

namespace DorteZa
{
    /// <summary>
    /// 添加Modle
    /// </summary>
    public class V21_Add_modelRequest : IShopeeRequest<V21_Add_modelResponse>
    {
        /// <summary>
        /// 产品ID
        /// </summary>
        public long item_id { get; set; }
        /// <summary>
        /// Preformatted string sent unchanged; this class does not build or check it.
        /// </summary>
        public string model_list { get; set; }
        /// <summary>
        /// The int fields default to 0, so an unset tier_index, normal_stock or stock is still sent
        /// as 0.
        /// </summary>
        public int tier_index { get; set; }
        public int normal_stock { get; set; }
        public string original_price { get; set; }
        public string model_sku { get; set; }
        public string seller_stock { get; set; }
        public string location_id { get; set; }
        public int stock { get; set; }
        /// <summary>
        /// Path only; GetApiUrl is empty.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v2/product/add_model";
        }

        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// The numeric fields go to ShopeeDictionary as numbers and are not converted to text here.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary {
            { "item_id", item_id },
            { "model_list", model_list },
            { "tier_index", tier_index },
            { "normal_stock", normal_stock },
            { "original_price", original_price },
            { "model_sku", model_sku },
            { "seller_stock", seller_stock },
            { "location_id", location_id },
            { "stock", stock },};
            return parameters;
        }
    }
}
