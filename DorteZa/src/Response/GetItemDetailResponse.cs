/*
 * Maps an item detail reply. The item object carries listing, price, stock, package and rating
 * fields, a list of attributes, and a list of variations, each with its own price, stock and
 * discount id. Numeric JSON fields bind to int, long or float. Any field absent from the reply
 * stays at its type's default: 0, false or null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa.Response
{
    public class GetItemDetailResponse : ShopeeResponse
    {
        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET matches it by its own name, ignoring case.
        /// </summary>
        public string body { get; set; }

        [JsonProperty("item")]
        public ItemDetatil item { get; set; }
    }
    /// <summary>
    /// Every member binds to one reply key through JsonProperty, so renaming a C# property keeps it
    /// bound as long as the attribute string stays unchanged.
    /// </summary>
    public class ItemDetatil
    {
        [JsonProperty("attributes")]
        public IList<Attributes> Attributes { get; set; }

        [JsonProperty("category_id")]
        public long CategoryId { get; set; }

        [JsonProperty("cmt_count")]
        public int CmtCount { get; set; }

        [JsonProperty("condition")]
        public string Condition { get; set; }

        /// <summary>
        /// CreateTime and UpdateTime are int. A reply value outside the int range makes Json.NET
        /// throw during deserialization.
        /// </summary>
        [JsonProperty("create_time")]
        public int CreateTime { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("days_to_ship")]
        public int DaysToShip { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("has_variation")]
        public bool HasVariation { get; set; }

        /// <summary>
        /// images is a string array. An absent key leaves it null, not empty.
        /// </summary>
        [JsonProperty("images")]
        public string[] images { get; set; }

        /// <summary>
        /// Prices, package sizes, rating and weight are float, which holds about seven significant
        /// digits. A value such as 12345.678 may therefore not come back exactly.
        /// </summary>
        [JsonProperty("inflated_original_price")]
        public float InflatedOriginalPrice { get; set; }

        [JsonProperty("inflated_price")]
        public float InflatedPrice { get; set; }

        [JsonProperty("is_2tier_item")]
        public bool Is2tierItem { get; set; }

        [JsonProperty("is_pre_order")]
        public bool IsPreOrder { get; set; }

        [JsonProperty("item_id")]
        public long ItemId { get; set; }

        [JsonProperty("item_sku")]
        public string ItemSku { get; set; }

        [JsonProperty("likes")]
        public int Likes { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("original_price")]
        public float OriginalPrice { get; set; }

        [JsonProperty("package_height")]
        public float PackageHeight { get; set; }

        [JsonProperty("package_length")]
        public float PackageLength { get; set; }

        [JsonProperty("package_width")]
        public float PackageWidth { get; set; }

        [JsonProperty("price")]
        public float Price { get; set; }

        [JsonProperty("rating_star")]
        public float RatingStar { get; set; }

        [JsonProperty("reserved_stock")]
        public int ReservedStock { get; set; }

        [JsonProperty("sales")]
        public int Sales { get; set; }

        [JsonProperty("shopid")]
        public long ShopId { get; set; }

        [JsonProperty("size_chart")]
        public string SizeChart { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("stock")]
        public int Stock { get; set; }

        [JsonProperty("update_time")]
        public int UpdateTime { get; set; }

        [JsonProperty("variations")]
        public IList<Variations> Variations { get; set; }

        [JsonProperty("views")]
        public int Views { get; set; }

        [JsonProperty("weight")]
        public float Weight { get; set; }

        /// <summary>
        /// Here discount_id is a long. A value of 0 after deserialization means the key was absent
        /// or zero.
        /// </summary>
        [JsonProperty("discount_id")]
        public long Discount_id { get; set; }
    }

    /// <summary>
    /// IsMandatory is a bool in this class, whereas the attribute list classes hold is_mandatory as
    /// a string. Copying between them needs a conversion.
    /// </summary>
    public class Attributes
    {
        [JsonProperty("attribute_id")]
        public long AttributeId { get; set; }

        [JsonProperty("attribute_name")]
        public string AttributeName { get; set; }
        /// <summary>
        /// 必须属性
        /// </summary>
        [JsonProperty("is_mandatory")]
        public bool IsMandatory { get; set; }
        /// <summary>
        /// 属性类型
        /// </summary>
        [JsonProperty("attribute_type")]
        public string AttributeType { get; set; }

        [JsonProperty("attribute_value")]
        public string AttributeValue { get; set; }
    }

    /// <summary>
    /// Holds one entry per variation. VariationId is a long here, while DeleteDiscountItemRequest
    /// takes variation_id as a string, e.g. 123 becomes "123".
    /// </summary>
    public class Variations
    {
        [JsonProperty("variation_id")]
        public long VariationId { get; set; }

        [JsonProperty("variation_sku")]
        public string VariationSku { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("price")]
        public float Price { get; set; }

        [JsonProperty("stock")]
        public int Stock { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// create_time keeps a lowercase property name unlike its siblings. Binding relies on the
        /// JsonProperty string, not the property name.
        /// </summary>
        [JsonProperty("create_time")]
        public int create_time { get; set; }

        [JsonProperty("update_time")]
        public int UpdateTime { get; set; }

        [JsonProperty("original_price")]
        public float OriginalPrice { get; set; }

        [JsonProperty("discount_id")]
        public long DiscountId { get; set; }

        [JsonProperty("reserved_stock")]
        public int ReservedStock { get; set; }

        [JsonProperty("inflated_price")]
        public float InflatedPrice { get; set; }

        [JsonProperty("inflated_original_price")]
        public float InflatedOriginalPrice { get; set; }
    }
}
