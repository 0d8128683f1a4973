using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 获取速卖通商品信息，V2返回实体
    /// </summary>
    public class RenrafenAPIAliexpressItemV2Response : RenrafenAPIBaseResponse
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public AliexpressItemV2DataEntity data { get; set; }
    }

    /// <summary>
    /// 速卖通采集返回数据实体
    /// </summary>
    public class AliexpressItemV2DataEntity
    {
        /// <summary>
        /// ItemID
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 速卖通分类ID
        /// </summary>
        public string catId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 当前货币
        /// </summary>
        public string currency { get; set; }

        /// <summary>
        /// 站点语言
        /// </summary>
        public string site_langue { get; set; }

        /// <summary>
        /// 库存
        /// </summary>
        public long stock { get; set; }

        /// <summary>
        /// 促销价
        /// </summary>
        public string price { get; set; }

        /// <summary>
        /// 详情描述
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 原价
        /// </summary>
        public string original_price { get; set; }

        /// <summary>
        /// 主图集合
        /// </summary>
        public List<string> images { get; set; }

        /// <summary>
        /// 主图视频
        /// </summary>
        public string video_url { get; set; }

        /// <summary>
        /// 除了sku以外的其他属性集合（字典类型）
        /// </summary>
        public Dictionary<string, string> props { get; set; }

        /// <summary>
        /// sku属性
        /// </summary>
        public List<AliExpressDataSkuPropEntity> sku_props { get; set; }

        /// <summary>
        /// SKU报价
        /// </summary>
        public List<AliExpressDataSkuEntity> skuList { get; set; }

    }

    /// <summary>
    /// 速卖通SKU报价信息
    /// </summary>
    public class AliExpressDataSkuEntity
    {
        /// <summary>
        /// SKU属性的组合串
        /// </summary>
        public string prop_path { get; set; }

        /// <summary>
        /// SKU库存
        /// </summary>
        public long stock { get; set; }

        /// <summary>
        /// SKU促销价
        /// </summary>
        public string price { get; set; }

        /// <summary>
        /// SKU原价
        /// </summary>
        public string original_price { get; set; }

        /// <summary>
        /// SKU的ID
        /// </summary>
        public string skuId { get; set; }
    }

    /// <summary>
    /// 速卖通SKU属性
    /// </summary>
    public class AliExpressDataSkuPropEntity
    {
        /// <summary>
        /// 属性名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 属性ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 属性值列表
        /// </summary>
        public List<AliExpressDataSkuPropValueEntity> values { get; set; }
    }

    /// <summary>
    /// 速卖通SKU属性值
    /// </summary>
    public class AliExpressDataSkuPropValueEntity
    {
        /// <summary>
        /// 属性值文本
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 属性图
        /// </summary>
        public string image { get; set; }

        /// <summary>
        /// 属性值显示名
        /// </summary>
        public string display_name { get; set; }

        /// <summary>
        /// 属性图集合
        /// </summary>
        public List<string> images { get; set; }

        /// <summary>
        /// 属性值的ID
        /// </summary>
        public string id { get; set; }
    }

    /// <summary>
    /// 拼多多商品信息 API返回实体
    /// </summary>
    public class PDDResponse : RenrafenAPIBaseResponse
    {
        /// <summary>
        /// 拼多多商品信息 API返回内容
        /// </summary>
        public PDDEntity data { get; set; }
    }
}
