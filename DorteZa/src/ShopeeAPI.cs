/*
 * Maps the JSON reply of an item image operation and describes the call that deletes one item by
 * its ID. AddItemImgResponse keeps the raw reply in Body next to the parsed fields. DelItemRequest
 * passes the item_id text as its only parameter.
 */
using DorteZa.Request;
using DorteZa.Response;
using System.Collections.Generic;
using DorteZa.Request.shopeeRenrafen;
using DorteZa.Response.shopeeRenrafen;
using Newtonsoft.Json;
using DorteZa.Request.shopeechat;
using DorteZa.Response.shopeechat;

namespace DorteZa
{
    /// <summary>
    /// Body has no JsonProperty; it holds the raw reply when a caller sets it.
    /// </summary>
    public class AddItemImgResponse : ShopeeResponse
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 成功信息
        /// </summary>
        [JsonProperty(PropertyName = "msg")]
        public string msg { get; set; }
        /// <summary>
        /// 部分失败信息
        /// </summary>
        [JsonProperty(PropertyName = "warning")]
        public string warning { get; set; }
        /// <summary>
        /// 请求ID
        /// </summary>
        [JsonProperty(PropertyName = "request_id")]
        public string request_id { get; set; }
        /// <summary>
        /// The item ID is a long here, whereas requests in this code pass item IDs as strings.
        /// </summary>
        [JsonProperty(PropertyName = "item_id")]
        public long item_id { get; set; }
        /// <summary>
        /// Images that were not applied, as text entries.
        /// </summary>
        [JsonProperty(PropertyName = "fail_image")]
        public IList<string> fail_image { get; set; }
        /// <summary>
        /// Images in the reply.
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public IList<string> images { get; set; }
    }
    /// <summary>
    /// Sends a single item_id to the delete endpoint.
    /// </summary>
    public class DelItemRequest : IShopeeRequest<DelItemResponse>
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string item_id { get; set; }

        public string GetApiName()
        {
            return "/api/v1/item/delete";
        }

        /// <summary>
        /// Full address: the partner host joined to GetApiName's path.
        /// </summary>
        public string GetApiUrl()
        {
            return "https://partner.shopeemobile.com/api/v1/item/delete";
        }

        public IDictionary<string, string> GetParameters()
        {
            var parameters = new ShopeeDictionary { { "item_id", item_id } };
            return parameters;
        }
    }
}
