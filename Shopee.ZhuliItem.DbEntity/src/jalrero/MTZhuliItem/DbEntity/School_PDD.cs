/*
 * Data classes for an item payload, with no logic. GetPddItemFromAPI is the root: it holds server
 * time, body and destination fields, plus the goods record, sku list, spec list and decoration
 * floors. Goods carry three gallery lists and key/multi-value properties. Specs keep their values
 * as a list of string dictionaries, and each decoration floor holds a list of images with their
 * sizes.
 */
using System.Collections.Generic;

namespace jalrero.MTZhuliItem.DbEntity
{
    public class GetPddItemFromAPI
    {
        public long server_time { get; set; }
        public string Body { get; set; }
        public string destination_url { get; set; }
        public int destination_type { get; set; }
        public string pre_render_url { get; set; }
        /// <summary>
        /// The product record; it stays null unless assigned.
        /// </summary>
        public PddGoodsInfo goods { get; set; }
        public List<PddGoodsSku> sku { get; set; }
        /// <summary>
        /// Spec definitions, kept apart from the sku list above.
        /// </summary>
        public List<PddGoodsSkuSpecsNew> specs { get; set; }
        /// <summary>
        /// Decoration floors; each floor holds its own image contents.
        /// </summary>
        public List<PddGoodsDesc> decoration { get; set; }
    }

    public class PddGoodsInfo
    {
        public long goods_id { get; set; }
        public long cat_id { get; set; }
        public long mall_id { get; set; }
        public long market_price { get; set; }
        public long quantity { get; set; }
        public string allowed_region { get; set; }
        public string country { get; set; }
        public string warehouse { get; set; }
        public int goods_type { get; set; }
        public long cost_template_id { get; set; }
        public string goods_name { get; set; }
        public string goods_desc { get; set; }
        public string share_desc { get; set; }
        public string thumb_url { get; set; }
        public string hd_thumb_url { get; set; }
        public string image_url { get; set; }
        public string short_name { get; set; }
        public string sku_out_show_title { get; set; }

        /// <summary>
        /// gallery, main_gallery and detail_gallery share one element type, so they hold the same
        /// kind of entry.
        /// </summary>
        public List<PddGoodsGallery> gallery { get; set; }
        public List<PddGoodsGallery> main_gallery { get; set; }
        public List<PddGoodsGallery> detail_gallery { get; set; }

        /// <summary>
        /// Each property pairs one key with a list of values.
        /// </summary>
        public List<PddProperty> goods_property { get; set; }
    }
    public class PddProperty
    {
        public string key { get; set; }
        public List<string> values { get; set; }
    }
    public class PddGoodsSkuSpecsNew
    {
        /// <summary>
        /// Nullable, so a spec without a key id stays null rather than 0.
        /// </summary>
        public int? spec_key_id { get; set; }
        public string spec_key { get; set; }
        /// <summary>
        /// Each dictionary holds one spec value's fields as string pairs. Keys are not fixed by
        /// this class.
        /// </summary>
        public List<Dictionary<string, string>> spec_values { get; set; }
    }

    public class PddGoodsDesc
    {
        public long floor_id { get; set; }
        public string key { get; set; }
        public string type { get; set; }
        /// <summary>
        /// A long stored as given; this class does no ordering by it.
        /// </summary>
        public long priority { get; set; }
        public List<PddGoodsDescContent> contents { get; set; }

        public int enable_share { get; set; }
    }
    /// <summary>
    /// One image in a decoration floor: its URL plus integer height and width.
    /// </summary>
    public class PddGoodsDescContent
    {
        public string img_url { get; set; }
        public int height { get; set; }
        public int width { get; set; }
    }
}
