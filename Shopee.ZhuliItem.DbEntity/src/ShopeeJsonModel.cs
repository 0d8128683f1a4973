using System;
using System.Collections.Generic;

namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 新加坡json
    /// </summary>
    public class ShopeeCoin_info
    {
        /// <summary>
        /// Plain data holder for a coin section; nothing here validates it, and the list stays null
        /// when the field is absent from the JSON.
        /// </summary>
        public int spend_cash_unit { get; set; }
        public List<string> coin_earn_items { get; set; }
    }

    /// <summary>
    /// Maps one item record. Property names are lower-case with underscores so a case-insensitive
    /// JSON mapper binds them without attributes; renaming a property breaks the binding for that
    /// field.
    /// </summary>
    public class ShopeeItem
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        public Int64 itemid { get; set; }
        /// <summary>
        /// 商品运输时长
        /// </summary>
        public int estimated_days { get; set; }
        
        /// <summary>
        /// 物品最高未折扣价格
        /// </summary>
        public decimal price_max_before_discount { get; set; }
        /// <summary>
        /// Kept as string, so any JSON value type binds without a numeric parse error.
        /// </summary>
        public string item_status { get; set; }
        public string slash_lowest_price { get; set; }
        /// <summary>
        /// 目标子分类id
        /// </summary>
        public string catid { get; set; }
        /// <summary>
        /// 商品所在店铺ID
        /// </summary>
        public Int64 shopid { get; set; }

        /// <summary>
        /// 上架时间，时间戳
        /// </summary>
        public Int64 ctime { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 物品最高售价
        /// </summary>
        public decimal price_max { get; set; }
        /// <summary>
        /// 商品大图列表
        /// </summary>
        public List<string> images { get; set; }
        /// <summary>
        /// 物品未折扣售价
        /// </summary>
        public decimal price_before_discount { get; set; }
        /// <summary>
        /// 商品所在店铺地址
        /// </summary>
        public string shop_location { get; set; }
        /// <summary>
        /// 商品销量
        /// </summary>
        public Int64 sold { get; set; }
        /// <summary>
        /// 价格折扣
        /// </summary>
        public string discount { get; set; }
        public string reason { get; set; }
        /// <summary>
        /// Stays null, not empty, when the JSON omits it; callers must check before iterating.
        /// </summary>
        public List<Int64> label_ids { get; set; }
        /// <summary>
        /// 商品基本属性列表
        /// </summary>
        public List<ShopeeAttributesItem> attributes { get; set; }
        /// <summary>
        /// 评论总数
        /// </summary>
        public int cmt_count { get; set; }
        /// <summary>
        /// 商品大图封面
        /// </summary>
        public string image { get; set; }
        
        /// <summary>
        /// Separate from stock; the two counts are not reconciled here.
        /// </summary>
        public Int64 normal_stock { get; set; }
        /// <summary>
        /// 点赞总数
        /// </summary>
        public Int64 liked_count { get; set; }
        /// <summary>
        /// 规格列表中最低未折扣价格
        /// </summary>
        public Int64 price_min_before_discount { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public Int64 show_discount { get; set; }
        /// <summary>
        /// 折扣价格范围
        /// </summary>
        public string exclusive_price_info { get; set; }
        /// <summary>
        /// Kept apart from stock and normal_stock; nothing here sums or compares them.
        /// </summary>
        public Int64 current_promotion_reserved_stock { get; set; }
        public string hidden_price_display { get; set; }
        /// <summary>
        /// 货币单位
        /// </summary>
        public string currency { get; set; }
        /// <summary>
        /// 原始折扣数值
        /// </summary>
        public Int64 raw_discount { get; set; }
        /// <summary>
        /// 规格列表中最低价格
        /// </summary>
        public decimal price_min { get; set; }
        /// <summary>
        /// 库存
        /// </summary>
        public Int64 stock { get; set; }
        public Int64 status { get; set; }
        public Int64 bundle_deal_id { get; set; }
        public string is_group_buy_item { get; set; }
        /// <summary>
        /// 商品详情内容
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// 规格列表
        /// </summary>
        public List<ShopeeModelsItem> models { get; set; }
        /// <summary>
        /// 价格折扣重新计算（价格可能为两种：一和折扣，一价格区间）
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// 规格级别
        /// </summary>
        public List<ShopeeTier_variationsItem> tier_variations { get; set; }
        /// <summary>
        /// Class name spelling "Shpee" is used as is by references; renaming it changes every use
        /// site.
        /// </summary>
        public List<ShpeeCategoriesEntity> categories { get; set; }
        /// <summary>
        /// 视频信息
        /// </summary>
        public List<ShpeeVideoInfoListEntity> video_info_list { get; set; }
    }
    public class ShpeeCategoriesEntity
    {
        public string display_name { get; set; }
        public string catid { get; set; }
        public bool no_sub { get; set; }
    }
    public class ShpeeVideoInfoListEntity
    {
        public ShpeeVideoFormatEntity default_format { get; set; }
    }
    public class ShpeeVideoFormatEntity
    {
        public string profile { get; set; }
        public string url { get; set; }
    }
    /// <summary>
    /// One variant of an item. Its prices are Int64, unlike the decimal prices on ShopeeItem, so
    /// values from the two must not be mixed without checking their scale.
    /// </summary>
    public class ShopeeModelsItem
    {
        public Int64 itemid { get; set; }
        public Int64 status { get; set; }
        public string name { get; set; }
        public Int64 promotionid { get; set; }
        public Int64 price { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// 库存
        /// </summary>
        public Int64 normal_stock { get; set; }
        /// <summary>
        /// 未折扣价格
        /// </summary>
        public Int64 price_before_discount { get; set; }
        public Int64 modelid { get; set; }
        public Int64 sold { get; set; }
        /// <summary>
        /// 库存
        /// </summary>
        public int stock { get; set; }
    }
    /// <summary>
    /// Response wrapper; data may be null when error or error_msg is set, so check before reading
    /// data.
    /// </summary>
    public class ShopeeRoot
    {
        public ShopeeItem data { get; set; }
        public string error_msg { get; set; }
        public string error { get; set; }
        public bool is_indexable { get; set; }
    }
    /// <summary>
    /// One variation level; options and images are separate lists, and nothing here ensures they
    /// have the same length.
    /// </summary>
    public class ShopeeTier_variationsItem
    {
        /// <summary>
        /// 每个规格图片
        /// </summary>
        public List<string> images { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public List<string> properties { get; set; }
        /// <summary>
        /// 规格级别名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 每个级别下多个规格名称
        /// </summary>
        public List<string> options { get; set; }
    }

}
