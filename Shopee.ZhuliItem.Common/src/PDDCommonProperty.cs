/*
 * Carries one item's listing properties as a plain property bag with no logic. These include shop
 * identifiers, a category id with up to five category names, shipping, refund and pre-sale values,
 * fabric, weight, country and warehouse data, postage, and package dimensions. Most values,
 * including numeric-looking ones such as weight and the package sizes, are strings. Only shopId,
 * shopType, customer_num, templateid, fromshopId and all_site are ints, and isnewlunbo is the
 * single bool.
 */
using Shopee.ZhuliItem.Common;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// Flag-like values such as is_refundable, is_pre_sale and second_hand are strings rather than
    /// bools, so their accepted spellings are decided by whatever fills and reads them, not by this
    /// class.
    /// </summary>
    public class PDDCommonProperty
    {
        public int shopId { get; set; }
        public string shopCode { get; set; }
        public int shopType { get; set; }
        public string cat_id { get; set; }
        public string goods_type { get; set; }
        public string shipment_limit_second { get; set; }
        public string allowed_region { get; set; }
        public string is_refundable { get; set; }
        public string is_pre_sale { get; set; }
        public string is_folt { get; set; }

        public string second_hand { get; set; }
        public string category_name { get; set; }
        public string category_name2 { get; set; }
        public string category_name3 { get; set; }
        public string category_name4 { get; set; }
        public string category_name5 { get; set; }
        public int customer_num { get; set; }
        public bool isnewlunbo { get; set; }
        public int templateid { get; set; }
        public string catId2 { get; set; }
        public string fabric { get; set; }
        public string fabric_content { get; set; }
        public string weight { get; set; }
        public string Pre_sale_time { get; set; }
        public string Country { get; set; }
        public string Country_id { get; set; }
        public string Warehouse { get; set; }
        public int fromshopId { get; set; }
        public string postFee { get; set; }
        public string Code { get; set; }
        public string commitId { get; set; }
        public int all_site { get; set; }
        public string packageLength { get; set; }
        public string packageWidth { get; set; }
        public string packageHeight { get; set; }
        public string merchant_id { get; set; }

    }
}
