/*
 * Mirrors the JSON reply of the storefront search that GetGoodsByRankingRequest.GetData sends: a
 * top-level object with counts, flags and an items list. Each item nests a rating object and a
 * list of tier variations. GetData fills the object through JsonStringToEntity and then sets Body
 * to the raw text, so Body holds the reply even when other fields stay at their defaults. Many
 * fields are plain strings, and none are checked or converted after parsing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
  public  class GetGoodsByRankingResponse : ShopeeResponse
    {
        /// <summary>
        /// Has no JsonProperty; GetData assigns it after parsing, so on every object GetData
        /// returns it carries the exact reply text.
        /// </summary>
        public string Body { get; set; }

        [JsonProperty("show_disclaimer")]
        public string show_disclaimer { get; set; }

        /// <summary>
        /// Left null when the reply has no query_rewrite key, so read it only after a null check.
        /// </summary>
        [JsonProperty("query_rewrite")]
        public GoodsByRanking_Query_rewrite query_rewrite { get; set; }

        [JsonProperty("adjust")]
        public GoodsByRanking_Adjust adjust { get; set; }

        [JsonProperty("version")]
        public string version { get; set; }

        [JsonProperty("algorithm")]
        public string algorithm { get; set; }

        /// <summary>
        /// Int fields default to 0 when their key is absent, so a 0 here does not tell a missing
        /// count from an empty result.
        /// </summary>
        [JsonProperty("total_count")]
        public int total_count { get; set; }

        /// <summary>
        /// GetData never looks at this value, so a reply carrying an error still comes back as a
        /// parsed response.
        /// </summary>
        [JsonProperty("error")]
        public string error { get; set; }

        [JsonProperty("total_ads_count")]
        public int total_ads_count { get; set; }

        [JsonProperty("nomore")]
        public string nomore { get; set; }

        [JsonProperty("price_adjust")]
        public GoodsByRanking_Price_adjust price_adjust { get; set; }

        /// <summary>
        /// Typed as string, so only a JSON string or primitive fits. If the key holds an object or
        /// array and the deserializer throws, GetData returns its Body-only fallback.
        /// </summary>
        [JsonProperty("json_data")]
        public string json_data { get; set; }

        [JsonProperty("suggestion_algorithm")]
        public int suggestion_algorithm { get; set; }

        /// <summary>
        /// Null when the key is missing; an empty JSON array gives an empty list instead.
        /// </summary>
        [JsonProperty("items")]
        public List<GoodsByRanking_itemsItem> items { get; set; }

        [JsonProperty("reserved_keyword")]
        public string reserved_keyword { get; set; }

        [JsonProperty("hint_keywords")]
        public List<string> hint_keywords { get; set; }
    }

    /// <summary>
    /// Property names follow the reply's own mixed spellings, such as FEQueryWriteStatus and
    /// ori_totalCount, and the attributes bind those exact keys.
    /// </summary>
    public class GoodsByRanking_Query_rewrite
    {
        [JsonProperty("rewrite_type")]
        public int rewrite_type { get; set; }

        [JsonProperty("FEQueryWriteStatus")]
        public int FEQueryWriteStatus { get; set; }

        [JsonProperty("ori_keyword")]
        public string ori_keyword { get; set; }

        [JsonProperty("ori_totalCount")]
        public int ori_totalCount { get; set; }
    }

    /// <summary>
    /// Has the same single count field as GoodsByRanking_Price_adjust, but is a separate type bound
    /// to the adjust key.
    /// </summary>
    public class GoodsByRanking_Adjust
    {
        [JsonProperty("count")]
        public int count { get; set; }
    }

    public class GoodsByRanking_Price_adjust
    {
        [JsonProperty("count")]
        public int count { get; set; }
    }

    public class GoodsByRanking_Item_rating
    {
        /// <summary>
        /// A double, so fractional star values are kept as read.
        /// </summary>
        [JsonProperty("rating_star")]
        public double rating_star { get; set; }

        /// <summary>
        /// A list of ints whose length and order come straight from the reply; nothing here sums or
        /// checks it.
        /// </summary>
        [JsonProperty("rating_count")]
        public List<int> rating_count { get; set; }

        [JsonProperty("rcount_with_image")]
        public int rcount_with_image { get; set; }

        [JsonProperty("rcount_with_context")]
        public int rcount_with_context { get; set; }
    }

    public class GoodsByRanking_tier_variationsItem
    {
        /// <summary>
        /// The only nullable number in these classes, so a JSON null or an absent type reads as
        /// null instead of 0.
        /// </summary>
        [JsonProperty("type")]
        public int? type { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("options")]
        public List<string> options { get; set; }
    }

    /// <summary>
    ///     商品搜索有关
    /// </summary>
    public class GoodsByRanking_itemsItem
    {
        /// <summary>
        /// Kept as text, so ids larger than an int can still be held, unlike shopid below.
        /// </summary>
        [JsonProperty("itemid")]
        public string itemid { get; set; }

        [JsonProperty("welcome_package_info")]
        public string welcome_package_info { get; set; }

        [JsonProperty("liked")]
        public string liked { get; set; }

        [JsonProperty("recommendation_info")]
        public string recommendation_info { get; set; }

        /// <summary>
        /// Prices here are strings and are never parsed or scaled in these classes; callers must
        /// convert them before doing arithmetic.
        /// </summary>
        [JsonProperty("price_max_before_discount")]
        public string price_max_before_discount { get; set; }

        /// <summary>
        ///  图片
        /// </summary>
        [JsonProperty("image")]
        public string image { get; set; }

        [JsonProperty("is_cc_installment_payment_eligible")]

        public string is_cc_installment_payment_eligible { get; set; }

        /// <summary>
        /// An int, so any shop id above 2,147,483,647 cannot be stored here.
        /// </summary>
        [JsonProperty("shopid")]
        public int shopid { get; set; }

        /// <summary>
        ///  是否
        /// </summary>
        [JsonProperty("can_use_wholesale")]
        public string can_use_wholesale { get; set; }

        [JsonProperty("group_buy_info")]

        public string group_buy_info { get; set; }

        /// <summary>
        ///  引用产品的ID
        /// </summary>
        [JsonProperty("reference_item_id")]
        public string reference_item_id { get; set; }

        [JsonProperty("currency")]
        public string currency { get; set; }

        [JsonProperty("raw_discount")]
        public string raw_discount { get; set; }

        [JsonProperty("show_free_shipping")]
        public string show_free_shipping { get; set; }

        [JsonProperty("ads_keyword")]
        public string ads_keyword { get; set; }

        [JsonProperty("collection_id")]
        public string collection_id { get; set; }

        /// <summary>
        /// Null when the key is absent; each entry is taken as a string with no checks.
        /// </summary>
        [JsonProperty("images")]
        public List<string> images { get; set; }

        [JsonProperty("match_type")]
        public string match_type { get; set; }

        [JsonProperty("price_before_discount")]
        public string price_before_discount { get; set; }

        /// <summary>
        ///  是否
        /// </summary>
        [JsonProperty("is_category_failed")]
        public string is_category_failed { get; set; }

        /// <summary>
        /// show_discount is an int while discount and raw_discount are strings, so they must be
        /// read differently.
        /// </summary>
        [JsonProperty("show_discount")]
        public int show_discount { get; set; }

        [JsonProperty("cmt_count")]
        public int cmt_count { get; set; }

        [JsonProperty("view_count")]
        public string view_count { get; set; }

        [JsonProperty("display_name")]
        public string display_name { get; set; }

        /// <summary>
        ///  类别
        /// </summary>
        [JsonProperty("catid")]
        public int catid { get; set; }

        [JsonProperty("json_data")]
        public string json_data { get; set; }

        [JsonProperty("upcoming_flash_sale")]
        public string upcoming_flash_sale { get; set; }

        [JsonProperty("is_official_shop")]
        public string is_official_shop { get; set; }

        [JsonProperty("brand")]
        public string brand { get; set; }

        [JsonProperty("price_min")]
        public string price_min { get; set; }

        [JsonProperty("liked_count")]
        public int liked_count { get; set; }

        [JsonProperty("can_use_bundle_deal")]
        public string can_use_bundle_deal { get; set; }

        [JsonProperty("show_official_shop_label")]
        public string show_official_shop_label { get; set; }

        /// <summary>
        ///  得到
        /// </summary>
        [JsonProperty("coin_earn_label")]
        public string coin_earn_label { get; set; }

        [JsonProperty("price_min_before_discount")]
        public string price_min_before_discount { get; set; }

        [JsonProperty("cb_option")]
        public int cb_option { get; set; }

        /// <summary>
        /// Text here, while historical_sold is an int, so the two sold figures need different
        /// handling.
        /// </summary>
        [JsonProperty("sold")]
        public string sold { get; set; }

        /// <summary>
        ///  扣除
        /// </summary>
        [JsonProperty("deduction_info")]
        public string deduction_info { get; set; }

        [JsonProperty("stock")]
        public int stock { get; set; }

        /// <summary>
        /// status is an int but item_status is a string; they are two separate keys with different
        /// types.
        /// </summary>
        [JsonProperty("status")]
        public int status { get; set; }

        [JsonProperty("price_max")]
        public string price_max { get; set; }

        [JsonProperty("is_group_buy_item")]
        public string is_group_buy_item { get; set; }

        /// <summary>
        ///  闪购销售
        /// </summary>
        [JsonProperty("flash_sale")]
        public string flash_sale { get; set; }

        [JsonProperty("price")]
        public string price { get; set; }

        [JsonProperty("shop_location")]
        public string shop_location { get; set; }

        /// <summary>
        /// Null when the item has no item_rating key.
        /// </summary>
        [JsonProperty("item_rating")]
        public GoodsByRanking_Item_rating item_rating { get; set; }

        [JsonProperty("show_official_shop_label_in_title")]
        public string show_official_shop_label_in_title { get; set; }

        /// <summary>
        /// Each entry keeps its own type, name and options; the list is null when the key is
        /// absent.
        /// </summary>
        [JsonProperty("tier_variations")]
        public List<GoodsByRanking_tier_variationsItem> tier_variations { get; set; }

        [JsonProperty("is_adult")]
        public string is_adult { get; set; }

        [JsonProperty("discount")]
        public string discount { get; set; }

        [JsonProperty("flag")]
        public int flag { get; set; }

        [JsonProperty("is_non_cc_installment_payment_eligible")]
        public string is_non_cc_installment_payment_eligible { get; set; }

        [JsonProperty("has_lowest_price_guarantee")]
        public string has_lowest_price_guarantee { get; set; }

        [JsonProperty("has_group_buy_stock")]
        public string has_group_buy_stock { get; set; }

        [JsonProperty("preview_info")]
        public string preview_info { get; set; }

        [JsonProperty("welcome_package_type")]
        public int welcome_package_type { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("distance")]
        public string distance { get; set; }

        [JsonProperty("adsid")]
        public string adsid { get; set; }

        /// <summary>
        /// A long, so 64-bit values fit here, unlike the int counters.
        /// </summary>
        [JsonProperty("ctime")]
        public long ctime { get; set; }

        [JsonProperty("show_shopee_verified_label")]
        public string show_shopee_verified_label { get; set; }

        [JsonProperty("campaignid")]
        public string campaignid { get; set; }

        [JsonProperty("show_official_shop_label_in_normal_position")]
        public string show_official_shop_label_in_normal_position { get; set; }

        [JsonProperty("item_status")]
        public string item_status { get; set; }

        [JsonProperty("shopee_verified")]
        public string shopee_verified { get; set; }

        [JsonProperty("hidden_price_display")]
        public string hidden_price_display { get; set; }

        [JsonProperty("size_chart")]
        public string size_chart { get; set; }

        [JsonProperty("item_type")]
        public int item_type { get; set; }

        [JsonProperty("shipping_icon_type")]
        public string shipping_icon_type { get; set; }

        [JsonProperty("campaign_stock")]
        public string campaign_stock { get; set; }

        /// <summary>
        /// Like flag and badge_icon_type, this is an int that defaults to 0 when absent, so 0
        /// cannot be told apart from a missing key.
        /// </summary>
        [JsonProperty("service_by_shopee_flag")]
        public int service_by_shopee_flag { get; set; }

        [JsonProperty("badge_icon_type")]
        public int badge_icon_type { get; set; }

        [JsonProperty("historical_sold")]
        public int historical_sold { get; set; }

        /// <summary>
        ///  透明
        /// </summary>
        [JsonProperty("transparent_background_image")]
        public string transparent_background_image { get; set; }
    }
}
