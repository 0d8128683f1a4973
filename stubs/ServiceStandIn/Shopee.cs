// Stand-in for the Shopee open platform's goods-side calls that the goods tool sends (through the
// host's ToolServer.Shopee and the views' own ShopeeClient): categories, attributes, brands,
// logistics channels, item limits, shop info and picture upload (the picture then served at its
// /file/ address), v1 and v2, answered from the
// Shopee*.json data set in the data folder. v2 calls are checked like the platform does: the sign
// (HMAC-SHA256 of partner_id + path + timestamp [+ access_token + shop_id/merchant_id] with the
// partner key of ShopeePartners), then the access_token against the one the stand-in's own token
// refresh handed out (ShopeeTokens); v1 calls by their Authorization header (HMAC-SHA256 of
// url|body). Refused calls get the platform's error reply with status 403.
// Part of stubs/ServiceStandIn.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    public partial class Services
    {
        /// <summary>
        /// Shopee 开放平台的路径（令牌刷新除外）在这里回答，其余交给 Answer(method, url, body)
        /// </summary>
        public string Answer(string method, Uri url, byte[] raw, IDictionary<string, string> headers, out int status)
        {
            string path = url.AbsolutePath;
            if ((path.StartsWith("/api/v1/") || path.StartsWith("/api/v2/")) && !path.StartsWith("/api/v2/auth/"))
            {
                status = 200;
                JObject rsp = path.StartsWith("/api/v1/") ? ShopeeV1(url, Encoding.UTF8.GetString(raw), headers) : ShopeeV2(url, raw, headers);
                if (rsp["error"] != null && !string.IsNullOrEmpty((string)rsp["error"]))
                {
                    status = 403;
                }
                return rsp.ToString(Formatting.None);
            }
            return Answer(method, url, Encoding.UTF8.GetString(raw), out status);
        }

        private static JObject ShopeeError(string error, string message)
        {
            return new JObject(new JProperty("error", error), new JProperty("message", message), new JProperty("request_id", Guid.NewGuid().ToString("N")));
        }

        private static string Hmac(string text, string key)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                return string.Concat(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        private string PartnerKey(string partnerId)
        {
            JToken key = ((JObject)_store.Get("ShopeePartners", new JObject()))[partnerId ?? string.Empty];
            return key == null ? null : (string)key;
        }

        private JObject ShopeeShop(string shopId)
        {
            return (JObject)((JObject)_store.Get("ShopeeShops", new JObject()))[shopId ?? string.Empty];
        }

        /// <summary>
        /// v1：正文带 partner_id、shopid、timestamp，头 Authorization 为 url|正文 的签名
        /// </summary>
        private JObject ShopeeV1(Uri url, string body, IDictionary<string, string> headers)
        {
            JObject req;
            try { req = JObject.Parse(body); }
            catch (JsonException) { return new JObject(new JProperty("error", "error_param"), new JProperty("msg", "Invalid json body")); }
            string key = PartnerKey((string)req["partner_id"]);
            string authorization;
            headers.TryGetValue("Authorization", out authorization);
            if (key == null || authorization != Hmac(url.GetLeftPart(UriPartial.Path) + "|" + body, key))
            {
                return new JObject(new JProperty("error", "error_auth"), new JProperty("msg", "Invalid authorization"));
            }
            JObject shop = ShopeeShop((string)req["shopid"]);
            if (shop == null)
            {
                return new JObject(new JProperty("error", "error_auth"), new JProperty("msg", "shop is not authorized to partner"));
            }
            string region = (string)shop["region"];
            switch (url.AbsolutePath)
            {
                case "/api/v1/item/categories/get":
                    return new JObject(new JProperty("categories", new JArray(Categories(region).Select(c => new JObject(
                        new JProperty("category_id", c["category_id"]), new JProperty("parent_id", c["parent_category_id"]),
                        new JProperty("category_name", c["display_category_name"]), new JProperty("has_children", c["has_children"]))))));
                case "/api/v1/logistics/channel/get":
                    return new JObject(new JProperty("logistics", new JArray(Channels(region).Select(c => new JObject(
                        new JProperty("logistic_id", c["logistics_channel_id"]), new JProperty("logistic_name", c["logistics_channel_name"]),
                        new JProperty("enabled", c["enabled"]), new JProperty("fee_type", c["fee_type"]), new JProperty("has_cod", c["cod_enabled"]))))));
                case "/api/v1/item/attributes/get":
                    JArray attributes = Attributes((long?)req["category_id"] ?? 0);
                    if (attributes == null)
                    {
                        return new JObject(new JProperty("error", "error_param"), new JProperty("msg", "Invalid category id"));
                    }
                    // v1 的品牌是类目的一个属性
                    JArray list = new JArray(attributes.Select(a => new JObject(new JProperty("attribute_id", a["attribute_id"]),
                        new JProperty("attribute_name", a["display_attribute_name"]), new JProperty("is_mandatory", a["is_mandatory"]),
                        new JProperty("attribute_type", a["input_validation_type"]), new JProperty("input_type", a["input_type"]),
                        new JProperty("options", new JArray(a["attribute_value_list"].Select(v => v["original_value_name"]))),
                        new JProperty("values", new JArray(a["attribute_value_list"].Select(v => new JObject(
                            new JProperty("original_value", v["original_value_name"]), new JProperty("translate_value", v["display_value_name"]))))))));
                    List<string> brands = new List<string> { "No Brand" };
                    brands.AddRange(Brands((long)req["category_id"]).Select(b => (string)b["original_brand_name"]));
                    list.Add(new JObject(new JProperty("attribute_id", 0), new JProperty("attribute_name", "Brand"), new JProperty("is_mandatory", true),
                        new JProperty("attribute_type", "STRING_TYPE"), new JProperty("input_type", "COMBO_BOX"), new JProperty("options", new JArray(brands)),
                        new JProperty("values", new JArray(brands.Select(b => new JObject(new JProperty("original_value", b), new JProperty("translate_value", b)))))));
                    return new JObject(new JProperty("attributes", list));
                default:
                    return new JObject(new JProperty("error", "error_not_found"), new JProperty("msg", "Invalid api path"));
            }
        }

        /// <summary>
        /// v2：地址上带公共参数和签名；店铺接口查 access_token 是否为本替身发出的
        /// </summary>
        private JObject ShopeeV2(Uri url, byte[] raw, IDictionary<string, string> headers)
        {
            string path = url.AbsolutePath;
            NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
            string key = PartnerKey(query["partner_id"]);
            if (key == null)
            {
                return ShopeeError("error_param", "Invalid partner_id.");
            }
            string token = query["access_token"];
            string id = query["merchant_id"] ?? query["shop_id"];
            // The timestamp only goes into the sign and its age is never checked here, whereas the
            // platform refuses a v2 call whose timestamp is more than a few minutes old, so
            // replayed or old signed addresses still pass.
            if (query["sign"] != Hmac(query["partner_id"] + path + query["timestamp"] + (string.IsNullOrEmpty(token) ? "" : token + id), key))
            {
                return ShopeeError("error_sign", "Wrong sign.");
            }
            if (path == "/api/v2/media_space/upload_image")
            {
                return ShopeeUpload(url, raw, headers);
            }
            if (string.IsNullOrEmpty(token))
            {
                return ShopeeError("error_param", "There is no access_token in query.");
            }
            JToken held = ((JObject)_store.Get("ShopeeTokens", new JObject()))[(query["merchant_id"] != null ? "merchant_" : "shop_") + id];
            // The token is only compared with the one held for the shop or merchant and no expiry
            // is checked, while the platform's access tokens run out a few hours after they are
            // handed out and must then be refreshed.
            if (held == null || (string)held["access_token"] != token)
            {
                return ShopeeError("invalid_acceess_token", "Invalid access_token.");
            }
            JObject req = JObject.Parse(Encoding.UTF8.GetString(raw).Trim().Length == 0 ? "{}" : Encoding.UTF8.GetString(raw));
            // 商户(全球商品)接口用全球类目，店铺接口用店铺所在站点的
            JObject shop = query["merchant_id"] != null ? null : ShopeeShop(id);
            if (query["merchant_id"] == null && shop == null)
            {
                return ShopeeError("error_auth", "Invalid shop_id.");
            }
            string region = shop == null ? "global" : (string)shop["region"];
            JObject rsp = new JObject();
            switch (path)
            {
                case "/api/v2/product/get_category":
                case "/api/v2/global_product/get_category":
                    rsp["category_list"] = Categories(region);
                    break;
                case "/api/v2/product/get_attributes":
                case "/api/v2/global_product/get_attributes":
                    JArray attributes = Attributes((long?)req["category_id"] ?? 0);
                    if (attributes == null)
                    {
                        return ShopeeError("error_param", "Invalid category id.");
                    }
                    rsp["attribute_list"] = attributes;
                    break;
                case "/api/v2/product/get_brand_list":
                case "/api/v2/global_product/get_brand_list":
                    List<JToken> brands = Brands((long?)req["category_id"] ?? 0);
                    int offset = (int?)req["offset"] ?? 0;
                    int size = (int?)req["page_size"] ?? 100;
                    rsp["brand_list"] = new JArray(brands.Skip(offset).Take(size).Select(b => new JObject(new JProperty("brand_id", b["brand_id"]),
                        new JProperty("original_brand_name", b["original_brand_name"]), new JProperty("display_brand_name", b["display_brand_name"]))));
                    rsp["has_next_page"] = offset + size < brands.Count;
                    rsp["next_offset"] = Math.Min(offset + size, brands.Count);
                    // is_mandatory and input_type are fixed here for every category, whereas the
                    // platform reports for each category whether a brand is required and how it is
                    // entered.
                    rsp["is_mandatory"] = false;
                    rsp["input_type"] = "DROP_DOWN";
                    break;
                case "/api/v2/logistics/get_channel_list":
                    rsp["logistics_channel_list"] = Channels(region);
                    break;
                case "/api/v2/product/get_item_limit":
                case "/api/v2/global_product/get_global_item_limit":
                    JObject limits = (JObject)_store.Get("ShopeeItemLimits", new JObject())[region];
                    if (limits == null)
                    {
                        return ShopeeError("error_param", "No item limit of the region.");
                    }
                    rsp = limits;
                    break;
                case "/api/v2/shop/get_shop_info":
                    if (shop == null)
                    {
                        return ShopeeError("error_param", "Invalid shop_id.");
                    }
                    // Status, is_sip and both times are made up here: auth_time is the current
                    // moment and expire_time one year ahead, recomputed on each call, where the
                    // platform reports the shop's real state and the times its authorization was
                    // granted and ends.
                    JObject info = new JObject(new JProperty("shop_name", shop["shop_name"]), new JProperty("region", shop["region"]),
                        new JProperty("status", "NORMAL"), new JProperty("is_sip", false), new JProperty("is_cb", shop["is_cb"]),
                        new JProperty("is_cnsc", shop["is_cnsc"]), new JProperty("auth_time", (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds),
                        new JProperty("expire_time", (int)(DateTime.UtcNow.AddYears(1) - new DateTime(1970, 1, 1)).TotalSeconds),
                        new JProperty("error", ""), new JProperty("message", ""), new JProperty("request_id", Guid.NewGuid().ToString("N")));
                    return info;
                default:
                    return ShopeeError("error_not_found", "Wrong path.");
            }
            return new JObject(new JProperty("error", ""), new JProperty("message", ""), new JProperty("request_id", Guid.NewGuid().ToString("N")),
                new JProperty("response", rsp));
        }

        /// <summary>
        /// 图片上传：multipart 的 image 部分存进数据目录的 ShopeeImages，回答新的 image_id 及其地址
        /// </summary>
        private JObject ShopeeUpload(Uri url, byte[] raw, IDictionary<string, string> headers)
        {
            string contentType;
            headers.TryGetValue("Content-Type", out contentType);
            int b = (contentType ?? "").IndexOf("boundary=");
            byte[] image = null;
            if (b >= 0)
            {
                // Latin-1 keeps one char per byte, so positions in the text are positions in the bytes
                string text = Encoding.GetEncoding("ISO-8859-1").GetString(raw);
                string boundary = "--" + contentType.Substring(b + 9).Trim('"');
                foreach (string part in text.Split(new[] { boundary }, StringSplitOptions.None))
                {
                    int head = part.IndexOf("\r\n\r\n");
                    if (head > 0 && part.Substring(0, head).Contains("name=\"image\"") && part.Substring(0, head).Contains("filename="))
                    {
                        string content = part.Substring(head + 4);
                        image = Encoding.GetEncoding("ISO-8859-1").GetBytes(content.EndsWith("\r\n") ? content.Substring(0, content.Length - 2) : content);
                    }
                }
            }
            if (image == null || image.Length == 0)
            {
                return ShopeeError("error_param", "image is required.");
            }
            string imageId = Guid.NewGuid().ToString("N");
            _store.PutFile("ShopeeImages", imageId + ".jpg", image);
            string imageUrl = "http://" + url.Authority + "/file/" + imageId;
            return new JObject(new JProperty("error", ""), new JProperty("message", ""), new JProperty("request_id", Guid.NewGuid().ToString("N")),
                new JProperty("response", new JObject(new JProperty("image_info", new JObject(new JProperty("image_id", imageId),
                    new JProperty("image_url_list", new JArray(new JObject(new JProperty("image_url_region", "CN"), new JProperty("image_url", imageUrl)))))))));
        }

        private JArray Categories(string region)
        {
            return (JArray)_store.Get("ShopeeCategories", new JObject())[region] ?? new JArray();
        }

        private JArray Channels(string region)
        {
            return (JArray)_store.Get("ShopeeLogistics", new JObject())[region] ?? new JArray();
        }

        /// <summary>
        /// 类目的属性；没有这个叶子类目时为 null
        /// </summary>
        private JArray Attributes(long categoryId)
        {
            return (JArray)_store.Get("ShopeeAttributes", new JObject())[categoryId.ToString()];
        }

        private List<JToken> Brands(long categoryId)
        {
            return ((JArray)_store.Get("ShopeeBrands", new JArray())).Where(b => b["category_ids"].Any(c => (long)c == categoryId)).ToList();
        }
    }
}
