/*
 * Maps the get_item_base_info reply with Newtonsoft.Json: the outer object holds error, message,
 * warning and request_id next to a response wrapper, the wrapper holds item_list, and each entry
 * carries one item's base fields plus nested objects for image, dimension, brand, tax and stock.
 * Each JsonProperty pins a JSON key to a property, so a property can be renamed without changing
 * what it reads, while editing a key string breaks the binding.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 本地商品信息返回
    /// </summary>
    public class V21_Get_item_base_infoResponse : ShopeeResponse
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
        /// A body without a "response" key leaves this null, so read Error before walking into
        /// Item_list.
        /// </summary>
        [JsonProperty("response")]
        public V21_Get_item_base_infoResponse_Response Response { get; set; }
    }

    public class V21_Get_item_base_infoResponse_Response
    {
        [JsonProperty("item_list")]
        public List<V21_Get_item_base_info_Item_list> Item_list { get; set; }
    }

    /// <summary>
    /// One entry per item in item_list; keys missing from the JSON leave value types at 0 or false
    /// and references at null.
    /// </summary>
    public class V21_Get_item_base_info_Item_list
    {
        [JsonProperty("item_id")]
        public long Item_id { get; set; }

        [JsonProperty("category_id")]
        public long Category_id { get; set; }

        [JsonProperty("item_name")]
        public string Item_name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("item_sku")]
        public string Item_sku { get; set; }

        [JsonProperty("create_time")]
        public long Create_time { get; set; }

        [JsonProperty("update_time")]
        public long Update_time { get; set; }

        [JsonProperty("attribute_list")]
        public List<V21_Get_item_base_info_Attribute_list> Attribute_list { get; set; }

        /// <summary>
        /// Price_info and Stock_info are lists, while Stock_info_v2 further down is a single
        /// object, so the two stock shapes bind differently.
        /// </summary>
        [JsonProperty("price_info")]
        public List<V21_Get_item_base_info_Price_info> Price_info { get; set; }

        [JsonProperty("stock_info")]
        public List<V21_Get_item_base_info_Stock_info> Stock_info { get; set; }

        [JsonProperty("image")]
        public V21_Get_item_base_info_Image Image { get; set; }

        /// <summary>
        /// Weight is bound as a string here, unlike the double used for weight on the global add
        /// request.
        /// </summary>
        [JsonProperty("weight")]
        public string Weight { get; set; }

        [JsonProperty("dimension")]
        public V21_Get_item_base_info_Dimension Dimension { get; set; }

        [JsonProperty("logistic_info")]
        public List<V21_Get_item_base_info_Logistic_info> Logistic_info { get; set; }

        [JsonProperty("pre_order")]
        public V21_Get_item_base_info_Pre_order Pre_order { get; set; }

        [JsonProperty("condition")]
        public string Condition { get; set; }

        [JsonProperty("item_status")]
        public string Item_status { get; set; }

        /// <summary>
        /// Has_model is false when the key is absent, so a missing field reads the same as an
        /// explicit false.
        /// </summary>
        [JsonProperty("has_model")]
        public bool Has_model { get; set; }

        [JsonProperty("brand")]
        public V21_Get_item_base_info_Brand Brand { get; set; }

        [JsonProperty("tax_info")]
        public V21_Get_item_base_info_Tax_info Tax_info { get; set; }

        [JsonProperty("description_type")]
        public string Description_type { get; set; }

        [JsonProperty("extended_description")]
        public V21_Get_item_base_info_Extended_description Extended_description { get; set; }

        [JsonProperty("stock_info_v2")]
        public V21_Get_item_base_info_Stock_info_v2 Stock_info_v2 { get; set; }
    }
}
