using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 公共API_获取淘宝商品信息_V3 返回实体
    /// </summary>
    public class TaoBaoItemEntity
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 淘宝分类ID
        /// </summary>
        public string cid { get; set; }

        /// <summary>
        /// 促销价
        /// </summary>
        public string price { get; set; }

        /// <summary>
        /// 原价
        /// </summary>
        public string originalPrice { get; set; }

        /// <summary>
        /// 库存
        /// </summary>
        public string stock { get; set; }

        /// <summary>
        /// 主图列表
        /// </summary>
        public List<string> images { get; set; }

        /// <summary>
        /// 详情
        /// </summary>
        public TaoBaoItemDescEntity desc { get; set; }

        /// <summary>
        /// 属性参数
        /// </summary>
        public List<TaoBaoItemPropEntity> props { get; set; }

        /// <summary>
        /// sku规格的框架信息
        /// </summary>
        public TaoBaoItemSkuBaseEntity skuBase { get; set; }

        /// <summary>
        /// 视频
        /// </summary>
        public TaoBaoItemVideoEntity video { get; set; }

        /// <summary>
        /// 运费
        /// </summary>
        public TaoBaoItemFreightEntity freight { get; set; }
    }

    /// <summary>
    /// 获取公共商品信息API 的跨店SKU对象
    /// </summary>
    public class ItemPublicSkuPropEntity
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public string vid { get; set; }

        /// <summary>
        /// 属性名字
        /// </summary>
        public string vName { get; set; }

        /// <summary>
        /// 属性值列表信息
        /// </summary>
        public List<ItemPublicSkuPropValueEntity> values { get; set; }
    }
}
