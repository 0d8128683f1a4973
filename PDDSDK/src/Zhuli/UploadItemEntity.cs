using System;
using System.Collections.Generic;

namespace PDDZHULISDK
{
    /// <summary>
    /// 商家后台发布（编辑）商品时提交的商品
    /// </summary>
    public class UploadItemEntity
    {
        /// <summary>
        /// 编辑草稿的 commitId
        /// </summary>
        public string itemOnlineId { get; set; }
        public string cat_id { get; set; }
        public string goods_name { get; set; }
        public string goods_desc { get; set; }
        public string goods_type { get; set; }
        public string country { get; set; }
        public string country_id { get; set; }
        public string warehouse { get; set; }
        public string templateId { get; set; }
        /// <summary>
        /// 参考价，单位分
        /// </summary>
        public int market_price { get; set; }
        public string weight { get; set; }
        /// <summary>
        /// sku 重量，单位克
        /// </summary>
        public string skuweight { get; set; }
        public string image_url { get; set; }
        public string thumb_url { get; set; }
        public string hd_thumb_url { get; set; }
        public IList<uploadImg> gallery { get; set; }
        public IList<SKU> skus { get; set; }
        public Group groups { get; set; }
        public string is_pre_sale { get; set; }
        public string pre_sale_time { get; set; }
        public string is_refundable { get; set; }
        public string shipment_limit_second { get; set; }
        public string out_goods_sn { get; set; }
        public string share_desc { get; set; }
        public string fabric { get; set; }
        public string fabric_content { get; set; }
        public int shelf_life { get; set; }
        public string production_license { get; set; }
        public string production_standard_number { get; set; }
        public DateTime start_production_date { get; set; }
        public DateTime end_production_date { get; set; }
        public List<string> allowed_region { get; set; }
        /// <summary>
        /// 食品类目，需提交保质期、生产许可证等
        /// </summary>
        public bool NeedFoodInfo { get; set; }
    }

    /// <summary>
    /// 商品的一个 sku；价格单位分
    /// </summary>
    public class SKU
    {
        public IList<Spec> spec { get; set; }
        public int price { get; set; }
        public int multi_price { get; set; }
        public string quantity_delta { get; set; }
        public int limit_quantity { get; set; }
        public int is_onsale { get; set; }
        public string out_sku_sn { get; set; }
        public string thumb_url { get; set; }
    }

    /// <summary>
    /// sku 的一个规格值（parent 为规格名）
    /// </summary>
    public class Spec
    {
        public string spec_id { get; set; }
        public string spec_name { get; set; }
        public string parent_id { get; set; }
        public string parent_name { get; set; }
    }

    /// <summary>
    /// 商品的一张图片
    /// </summary>
    public class uploadImg
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// 拼团设置
    /// </summary>
    public class Group
    {
        public int customer_num { get; set; }
    }
}
