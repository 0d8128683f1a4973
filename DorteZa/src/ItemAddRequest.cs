/*
 * Describes an item-add call as a set of string properties and offers two ways to use them.
 * GetParameters copies the properties into a ShopeeDictionary under their own names, for a sender
 * that works through the IShopeeRequest<ItemAdd2Response> contract together with GetApiName.
 * GetContent skips that path: it builds its own dictionary, posts it to a fixed address through
 * PostDateFunc.ApiPostData, and turns the reply into an ItemAdd2Response, keeping the raw text in
 * Body.
 */
using DorteZa.Request;
using DorteZa.Response;
using System;
using System.Collections.Generic;

namespace DorteZa
{
    public class ItemAddRequest : IShopeeRequest<ItemAdd2Response>
    {
        /// <summary>
        /// 平台或者ERP生成实际请求上传的字符串
        /// </summary>
        public string sign { get; set; }

        /// <summary>
        /// 卖家的完整的onlineshop ID，有效的输入格式为9个数字的onlineshopID。在shopee.com台湾开始的店铺代表台湾onlineshop ID
        /// </summary>
        public string shopId { get; set; }

        /// <summary>
        /// 产品分类ID：Get category list
        /// </summary>
        public string category_id { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 商品描述：最大长度3000字符。不支持的符号将被删除。
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// 产品价格 最多2位小数
        /// </summary>
        public string price { get; set; }
        /// <summary>
        /// 商家的产品总数量，如果变体及variation参数上传则不用上传
        /// </summary>
        public string stock { get; set; }

        /// <summary>
        /// 48值的字符串存储，是:系统是通过字符串拆分的，:左边表示编号，右边表示参数值，通过ERP ID进行拼接
        /// </summary>
        public string item_sku { get; set; }

        /// <summary>
        /// [{"name": "颜色", "stock":10,"sku":"xxx","status":0，"price":"11"}]
        /// </summary>
        public string variations { get; set; }

        /// <summary>
        /// [{"url": "https://cf.shopee.co.th/file/aa065f70b35fb7e515afd53f0fcd8740"},{"url": "https://cf.shopee.co.th/file/aa065f70b35fb7e515afd53f0fcd8740"}]
        /// </summary>
        public string images { get; set; }
        /// <summary>
        /// [{"attributes_id": 4173,"value": "品牌名称"}]
        /// </summary>
        public string attributes { get; set; }


        /// <summary>
        /// [{ logistic_id:200014,
        /// enabled:true,
        /// shipping_fee:0.2,
        /// size_id:1,
        /// is_free:false
        /// }]
        /// </summary>
        public string logistics { get; set; }
        /// <summary>
        /// 商品重量单位kg
        /// </summary>
        public string weight { get; set; }

        /// <summary>
        /// 包裹长度cm
        /// </summary>
        public string package_length { get; set; }
        /// <summary>
        /// 包裹宽度cm
        /// </summary>
        public string package_width { get; set; }
        /// <summary>
        /// 包裹高度cm
        /// </summary>
        public string package_height { get; set; }
        /// <summary>
        /// 平均发货时长
        /// </summary>
        public string days_to_ship { get; set; }

        /// <summary>
        /// 全新商品 NEW 二手 USED
        /// </summary>
        public string condition { get; set; }

        /// <summary>
        /// [{"max_count":10,"min_count":0,"unit_price":30},{"max_count":null,"min_count":0,"unit_price":30}]
        /// </summary>
        public string wholesales { get; set; }

        /// <summary>
        /// Sent by GetParameters only; GetContent does not include it.
        /// </summary>
        public string size_chart { get; set; }

        /// <summary>
        /// 0未完成 1展示
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// Relative path that pairs with GetParameters; it matches the path at the end of the
        /// address used in GetContent.
        /// </summary>
        public string GetApiName()
        {
            return "/api/v1/item/add";
        }

        /// <summary>
        /// Returns an empty string; the only address in this class is the literal inside
        /// GetContent.
        /// </summary>
        public string GetApiUrl()
        {
            return "";
        }

        /// <summary>
        /// Covers nineteen keys from category_id to status, passing each value to Add unchanged,
        /// null included; sign and shopId are not added, so neither travels in this dictionary.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("category_id", category_id);
            parm.Add("name", name);
            parm.Add("description", description);
            parm.Add("price", price);
            parm.Add("stock", stock);
            parm.Add("item_sku", item_sku);
            parm.Add("variations", variations);
            parm.Add("images", images);
            parm.Add("attributes", attributes);
            parm.Add("logistics", logistics);
            parm.Add("weight", weight);
            parm.Add("package_length", package_length);
            parm.Add("package_width", package_width);
            parm.Add("package_height", package_height);
            parm.Add("days_to_ship", days_to_ship);
            parm.Add("condition", condition);
            parm.Add("wholesales", wholesales);
            parm.Add("size_chart", size_chart);
            parm.Add("status", status);
            return parm;
        }

