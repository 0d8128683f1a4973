/*
 * Maps the reply of the v2 add-model call: the product ID and the list of models created, each
 * with tier indexes, stocks, price, SKU and per-location seller stock.
 */
using Newtonsoft.Json;
using DorteZa.Response;
using System.Collections.Generic;
namespace DorteZa
{
    /// <summary>
    /// 添加Model返回
    /// </summary>
    public class V21_Add_modelResponse:ShopeeResponse
    {
        /// <summary>
        /// 产品ID
        /// </summary>
        [JsonProperty(PropertyName = "Item_id")]
        public double Item_id { get; set; }
        /// <summary>
        /// modle信息返回
        /// </summary>
        [JsonProperty(PropertyName = "Model_list")]
        public List<V21_Add_model_Model_list> Model_list { get; set; }
    }
    /// <summary>
    /// One model entry in the reply.
    /// </summary>
    public class V21_Add_model_Model_list
    {
        /// <summary>
        /// One integer per variation tier, kept in the order the JSON gives them.
        /// </summary>
        [JsonProperty(PropertyName = "Tier_index")]
        public List<int> Tier_index { get; set; }
        /// <summary>
        /// Whole-unit stock count; an absent key leaves 0.
        /// </summary>
        [JsonProperty(PropertyName = "Normal_stock")]
        public int Normal_stock { get; set; }
        /// <summary>
        /// 产品价格
        /// </summary>
        [JsonProperty(PropertyName = "Original_price")]
        public double Original_price { get; set; }
        /// <summary>
        ///  SKU
        /// </summary>
        [JsonProperty(PropertyName = "Model_sku")]
        public string Model_sku { get; set; }
        /// <summary>
        /// Seller_stock
        /// </summary>
        [JsonProperty(PropertyName = "Seller_stock")]
        public List<V21_Add_model_Seller_stock> Seller_stock { get; set; }
    }
    /// <summary>
    /// Seller_stock
    /// </summary>
    public class V21_Add_model_Seller_stock
    {
        /// <summary>
        /// 仓库id
        /// </summary>
        [JsonProperty(PropertyName = "Location_id")]
        public string Location_id { get; set; }
        /// <summary>
        /// 库存
        /// </summary>
        [JsonProperty(PropertyName = "Stock")]
        public int Stock { get; set; }
    }
}
