/*
 * Builds the object tree that Newtonsoft fills from an add-item reply. V21_Add_itemResponse holds
 * top-level error fields plus Response, Tax_info and Complaint_policy. Response in turn nests
 * price, stock, images, dimension, logistics, pre-order, brand, attribute and description objects.
 * The JsonProperty names are capitalised, but Newtonsoft falls back to case-insensitive matching
 * when reading, so lowercase keys still bind. Writing these objects back out emits the capitalised
 * names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorteZa
{
    public class V21_Add_itemResponse : DorteZa.Response.ShopeeResponse
    {

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("warning")]
        public string Warning { get; set; }

        [JsonProperty("request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// Stays null if the JSON has no key matching Response, so check it before reading item
        /// data.
        /// </summary>
        [JsonProperty("Response")]
        public V21_Add_item_Response Response { get; set; }

        /// <summary>
        /// Tax_info and Complaint_policy sit beside Response at the top level, not inside it.
        /// </summary>
        [JsonProperty("Tax_info")]
        public V21_Add_item_Tax_info Tax_info { get; set; }

        [JsonProperty("Complaint_policy")]
        public V21_Add_item_Complaint_policy Complaint_policy { get; set; }
        
    }
    
    public class V21_Add_item_Complaint_policy
    {
        [JsonProperty("Warranty_time")]
        public string Warranty_time { get; set; }
        
        /// <summary>
        /// Non-nullable bool: a missing key gives false, and a JSON null makes Newtonsoft throw.
        /// </summary>
        [JsonProperty("Exclude_entrepreneur_warranty")]
        public bool Exclude_entrepreneur_warranty { get; set; }

        /// <summary>
        /// An int, so a number outside the Int32 range fails deserialization.
        /// </summary>
        [JsonProperty("Complaint_address_id")]
        public int Complaint_address_id { get; set; }

        [JsonProperty("Additional_information")]
        public string Additional_information { get; set; }
        
    }
    public class V21_Add_item_Tax_info
    {
        [JsonProperty("Invoice_option")]
        public string Invoice_option { get; set; }
        
        [JsonProperty("Vat_rate")]
        public string Vat_rate { get; set; }
        
    }
    public class V21_Add_item_Response
    {
        /// <summary>
        /// A long, unlike Category_id, so ids above 2,147,483,647 still fit.
        /// </summary>
        [JsonProperty("Item_id")]
        public long Item_id { get; set; }
        
        [JsonProperty("Category_id")]
        public int Category_id { get; set; }

        [JsonProperty("Item_name")]
        public string Item_name { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Null when absent. Each entry pairs an attribute id with its list of values.
        /// </summary>
        [JsonProperty("Attributes")]
        public List<V21_Add_item_Attributes> Attributes { get; set; }

        [JsonProperty("Price_info")]
        public V21_Add_item_Price_info Price_info { get; set; }

        [JsonProperty("Stock_info")]
        public V21_Add_item_Stock_info Stock_info { get; set; }

        /// <summary>
        /// A list of entries, each with its own Location_id and Stock count.
        /// </summary>
        [JsonProperty("Seller_stock")]
        public List<V21_Add_item_Seller_stock> Seller_stock { get; set; }
        
        [JsonProperty("Images")]
        public V21_Add_item_Images Images { get; set; }
        
        /// <summary>
        /// Read as a double, so a fractional weight such as 0.25 is kept.
        /// </summary>
        [JsonProperty("Weight")]
        public double Weight { get; set; }
        
        [JsonProperty("Dimension")]
        public V21_Add_item_Dimension Dimension { get; set; }
        
        [JsonProperty("Logistic_info")]
        public List<V21_Add_item_Logistic_info> Logistic_info { get; set; }
        
        [JsonProperty("Pre_order")]
        public V21_Add_item_Pre_order Pre_order { get; set; }
        
        [JsonProperty("Condition")]
        public string Condition { get; set; }
        
        [JsonProperty("Item_status")]
        public string Item_status { get; set; }
        
        [JsonProperty("Brand")]
        public V21_Add_item_Brand Brand { get; set; }
        
        [JsonProperty("Description_info")]
        public V21_Add_item_Description_info Description_info { get; set; }
        
        [JsonProperty("Description_type")]
        public string Description_type { get; set; }
        
    }
    public class V21_Add_item_Description_info
    {
        
        /// <summary>
        /// Reachable only through Description_info. The nested Field_list keeps the order of its
        /// JSON array.
        /// </summary>
        [JsonProperty("Extended_description")]
        public V21_Add_item_Extended_description Extended_description { get; set; }
        
    }
    public class V21_Add_item_Extended_description
    {
        
        [JsonProperty("Field_list")]
        public List<V21_Add_item_Field_list> Field_list { get; set; }
        
    }
    public class V21_Add_item_Field_list
    {
        
        /// <summary>
        /// A free string. Nothing here limits which field types are accepted.
        /// </summary>
        [JsonProperty("Field_type")]
        public string Field_type { get; set; }
        
        [JsonProperty("Text")]
        public string Text { get; set; }
        
    }
    public class V21_Add_item_Brand
    {
        
        [JsonProperty("Brand_id")]
        public int Brand_id { get; set; }
        
        [JsonProperty("Original_brand_name")]
        public string Original_brand_name { get; set; }
        
    }
    public class V21_Add_item_Pre_order
    {
        
        [JsonProperty("Is_pre_order")]
        public bool Is_pre_order { get; set; }
        
        /// <summary>
        /// An int that is read whatever Is_pre_order holds. A missing key gives 0.
        /// </summary>
        [JsonProperty("Days_to_ship")]
        public int Days_to_ship { get; set; }
        
    }
    public class V21_Add_item_Logistic_info
    {
        [JsonProperty("Logistic_id")]
        public int Logistic_id { get; set; }
        
        [JsonProperty("Logistic_name")]
        public string Logistic_name { get; set; }
        
        [JsonProperty("Enabled")]
        public bool Enabled { get; set; }
        
        /// <summary>
        /// Both fees are doubles, so a value such as 12.5 stays fractional, and a missing key reads
        /// as 0.
        /// </summary>
        [JsonProperty("Shipping_fee")]
        public double Shipping_fee { get; set; }
        
        [JsonProperty("Estimated_shipping_fee")]
        public double Estimated_shipping_fee { get; set; }
        
        [JsonProperty("Size_id")]
        public int Size_id { get; set; }
        
        [JsonProperty("Is_free")]
        public bool Is_free { get; set; }
        
    }
    public class V21_Add_item_Dimension
    {
        
        /// <summary>
        /// All three sizes are whole ints, so a JSON value with a fraction, such as 10.5, fails to
        /// convert.
        /// </summary>
        [JsonProperty("Package_length")]
        public int Package_length { get; set; }
        
        [JsonProperty("Package_width")]
        public int Package_width { get; set; }
        
        [JsonProperty("Package_height")]
        public int Package_height { get; set; }
        
    }
    public class V21_Add_item_Images
    {
        
        /// <summary>
        /// The URL list and the id list are each filled from their own JSON arrays. Nothing here
        /// pairs them.
        /// </summary>
        [JsonProperty("Image_url_list")]
        public List<string> Image_url_list { get; set; }
        
        [JsonProperty("Image_id_list")]
        public List<string> Image_id_list { get; set; }
        
    }
    public class V21_Add_item_Seller_stock
    {
        
        [JsonProperty("Location_id")]
        public string Location_id { get; set; }
        
        [JsonProperty("Stock")]
        public int Stock { get; set; }
        
    }
    public class V21_Add_item_Stock_info
    {
        /// <summary>
        /// All three counts are ints, and a missing key reads as 0.
        /// </summary>
        [JsonProperty("Stock_type")]
        public int Stock_type { get; set; }
        
        [JsonProperty("Normal_stock")]
        public int Normal_stock { get; set; }
        
        [JsonProperty("Current_stock")]
        public int Current_stock { get; set; }
        
    }
    public class V21_Add_item_Price_info
    {
        /// <summary>
        /// Doubles, so a price such as 19.99 is held in binary floating point and may not be exact.
        /// </summary>
        [JsonProperty("Original_price")]
        public double Original_price { get; set; }
        
        [JsonProperty("Current_price")]
        public double Current_price { get; set; }
        
    }
    public class V21_Add_item_Attributes
    {
        
        /// <summary>
        /// A long id, while Value_id in the nested value list is an int.
        /// </summary>
        [JsonProperty("Attribute_id")]
        public long Attribute_id { get; set; }
        
        [JsonProperty("Attribute_value_list")]
        public List<V21_Add_item_Attribute_value_list> Attribute_value_list { get; set; }
        
    }
    public class V21_Add_item_Attribute_value_list
    {
        /// <summary>
        /// A missing key leaves 0, which cannot be told apart from an explicit 0.
        /// </summary>
        [JsonProperty("Value_id")]
        public int Value_id { get; set; }
        
        [JsonProperty("Original_value_name")]
        public string Original_value_name { get; set; }
        
        /// <summary>
        /// The unit is kept as free text next to the value name.
        /// </summary>
        [JsonProperty("Value_unit")]
        public string Value_unit { get; set; }
        
    }
}
