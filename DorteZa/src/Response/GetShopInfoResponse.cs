using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;

namespace DorteZa.Response
{
    /// <summary>
    /// Shop details. Body keeps the raw response, and the typed fields are parsed from it.
    /// </summary>
    public class GetShopInfoResponse : ShopeeResponse
    {
        public string Body { get; set; }

        /// <summary>
        /// 请求对应的 ShopID
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 	商店名称
        /// </summary>
        [JsonProperty("shop_name")]
        public string ShopName { get; set; }

        /// <summary>
        /// 	商店所在国家
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// 	商店描述
        /// </summary>
        [JsonProperty("shop_description")]
        public string ShopDescription { get; set; }

        /// <summary>
        /// 	商店简介视频
        /// </summary>
        [JsonProperty("videos")]
        public string[] Videos { get; set; }

        /// <summary>
        /// 	商店简介图片
        /// </summary>
        [JsonProperty("images")]
        public string[] Images { get; set; }

        /// <summary>
        ///	1 -- 禁用总提供; 0 -- 启用总是报价
        /// </summary>
        [JsonProperty("disable_make_offer")]
        public int DisableMakeOffer { get; set; }

        /// <summary>
        ///	表示是否允许商家销售商品当订单只有第二个地址组成部分时。
        /// （Unit - the unit number of a street address block.否）
        /// </summary>
        [JsonProperty("enable_display_unitno")]
        public bool EnableDisplayUnitno { get; set; }

        /// <summary>
        ///	表示该商店的另一个项目限制
        /// </summary>
        [JsonProperty("item_limit")]
        public int ItemLimit { get; set; }

        /// <summary>
        ///	在建立 ShopID 的销售状态：NORMAL, BANNED, CLOSED
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        ///	0 -- 禁用 1 -- 启用
        /// </summary>
        [JsonProperty("installment_status")]
        public int Installment_status { get; set; }

        /// <summary>
        ///	A-Shops; If the ShopID is A-Shop then the data is for the shop's B
        /// </summary>
        [JsonProperty("sip_a_shops")]
        public List<SipAShops> SipAShop { get; set; }

        /// <summary>
        ///	Is this shop a CB shop or not
        /// </summary>
        [JsonProperty("is_cb")]
        public bool Is_cb { get; set; }

        /// <summary>
        /// Is this shop a cross border shop or not
        /// </summary>
        [JsonProperty("is_cnsc")]
        public bool Is_cnsc { get; set; }

        /// <summary>
        /// 	时间戳在授予商店的线上交易
        /// </summary>
        [JsonProperty("auth_time")]
        public long Auth_time { get; set; }

        /// <summary>
        /// A long, like Auth_time. Both hold the same kind of time value as the response sends it.
        /// </summary>
        [JsonProperty("expire_time")]
        public long Expire_time { get; set; }
    }
    /// <summary>
    /// One linked A-shop. Its id is a string, unlike ShopId, which is a long.
    /// </summary>
    public class SipAShops
    {
        /// <summary>
        /// A Shop ShopID
        /// </summary>
        [JsonProperty("a_shop_id")]
        public string AShopId { get; set; }

        /// <summary>
        ///	A-Shop country
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }
    }
}
