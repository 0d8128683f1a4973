/*
 * Defines plain data shapes for service responses and product SKUs.
 * RenrafenAPITaoteItemDescResponse and RenrafenAPITaoDescV2Reponse both derive from
 * RenrafenAPIBaseResponse and add only a `data` payload: the first is a flat list of strings, and
 * the second is a TaoDescV2Data that keeps images and text apart. PDDSkuEntity describes one SKU
 * and holds its spec entries as a list. No type here has methods or shared state; values are only
 * set and read through auto-properties.
 */
using System.Collections.Generic;

namespace CatchUtil.Entity
{
    public class RenrafenAPITaoteItemDescResponse : RenrafenAPIBaseResponse
    {
        /// <summary>
        /// The entries are bare strings with no per-entry structure, and the list is null until it
        /// is assigned.
        /// </summary>
        public List<string> data
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 获取淘宝商品详情 2.0
    /// </summary>
    public class RenrafenAPITaoDescV2Reponse : RenrafenAPIBaseResponse
    {
        public TaoDescV2Data data
        {
            get;
            set;
        }
    }

    public class TaoDescV2Data
    {

        public List<string> descImages
        { get; set; }

        public string descTxt
        { get; set; }

    }

    #region 拼多多SKU
    /// <summary>
    /// Stock, on-sale status and both prices are all strings, and nothing here converts or
    /// validates them, so callers must parse them.
    /// </summary>
    public class PDDSkuEntity
    {
        /// <summary>
        /// SKU对应的ID
        /// </summary>
        public string sku_id
        {
            get;
            set;
        }
        /// <summary>
        /// 缩略图URL
        /// </summary>
        public string thumb_url
        {
            get;
            set;
        }
        /// <summary>
        /// 库存
        /// </summary>
        public string quantity
        {
            get;
            set;
        }
        /// <summary>
        /// 是否在售
        /// </summary>
        public string is_onsale
        {
            get;
            set;
        }
        /// <summary>
        /// 销售价
        /// </summary>
        public string price
        {
            get;
            set;
        }
        /// <summary>
        /// 拼团价
        /// </summary>
        public string group_price
        {
            get;
            set;
        }
        /// <summary>
        /// SKU的规格信息
        /// </summary>
        public List<PDDSkuSpecEntity> specs
        {
            // Stays null unless it is assigned, so check it before iterating.
            get; set;
        }
    }
    #endregion
}
