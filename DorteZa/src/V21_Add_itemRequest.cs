/*
 * Describes an add-item call on the v2 product path. GetParameters turns each property into one
 * text entry of a ShopeeDictionary, and nested data such as dimension, image and logistic_info is
 * passed as ready JSON strings.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品添加；dimension、image、logistic_info等为JSON
    /// </summary>
    public class V21_Add_itemRequest : IShopeeRequest<V21_Add_itemResponse>
    {
        public long category_id { get; set; }

        public string item_name { get; set; }

        public string description { get; set; }

        public string item_sku { get; set; }

        public double original_price { get; set; }

        public int normal_stock { get; set; }

        public double weight { get; set; }

        public string item_status { get; set; }

        public string condition { get; set; }

        public string description_type { get; set; }

        public string dimension { get; set; }

        public string image { get; set; }

        public string logistic_info { get; set; }

        public string attribute_list { get; set; }

        public string pre_order { get; set; }

        public string brand { get; set; }

        public string seller_stock { get; set; }

        public string GetApiName()
        {
            return "/api/v2/product/add_item";
        }

        public string GetApiUrl()
        {
            // Empty, so when serverUrl is set, ShopeeV2Client addresses this call by joining
            // serverUrl with GetApiName.
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("category_id", category_id);
            parm.Add("item_name", item_name);
            parm.Add("description", description);
            parm.Add("item_sku", item_sku);
            // Doubles go out in invariant culture. For example, an original_price of 12.5 becomes
            // "12.5" and a weight of 0.3 becomes "0.3".
            parm.Add("original_price", original_price);
            // normal_stock is always sent, so 0 goes out as "0" rather than being dropped.
            parm.Add("normal_stock", normal_stock);
            parm.Add("weight", weight);
            parm.Add("item_status", item_status);
            parm.Add("condition", condition);
            parm.Add("description_type", description_type);
            // The JSON strings from here on are passed through unchanged and left out when null or
            // empty. Nothing here checks that they are valid JSON.
            parm.Add("dimension", dimension);
            parm.Add("image", image);
            parm.Add("logistic_info", logistic_info);
            parm.Add("attribute_list", attribute_list);
            parm.Add("pre_order", pre_order);
            parm.Add("brand", brand);
            parm.Add("seller_stock", seller_stock);
            return parm;
        }
    }
}
