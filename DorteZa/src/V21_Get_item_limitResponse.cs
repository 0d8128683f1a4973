/*
 * Describes the item limits reply: top-level error, message, warning and request id strings, and a
 * Response object grouping per-field limit objects, most of them a Min_limit and Max_limit pair.
 * Newtonsoft matches JsonProperty names exactly first and then case-insensitively, so the
 * capitalised names here also bind lowercase keys such as price_limit. Keys missing from the reply
 * leave numbers at zero and nested objects null, so a zero Max_limit cannot be told apart from an
 * absent one.
 */
using DorteZa.Response;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace DorteZa
{
	/// <summary>
	/// These four strings are read from the top level beside Response and stay null when their key
	/// is missing.
	/// </summary>
	public class V21_Get_item_limitResponse : ShopeeResponse
    {        
        /// <summary>
        /// Contains short description of error condition
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }
        
        /// <summary>
        /// Contains detailed message associated with error
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }
        
        /// <summary>
        /// For future use.
        /// </summary>
        [JsonProperty("Warning")]
        public string Warning { get; set; }
        
        /// <summary>
        /// Unique identifier for HTTP request
        /// </summary>
        [JsonProperty("Request_id")]
        public string Request_id { get; set; }

        /// <summary>
        /// Holds every limit group; it is null when the reply has no Response key, so check it
        /// before reading any limit.
        /// </summary>
        [JsonProperty("Response")]
        public V21_Get_item_limitResponse_Response Response { get; set; }
    }
    
    #region Response
    /// <summary>
    /// The Global_ properties reuse the same classes as their local counterparts, so a global limit
    /// and a local limit read through identical Min_limit and Max_limit fields.
    /// </summary>
    public class V21_Get_item_limitResponse_Response
    {
        /// <summary>
        /// Price bounds are double, so fractional prices such as 0.1 keep their decimals.
        /// </summary>
        [JsonProperty("Price_limit")]
        public V21_Get_item_limitResponse_Price_limit Price_limit { get; set; }
        
        /// <summary>
        /// Bounds as a percentage of the original price, held as double so values such as 50.5 are
        /// kept.
        /// </summary>
        [JsonProperty("Wholesale_price_threshold_percentage_of_original_price")]
        public V21_Get_item_limitResponse_Wholesale_price_threshold_percentage_of_original_price Wholesale_price_threshold_percentage_of_original_price { get; set; }
        
        /// <summary>
        /// Stock bounds are whole numbers held as int.
        /// </summary>
        [JsonProperty("Stock_limit")]
        public V21_Get_item_limitResponse_Stock_limit Stock_limit { get; set; }
        
        [JsonProperty("Item_name_length_limit")]
        public V21_Get_item_limitResponse_Item_name_length_limit Item_name_length_limit { get; set; }
        
        /// <summary>
        /// Shares the Item_name_length_limit class with the local name limit.
        /// </summary>
        [JsonProperty("Global_Item_name_length_limit")]
        public V21_Get_item_limitResponse_Item_name_length_limit Global_Item_name_length_limit { get; set; }
        
        [JsonProperty("Item_image_count_limit")]
        public V21_Get_item_limitResponse_Item_image_count_limit Item_image_count_limit { get; set; }
        
        [JsonProperty("Global_Item_image_count_limit")]
        public V21_Get_item_limitResponse_Item_image_count_limit Global_Item_image_count_limit { get; set; }
        
        [JsonProperty("Item_description_length_limit")]
        public V21_Get_item_limitResponse_Item_description_length_limit Item_description_length_limit { get; set; }
        
        [JsonProperty("Global_item_description_length_limit")]
        public V21_Get_item_limitResponse_Item_description_length_limit Global_item_description_length_limit { get; set; }
        
        [JsonProperty("Tier_variation_name_length_limit")]
        public V21_Get_item_limitResponse_Tier_variation_name_length_limit Tier_variation_name_length_limit { get; set; }
        
        [JsonProperty("Tier_variation_option_length_limit")]
        public V21_Get_item_limitResponse_Tier_variation_option_length_limit Tier_variation_option_length_limit { get; set; }
        
        /// <summary>
        /// Only a Max_limit is read for the item count; the class has no property for a minimum.
        /// </summary>
        [JsonProperty("Item_count_limit")]
        public V21_Get_item_limitResponse_Item_count_limit Item_count_limit { get; set; }
        
        /// <summary>
        /// Mixes text lengths, image counts and image size bounds in one object; see its class.
        /// </summary>
        [JsonProperty("Extended_description_limit")]
        public V21_Get_item_limitResponse_Extended_description_limit Extended_description_limit { get; set; }
    }

    /// <summary>
    /// Text lengths, image height and aspect ratios are double, while image counts and width are
    /// int, so only the double fields keep fractional values such as an aspect ratio of 1.5.
    /// </summary>
    public class V21_Get_item_limitResponse_Extended_description_limit 
    {
        [JsonProperty("Description_text_length_min")]
        public double Description_text_length_min { get; set; }
        
        [JsonProperty("Description_text_length_max")]
        public double Description_text_length_max { get; set; }
        
        [JsonProperty("Description_image_num_min")]
        public int Description_image_num_min { get; set; }
        
        [JsonProperty("Description_image_num_max")]
        public int Description_image_num_max { get; set; }
        
        /// <summary>
        /// Width and height have only a minimum here; no property exists for a maximum.
        /// </summary>
        [JsonProperty("Description_image_width_min")]
        public int Description_image_width_min { get; set; }
        
        [JsonProperty("Description_image_height_min")]
        public double Description_image_height_min { get; set; }
        
        [JsonProperty("Description_image_aspect_ratio_min")]
        public double Description_image_aspect_ratio_min { get; set; }
        
        [JsonProperty("Description_image_aspect_ratio_max")]
        public double Description_image_aspect_ratio_max { get; set; }
    }

    public class V21_Get_item_limitResponse_Item_count_limit 
    {
        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

    /// <summary>
    /// This and the following limit classes share the same Min_limit and Max_limit int shape; only
    /// the JSON key they sit under tells them apart.
    /// </summary>
    public class V21_Get_item_limitResponse_Tier_variation_option_length_limit 
    {
        [JsonProperty("Min_limit")]
        public int Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

    public class V21_Get_item_limitResponse_Tier_variation_name_length_limit 
    {
        [JsonProperty("Min_limit")]
        public int Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

    public class V21_Get_item_limitResponse_Item_description_length_limit 
    {
        [JsonProperty("Min_limit")]
        public int Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

    public class V21_Get_item_limitResponse_Item_image_count_limit 
    {
        [JsonProperty("Min_limit")]
        public int Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

    public class V21_Get_item_limitResponse_Item_name_length_limit 
    {
        [JsonProperty("Min_limit")]
        public int Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

    public class V21_Get_item_limitResponse_Stock_limit 
    {
        [JsonProperty("Min_limit")]
        public int Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public int Max_limit { get; set; }
    }

    /// <summary>
    /// Double rather than int, like Price_limit, so fractional percentages survive.
    /// </summary>
    public class V21_Get_item_limitResponse_Wholesale_price_threshold_percentage_of_original_price 
    {
        [JsonProperty("Min_limit")]
        public double Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public double Max_limit { get; set; }
    }

    public class V21_Get_item_limitResponse_Price_limit 
    {
        [JsonProperty("Min_limit")]
        public double Min_limit { get; set; }
        
        [JsonProperty("Max_limit")]
        public double Max_limit { get; set; }
    }
    #endregion
}