        /// <summary>
        /// Posts an item-add request directly and returns the parsed reply, a reply wrapper with
        /// only Body set, or null when parsing yields null.
        /// </summary>
        public ItemAdd2Response GetContent()
        {
            string posturi = "https://partner.shopeemobile.com/api/v1/item/add";
            // A plain Dictionary is used here instead of ShopeeDictionary; its Add throws on a
            // repeated key, so each key below appears once.
            IDictionary<string, string> parms1 = new Dictionary<string, string>();
            parms1.Add("category_id", category_id);
            // Only category_id comes from the instance; name, description, price, stock and the
            // rest below are literal values, and condition, size_chart and status are not sent at
            // all.
            parms1.Add("name", "只要198元，即可享有【示例小店】平假日皆可抵用250元消費金額");
            parms1.Add("description", "超強大工業風ｘ現代藝術－早午餐名店");
            parms1.Add("price", "198");
            parms1.Add("stock", "100");
            parms1.Add("item_sku", "E:211257:211257");
            parms1.Add("variations", "[]");
            parms1.Add("images", "[{\"url\": \"https://img.shop.example/products/257/211257/211257_1.jpg\"},{\"url\": \"https://img.shop.example/products/257/211257/211257_2.jpg\"},{\"url\": \"https://img.shop.example/products/257/211257/211257_3.jpg\"},{\"url\": \"https://img.shop.example/products/257/211257/211257_4.jpg\"},{\"url\": \"https://img.shop.example/products/257/211257/211257_5.jpg\"}]");
            parms1.Add("attributes", "[{\"attributes_id\": 4173,\"value\": \"品牌\"}]");
            parms1.Add("logistics", "[{\"logistic_id\": 38011,\"enabled\": true,\"shipping_fee\": 0.4,\"size_id\": 1,\"is_free\": true}]");
            parms1.Add("weight", "0.1");
            parms1.Add("package_length", "30");
            parms1.Add("package_width", "30");
            parms1.Add("package_height", "25");
            parms1.Add("days_to_ship", "7");
            parms1.Add("wholesales", "[]");
            // The reply comes back as one string; how it is sent and read is handled inside
            // ApiPostData.
            string res2 = PostDateFunc.ApiPostData(posturi, parms1);
            // A reply that is null, empty or contains the substring "error" anywhere is returned
            // unparsed in Body. Example: a body holding "error_response" lands here without
            // reaching the JSON parser, and so does any other reply whose text happens to include
            // that word.
            if (string.IsNullOrEmpty(res2) || res2.Contains("error"))
            {
                return new ItemAdd2Response() { Body = res2 };
            }
            try
            {
                // JsonStringToEntity returns object, so the cast assumes it produced an
                // ItemAdd2Response; a different type throws and falls to the catch below.
                ItemAdd2Response err = (ItemAdd2Response)JsonClassDic.JsonStringToEntity(res2, typeof(ItemAdd2Response));
                if (err == null)
                {
                    // A null parse result reaches the caller as null, without the raw text, unlike
                    // the two other failure paths.
                    return null;
                }
                else
                {
                    // The raw reply is attached after parsing so callers can still read fields the
                    // response class does not map.
                    err.Body = res2;
                    return err;
                }
            }
            catch
            {
                // Any exception from parsing or the cast yields a response carrying only the raw
                // reply, so this step never throws to the caller.
                return new ItemAdd2Response() { Body = res2 };
            }

        }
    }
}
