/*
 * Declares data-only classes that Json.NET fills from item replies. Item-level parts cover
 * description fields, tax codes, brand, pre-order, logistics, package size, images, stock, prices
 * and attributes; a model-list reply carries models with tier indexes, stock and prices. Each
 * property is bound to a key by JsonProperty. When reading, Json.NET falls back to a
 * case-insensitive match, so a key sent as field_list still fills Field_list. Missing keys leave
 * numbers at zero, bools false and lists or objects null, so check for null before walking any
 * nested list.
 */
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using DorteZa.Response;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DorteZa
{
    /// <summary>
    /// Holds only a list of field entries; a reply without Field_list leaves it null, not empty.
    /// </summary>
    public class V21_Get_item_base_info_Extended_description
    {
        [JsonProperty("Field_list")]
        public List<V21_Get_item_base_info_Field_list> Field_list { get; set; }
    }
    /// <summary>
    /// Field_type and Text are free strings; nothing here limits which types occur.
    /// </summary>
    public class V21_Get_item_base_info_Field_list
    {
        [JsonProperty("Field_type")]
        public string Field_type { get; set; }
        [JsonProperty("Text")]
        public string Text { get; set; }
    }
    /// <summary>
    /// All five tax values are int, so a JSON null for any of them fails deserialization rather
    /// than reading as zero.
    /// </summary>
    public class V21_Get_item_base_info_Tax_info
    {
        [JsonProperty("Ncm")]
        public int Ncm { get; set; }
        [JsonProperty("Same_state_cfop")]
        public int Same_state_cfop { get; set; }
        [JsonProperty("Diff_state_cfop")]
        public int Diff_state_cfop { get; set; }
        [JsonProperty("Csosn")]
        public int Csosn { get; set; }
        [JsonProperty("Origin")]
        public int Origin { get; set; }
    }
    /// <summary>
    /// Brand_id is an int, so a missing key gives 0.
    /// </summary>
    public class V21_Get_item_base_info_Brand
    {
        [JsonProperty("Brand_id")]
        public int Brand_id { get; set; }
        [JsonProperty("Original_brand_name")]
        public string Original_brand_name { get; set; }
    }
    /// <summary>
    /// Days_to_ship is read whatever Is_pre_order says; nothing here ties the two together.
    /// </summary>
    public class V21_Get_item_base_info_Pre_order
    {
        [JsonProperty("Is_pre_order")]
        public bool Is_pre_order { get; set; }
        [JsonProperty("Days_to_ship")]
        public int Days_to_ship { get; set; }
    }
    public class V21_Get_item_base_info_Logistic_info
    {
        [JsonProperty("Logistic_id")]
        public int Logistic_id { get; set; }
        [JsonProperty("Logistic_name")]
        public string Logistic_name { get; set; }
        [JsonProperty("Enabled")]
        public bool Enabled { get; set; }
        /// <summary>
        /// Shipping_fee is an int, unlike the double prices, so it holds whole numbers only.
        /// </summary>
        [JsonProperty("Shipping_fee")]
        public int Shipping_fee { get; set; }
        [JsonProperty("Is_free")]
        public bool Is_free { get; set; }
    }
    /// <summary>
    /// The three package sizes are ints and are not checked for being positive.
    /// </summary>
    public class V21_Get_item_base_info_Dimension
    {
        [JsonProperty("Package_length")]
        public int Package_length { get; set; }
        [JsonProperty("Package_width")]
        public int Package_width { get; set; }
        [JsonProperty("Package_height")]
        public int Package_height { get; set; }
    }
    /// <summary>
    /// Image_url_list and Image_id_list are separate lists; nothing here makes them the same length
    /// or keeps their entries in matching order.
    /// </summary>
    public class V21_Get_item_base_info_Image
    {
        [JsonProperty("Image_url_list")]
        public List<string> Image_url_list { get; set; }
        [JsonProperty("Image_id_list")]
        public List<string> Image_id_list { get; set; }
    }
    /// <summary>
    /// Groups a summary with per-location stock; nothing here checks the summary totals against the
    /// sum of the Seller_stock entries.
    /// </summary>
    public class V21_Get_item_base_info_Stock_info_v2
    {
        [JsonProperty("Summary_info")]
        public V21_Get_item_base_info_Summary_info Summary_info { get; set; }
        [JsonProperty("Seller_stock")]
        public List<V21_Get_item_base_info_Seller_stock> Seller_stock { get; set; }
    }
    public class V21_Get_item_base_info_Seller_stock
    {
        [JsonProperty("Location_id")]
        public string Location_id { get; set; }
        [JsonProperty("Stock")]
        public int Stock { get; set; }
    }
    public class V21_Get_item_base_info_Summary_info
    {
        [JsonProperty("Total_reserved_stock")]
        public int Total_reserved_stock { get; set; }
        [JsonProperty("Total_available_stock")]
        public int Total_available_stock { get; set; }
    }
    /// <summary>
    /// Unlike its model-level counterpart, this stock entry also carries Reserved_stock.
    /// </summary>
    public class V21_Get_item_base_info_Stock_info
    {
        [JsonProperty("Stock_type")]
        public int Stock_type { get; set; }
        [JsonProperty("Stock_location_id")]
        public string Stock_location_id { get; set; }
        [JsonProperty("Current_stock")]
        public int Current_stock { get; set; }
        [JsonProperty("Normal_stock")]
        public int Normal_stock { get; set; }
        [JsonProperty("Reserved_stock")]
        public int Reserved_stock { get; set; }
    }
    /// <summary>
    /// Original_price and Current_price are both double and keep a price's fraction.
    /// </summary>
    public class V21_Get_item_base_info_Price_info
    {
        [JsonProperty("Currency")]
        public string Currency { get; set; }
        [JsonProperty("Original_price")]
        public double Original_price { get; set; }
        [JsonProperty("Current_price")]
        public double Current_price { get; set; }
    }
    /// <summary>
    /// Is_mandatory is a plain flag; a missing key reads as false, the same as a sent false.
    /// </summary>
    public class V21_Get_item_base_info_Attribute_list
    {
        [JsonProperty("Attribute_id")]
        public int Attribute_id { get; set; }
        [JsonProperty("Original_attribute_name")]
        public string Original_attribute_name { get; set; }
        [JsonProperty("Is_mandatory")]
        public bool Is_mandatory { get; set; }
        /// <summary>
        /// Each attribute holds its own value list, which is null when the key is absent.
        /// </summary>
        [JsonProperty("Attribute_value_list")]
        public List<V21_Get_item_base_info_Attribute_value_list> Attribute_value_list { get; set; }
    }

    public class V21_Get_item_base_info_Attribute_value_list
    {
        [JsonProperty("Value_id")]
        public int Value_id { get; set; }
        [JsonProperty("Original_value_name")]
        public string Original_value_name { get; set; }
        [JsonProperty("Value_unit")]
        public string Value_unit { get; set; }
    }
    /// <summary>
    /// Carries error, message, warning and request_id as strings beside the Response object. That
    /// object binds from the key Response and, by the case-insensitive fallback, also from
    /// response.
    /// </summary>
    public class V21_Get_model_listResponse : ShopeeResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("warning")]
        public string Warning { get; set; }
        [JsonProperty("request_id")]
        public string Request_id { get; set; }
        [JsonProperty("Response")]
        public V21_Get_model_list_Response Response { get; set; }
    }

    /// <summary>
    /// Both lists are null when their keys are absent, so a reply with only models leaves
    /// Tier_variation null.
    /// </summary>
    public class V21_Get_model_list_Response
    {
        [JsonProperty("Tier_variation")]
        public List<V21_Get_model_list_Tier_variation> Tier_variation { get; set; }
        [JsonProperty("Model")]
        public List<V21_Get_model_list_Model> Model { get; set; }
    }

    public class V21_Get_model_list_Model
    {
        /// <summary>
        /// Model_id and Promotion_id are long, so ids beyond the int limit bind; 3000000000 fits a
        /// long but would not fit an int.
        /// </summary>
        [JsonProperty("Model_id")]
        public long Model_id { get; set; }
        [JsonProperty("Promotion_id")]
        public long Promotion_id { get; set; }
        [JsonProperty("Tier_index")]
        public List<int> Tier_index { get; set; }
        /// <summary>
        /// Stock_info and Price_info are lists even on a single model, so a model may carry several
        /// stock or price entries, or none.
        /// </summary>
        [JsonProperty("Stock_info")]
        public List<V21_Get_model_list_Stock_info> Stock_info { get; set; }
        [JsonProperty("Price_info")]
        public List<V21_Get_model_list_Price_info> Price_info { get; set; }
        [JsonProperty("Model_sku")]
        public string Model_sku { get; set; }
        [JsonProperty("Pre_order")]
        public V21_Get_model_list_Pre_order Pre_order { get; set; }
        [JsonProperty("Stock_info_v2")]
        public V21_Get_model_list_Stock_info_v2 Stock_info_v2 { get; set; }
    }
    /// <summary>
    /// Has the same shape as the item-level stock summary but uses its own types, so item and model
    /// values are not interchangeable without copying.
    /// </summary>
    public class V21_Get_model_list_Stock_info_v2
    {
        [JsonProperty("Summary_info")]
        public V21_Get_model_list_Summary_info Summary_info { get; set; }
        [JsonProperty("Seller_stock")]
        public List<V21_Get_model_list_Seller_stock> Seller_stock { get; set; }
    }
    public class V21_Get_model_list_Seller_stock
    {
        [JsonProperty("Location_id")]
        public string Location_id { get; set; }
        [JsonProperty("Stock")]
        public int Stock { get; set; }
    }

    public class V21_Get_model_list_Summary_info
    {
        [JsonProperty("Total_reserved_stock")]
        public int Total_reserved_stock { get; set; }
        [JsonProperty("Total_available_stock")]
        public int Total_available_stock { get; set; }
    }

    /// <summary>
    /// Has the same shape as the item-level pre-order class but is a distinct type.
    /// </summary>
    public class V21_Get_model_list_Pre_order
    {
        [JsonProperty("Is_pre_order")]
        public bool Is_pre_order { get; set; }
        [JsonProperty("Days_to_ship")]
        public int Days_to_ship { get; set; }
    }

    /// <summary>
    /// All four prices are double, like the prices on the item-level price info.
    /// </summary>
    public class V21_Get_model_list_Price_info
    {
        [JsonProperty("Current_price")]
        public double Current_price { get; set; }
        [JsonProperty("Original_price")]
        public double Original_price { get; set; }
        [JsonProperty("Inflated_price_of_current_price")]
        public double Inflated_price_of_current_price { get; set; }
        [JsonProperty("Inflated_price_of_original_price")]
        public double Inflated_price_of_original_price { get; set; }
    }
    /// <summary>
    /// Stock_location_id is a string, matching Location_id in the seller stock entries.
    /// </summary>
    public class V21_Get_model_list_Stock_info
    {
        [JsonProperty("Stock_type")]
        public int Stock_type { get; set; }
        [JsonProperty("Stock_location_id")]
        public string Stock_location_id { get; set; }
        [JsonProperty("Current_stock")]
        public int Current_stock { get; set; }
        [JsonProperty("Normal_stock")]
        public int Normal_stock { get; set; }
    }
    /// <summary>
    /// Each tier pairs a name with its option list; the list is null when absent.
    /// </summary>
    public class V21_Get_model_list_Tier_variation
    {
        [JsonProperty("Name")]
        public string Name { get; set; }
        [JsonProperty("Option_list")]
        public List<V21_Get_model_list_Option_list> Option_list { get; set; }
    }

    /// <summary>
    /// An option is a single string with no id of its own.
    /// </summary>
    public class V21_Get_model_list_Option_list
    {
        [JsonProperty("Option")]
        public string Option { get; set; }
    }
}
