using System.Collections.Generic;

namespace CatchUtil.Entity
{
    /// <summary>
    /// 拼多多商品内容
    /// </summary>
    public class PDDEntity
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string goods_id { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 商品封面图
        /// </summary>
        public string thumb { get; set; }
        /// <summary>
        /// 商品分类ID
        /// </summary>
        public string cate_id { get; set; }
        /// <summary>
        /// 商品轮播图
        /// </summary>
        public List<string> images { get; set; }
        /// <summary>
        /// 详情图
        /// </summary>
        public List<string> detail_images { get; set; }
        /// <summary>
        /// 商品属性
        /// </summary>
        public Dictionary<string,string>props { get; set; }
        /// <summary>
        /// 当前售价
        /// </summary>
        public string price { get; set; }
        /// <summary>
        /// 商品原价
        /// </summary>
        public string original_price { get; set; }
        /// <summary>
        /// 总库存
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// 视频，可为空
        /// </summary>
        public string video_url { get; set; }
        /// <summary>
        /// 包邮地区
        /// </summary>
        public string postage { get; set; }
        /// <summary>
        /// 配送时间,单位小时
        /// </summary>
        public string delivery_time { get; set; }
        /// <summary>
        /// 商品sku信息
        /// </summary>
        public List<PDDSkuEntity> skus { get; set; }
    }
}
