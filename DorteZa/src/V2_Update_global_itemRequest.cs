/*
 * Builds the global item edit call. Thirteen values go out as flat parameters: the two ids and
 * weight as numbers, and every other field as a string. Fields such as dimension, image and
 * attribute_list are taken as ready-made strings, not built here.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 全球商品编辑
    /// </summary>
    public class V2_Update_global_itemRequest : IShopeeRequest<V2_Update_global_itemResponse>
    {
        public long global_item_id { get; set; }

        public long category_id { get; set; }

        public string global_item_name { get; set; }

        public string description { get; set; }

        public string global_item_sku { get; set; }

        /// <summary>
        /// A double; how it becomes text is decided by the dictionary's Add, not by this class.
        /// </summary>
        public double weight { get; set; }

        public string condition { get; set; }

        public string description_type { get; set; }

        public string dimension { get; set; }

        public string image { get; set; }

        public string attribute_list { get; set; }

        public string pre_order { get; set; }

        public string brand { get; set; }

        public string GetApiName()
        {
            return "/api/v2/global_product/update_global_item";
        }

        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Every field is passed to Add on each call, set or not. An unset string arrives as null
        /// and an unset number as 0, and Add decides what then gets sent.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("global_item_id", global_item_id);
            parm.Add("category_id", category_id);
            parm.Add("global_item_name", global_item_name);
            parm.Add("description", description);
            parm.Add("global_item_sku", global_item_sku);
            parm.Add("weight", weight);
            parm.Add("condition", condition);
            parm.Add("description_type", description_type);
            parm.Add("dimension", dimension);
            parm.Add("image", image);
            parm.Add("attribute_list", attribute_list);
            parm.Add("pre_order", pre_order);
            parm.Add("brand", brand);
            return parm;
        }
    }
}
