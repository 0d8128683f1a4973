/*
 * Static slots for the category's Shopee API responses. Each slot is null until assigned, and
 * every reader sees whatever was assigned last.
 */
using DorteZa;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 抓取时选定类目后取得的虾皮接口结果（DTS限制、属性、品牌），供添加商品时使用
    /// </summary>
    public static class ShopeeAddItem
    {
        public static V2_Get_dts_limitResponse V2_Get_dts_limit;
        public static V2_Get_attributesResponse V2_Get_attributes;
        public static V2_Get_brand_listResponse V2_Get_brand_list;
    }
}
