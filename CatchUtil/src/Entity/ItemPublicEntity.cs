using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 公共商品内容
    /// </summary>
    public class ItemPublicEntity
    {
        /// <summary>
        /// 来源平台 (supplier_alibaba, 1688, taobao,tmall,jd,pinduoduo)
        /// </summary>
        public string platform { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 商品主sku的ID,没有规格的商品填写goods_id
        /// </summary>
        public string v_id { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        public string price { get; set; }
        /// <summary>
        /// 商品库存
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// 商品分类ID
        /// </summary>
        public string cid { get; set; }
        /// <summary>
        /// 商品视频地址
        /// </summary>
        public string video_url { get; set; }
        /// <summary>
        /// 商品图片集
        /// </summary>
        public List<string> images { get; set; }
        /// <summary>
        /// 商品描述图片
        /// </summary>
        public List<string> detail_images { get; set; }
        /// <summary>
        /// 商品详情
        /// </summary>
        public string detail { get; set; }
        /// <summary>
        /// 商品详情（组装后）
        /// </summary>
        public List<ItemPublicDescEntity> detail_obj { get; set; }
        /// <summary>
        /// 属性集
        /// </summary>
        public Dictionary<string, string> props { get; set; }
        /// <summary>
        /// SKUS组
        /// </summary>
        public List<ItemPublicSkuEntity> skus { get; set; }
        /// <summary>
        /// sku属性组
        /// </summary>
        public List<ItemPublicSkuPropEntity> sku_props { get; set; }
    }
}
