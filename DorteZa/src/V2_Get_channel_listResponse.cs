/*
 * Maps the reply of the v2 logistics channel list into nested objects. The top level holds error,
 * message, request ID and the raw Body; Response holds the channel list. Each channel carries
 * flags, fee type, sizes, weight, dimension and volume limits, a mask channel ID and a
 * description. Absent booleans read as false and absent numbers as 0.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DorteZa.Response;
using DorteZa.Request;
using DorteZa.Response.shopeeRenrafen;
using DorteZa.Response.shopeechat;
using DorteZa.Request.shopeechat;

namespace DorteZa
{
    /// <summary>
    /// v2物流渠道列表Response
    /// </summary>
    public class V2_Get_channel_listResponse : ShopeeResponse
    {
        /// <summary>
        /// 获取到参数
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// error and message are plain text beside the parsed Response.
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
        [JsonProperty(PropertyName = "request_id")]
        public string Request_id { get; set; }
        /// <summary>
        /// Container for the channel list; null when the reply has no response key.
        /// </summary>
        [JsonProperty(PropertyName = "response")]
        public V2_Get_channel_listResponse_Response Response { get; set; }

    }
    /// <summary>
    /// Weight limits as doubles, so fractional weights are kept.
    /// </summary>
    public class V2_Get_channel_listResponse_Weight_limit
    {
        [JsonProperty(PropertyName = "item_max_weight")]
        public double Item_max_weight { get; set; }
        [JsonProperty(PropertyName = "item_min_weight")]
        public double Item_min_weight { get; set; }
    }
    /// <summary>
    /// Dimensions are whole numbers read together with Unit, which names their unit.
    /// </summary>
    public class V2_Get_channel_listResponse_Item_max_dimension
    {
        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }
        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }
        [JsonProperty(PropertyName = "length")]
        public int Length { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty(PropertyName = "unit")]
        public string Unit { get; set; }
    }
    /// <summary>
    /// Volume limits as ints, unlike the double weight limits.
    /// </summary>
    public class V2_Get_channel_listResponse_Volume_limit
    {
        [JsonProperty(PropertyName = "item_max_volume")]
        public int Item_max_volume { get; set; }
        [JsonProperty(PropertyName = "item_min_volume")]
        public int Item_min_volume { get; set; }
    }
    /// <summary>
    /// One logistics channel and all of its settings and limits.
    /// </summary>
    public class V2_Get_channel_listResponse_Three_Logistics_channel_listItem
    {
        /// <summary>
        /// Channel ID as an int; Mask_channel_id uses the same type.
        /// </summary>
        [JsonProperty(PropertyName = "logistics_channel_id")]
        public int Logistics_channel_id { get; set; }
        [JsonProperty(PropertyName = "logistics_channel_name")]
        public string Logistics_channel_name { get; set; }
        /// <summary>
        /// COD
        /// </summary>
        [JsonProperty(PropertyName = "cod_enabled")]
        public bool Cod_enabled { get; set; }
        /// <summary>
        /// Whether the channel is enabled; false when the key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled { get; set; }
        /// <summary>
        /// 固定资费
        /// </summary>
        [JsonProperty(PropertyName = "fee_type")]
        public string Fee_type { get; set; }
        /// <summary>
        /// Size options for the channel; null when the reply omits the list.
        /// </summary>
        [JsonProperty(PropertyName = "size_list")]
        public List<V2_Get_channel_listSize_list> Size_list { get; set; }
        /// <summary>
        /// 重量限制
        /// </summary>
        [JsonProperty(PropertyName = "weight_limit")]
        public V2_Get_channel_listResponse_Weight_limit Weight_limit { get; set; }
        /// <summary>
        /// Largest allowed item measurements.
        /// </summary>
        [JsonProperty(PropertyName = "item_max_dimension")]
        public V2_Get_channel_listResponse_Item_max_dimension Item_max_dimension { get; set; }
        /// <summary>
        /// 首选物流渠道
        /// </summary>
        [JsonProperty(PropertyName = "preferred")]
        public bool Preferred { get; set; }
        /// <summary>
        /// 商品上传流程中支持强制使用该物流渠道。 注意：卖家更新配送选项后，仍使用先前的配送方式（即使已被取消激活）。 可用的值： true：该渠道已针对好友货架商品进行强制激活。 有关详细信息，请参阅团购商品指南。 false：该渠道没有针对团购商品强制激活，或者该参数在 logistics 调用 channel_settings 配置列表中不存在。
        /// </summary>
        [JsonProperty(PropertyName = "force_enable")]
        public bool Force_enable { get; set; }
        /// <summary>
        /// 掩码渠道ID
        /// </summary>
        [JsonProperty(PropertyName = "mask_channel_id")]
        public int Mask_channel_id { get; set; }
        /// <summary>
        /// 物流渠道的描述信息
        /// </summary>
        [JsonProperty(PropertyName = "logistics_description")]
        public string Logistics_description { get; set; }
        /// <summary>
        /// 流渠道的体积限制。值是页面上的商品体积。 
        /// </summary>
        [JsonProperty(PropertyName = "volume_limit")]
        public V2_Get_channel_listResponse_Volume_limit Volume_limit { get; set; }
    }
    /// <summary>
    /// One size option: its ID and name as text and a whole-number default price.
    /// </summary>
    public class V2_Get_channel_listSize_list
    {
        [JsonProperty(PropertyName = "size_id")]
        public string size_id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }
        /// <summary>
        /// An int, so fractional prices cannot be held here.
        /// </summary>
        [JsonProperty(PropertyName = "default_price")]
        public int default_price { get; set; }
    }
    /// <summary>
    /// Holds the list of channels in the order the reply gives them.
    /// </summary>
    public class V2_Get_channel_listResponse_Response
    {
        [JsonProperty(PropertyName = "logistics_channel_list")]
        public List<V2_Get_channel_listResponse_Three_Logistics_channel_listItem> Logistics_channel_list { get; set; }
    }
}
