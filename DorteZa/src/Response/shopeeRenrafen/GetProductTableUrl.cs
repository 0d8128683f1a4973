/*
 * JSON model for a reply whose "data" array lists product link records. Each ProductInfo maps one
 * record, with keys matching the property names exactly.
 */
using System;
using System.Collections.Generic;
using DorteZa.Response;
using DorteZa.Request;
using Newtonsoft.Json;
using DorteZa.Util;
using System.Timers;

namespace DorteZa.Response.shopeeRenrafen
{
    /// <summary>
    /// 获取Product的url的Response
    /// </summary>
    public class GetProductUrlResponse : ShopeeResponse
    {
        /// <summary>
        /// A reply without "data" leaves Data at its default null, so check it before iterating.
        /// </summary>
        [JsonProperty("data")]
        public IList<ProductInfo> Data { get; set; }
    }

    /// <summary>
    /// Id and ShopId are int while ProductId is a string, so product ids are kept as text.
    /// </summary>
    public class ProductInfo
    {
        /// <summary>
        /// 全局唯一ID
        /// </summary>
        [JsonProperty("Id")]
        public int Id { get; set; }

        /// <summary>
        /// leader寄拿去的shopid 防止重复
        /// </summary>
        [JsonProperty("ShopId")]
        public int ShopId { get; set; }

        /// <summary>
        /// 在当前shopid下 productId是唯一的 且按照此字段进行PUT更新
        /// </summary>
        [JsonProperty("ProductId")]
        public string ProductId { get; set; }

        /// <summary>
        /// 产品名称 ProductName = ShopProductName
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        /// 供应商OA编号
        /// </summary>
        [JsonProperty("ProductCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// 跳转链接
        /// </summary>
        [JsonProperty("Url")]
        public string Url { get; set; }

        /// <summary>
        /// ModifyTime and CreateTime are non-nullable DateTime, so a missing key leaves
        /// DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("ModifyTime")]
        public DateTime ModifyTime { get; set; }

        [JsonProperty("CreateTime")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Del is a plain bool, so a missing key reads as false.
        /// </summary>
        [JsonProperty("Del")]
        public bool Del { get; set; }

        /// <summary>
        /// 弃用
        /// </summary>
        [JsonProperty("IsDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("Remark")]
        public string Remark { get; set; }
    }
}
