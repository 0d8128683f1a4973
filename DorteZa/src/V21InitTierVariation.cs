/*
 * JSON model for the reply to a tier-variation setup. An outer envelope carries error, message,
 * warning and request id, plus a Response holding the item id, its tier definitions and the models
 * built on them. The nested classes lead from models to stock, price and seller-stock entries, and
 * from tiers to options and their images.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DorteZa.Request;
using DorteZa.Response;
using DorteZa.Util;

namespace DorteZa
{
    public class V21_Init_tier_variationResponse : ShopeeResponse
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
        /// Response is bound to the capitalised key "Response", as are all nested keys, while the
        /// envelope fields use lower-case keys.
        /// </summary>
        [JsonProperty("Response")]
        public V21_Init_tier_variation_Response Response { get; set; }
    }

    public class V21_Init_tier_variation_Response
    {
        /// <summary>
        /// Item_id is a 64-bit long.
        /// </summary>
        [JsonProperty("Item_id")]
        public long Item_id { get; set; }

        [JsonProperty("Tier_variation")]
        public List<V21_Init_tier_variation_Tier_variation> Tier_variation { get; set;}

        [JsonProperty("Model")]
        public List<V21_Init_tier_variation_Model> Model { get; set; }
    }

    /// <summary>
    /// Stock_info, Price_info and Seller_stock are lists, so one model can carry several entries of
    /// each; any of them stays null when its key is absent.
    /// </summary>
    public class V21_Init_tier_variation_Model
    {
        /// <summary>
        /// [0,1]
        /// </summary>
        [JsonProperty("Tier_index")]
        public List<int> Tier_index { get; set; }

        [JsonProperty("Model_id")]
        public long Model_id { get; set; }

        [JsonProperty("Model_sku")]
        public string Model_sku { get; set; }

        [JsonProperty("Stock_info")]
        public List<V21_Init_tier_variation_Stock_info> Stock_info { get; set; }

        [JsonProperty("Price_info")]
        public List<V21_Init_tier_variation_Price_info> Price_info { get; set; }

        [JsonProperty("Seller_stock")]
        public List<V21_Init_tier_variation_Seller_stock> Seller_stock { get; set; }

    }

    /// <summary>
    /// Each entry pairs a text Location_id with a whole-number Stock for that location.
    /// </summary>
    public class V21_Init_tier_variation_Seller_stock
    {
        [JsonProperty("Location_id")]
        public string Location_id { get; set; }

        [JsonProperty("Stock")]
        public int Stock { get; set; }

    }

    /// <summary>
    /// Original_price is a double, so decimal prices may not be represented exactly.
    /// </summary>
    public class V21_Init_tier_variation_Price_info
    {
        [JsonProperty("Original_price")]
        public double Original_price { get; set; }
  
    }

    public class V21_Init_tier_variation_Stock_info
    {
        /// <summary>
        /// 1有货源，0已卖完；2延期（注意：只有虚拟产品）
        /// </summary>
        [JsonProperty("Stock_type")]
        public int Stock_type { get; set; }

        [JsonProperty("Normal_stock")]
        public int Normal_stock { get; set; }
  
    }


    public class V21_Init_tier_variation_Tier_variation
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Image: { Image_url: string } Option: string
        /// </summary>
        [JsonProperty("Option_list")]
        public List<V21_Init_tier_variation_Option_list> Option_list { get; set; }
 
    }

    /// <summary>
    /// Image is a nested object holding Image_url, and it stays null for an option whose JSON has
    /// no image.
    /// </summary>
    public class V21_Init_tier_variation_Option_list
    {
        [JsonProperty("Image")]
        public V21_Init_tier_variation_Image Image { get; set; }

        [JsonProperty("Option")]
        public string Option { get; set; }

    }

    public class V21_Init_tier_variation_Image
    {
        [JsonProperty("Image_url")]
        public string Image_url { get; set; }

    }


}
