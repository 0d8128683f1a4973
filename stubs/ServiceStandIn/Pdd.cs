// Stand-in for the Pinduoduo services the goods tool's 一键搬家 (CopyTBShopView) calls:
// the merchant backend (mms; PDDSDK.AppInfo.RequestUrl, setting AppConfig/Domain/PddMms), a JSON POST
// with "type" and the shop's login cookie: GetSort (categories by parent and level) and
// GetCostTemplateList (the shop's cost templates); and the open platform (PddAppInfo.RequestUrl,
// setting AppConfig/Domain/Pdd), a form POST with type and access_token:
// pdd.goods.logistics.template.get (paged). Answered from Data/PddShops.json (each shop's cookie,
// access_token and two cost templates) and Data/PddCategories.json (the category tree). A call
// without a stored shop's cookie or token gets the service's error reply (mms: 43001 会话已过期;
// open platform: error_response 10019 access_token已过期). The open platform's sign is not checked.
// Part of stubs/ServiceStandIn.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    public partial class Services
    {
        /// <summary>
        /// 拼多多的两个地址（/pdd/mms、/pdd/router）在这里回答，其它请求为 null
        /// </summary>
        public string Pdd(string method, Uri url, byte[] raw, IDictionary<string, string> headers, out int status)
        {
            status = 200;
            string path = url.AbsolutePath;
            if (method != "POST" || (path != "/pdd/mms" && path != "/pdd/router"))
            {
                return null;
            }
            JObject shops = (JObject)_store.Get("PddShops", new JObject());
            string body = Encoding.UTF8.GetString(raw);
            if (path == "/pdd/mms")
            {
                string cookie;
                headers.TryGetValue("Cookie", out cookie);
                string[] pairs = (cookie ?? string.Empty).Split(';').Select(p => p.Trim()).ToArray();
                JToken shop = shops.Properties().Select(p => p.Value).FirstOrDefault(s => pairs.Contains((string)s["cookie"]));
                if (shop == null)
                {
                    return MmsError(43001, "会话已过期");
                }
                JObject req = JObject.Parse(body);
                switch ((string)req["type"])
                {
                    case "GetSort":
                        JArray cats = (JArray)_store.Get("PddCategories", new JArray());
                        return new JObject(new JProperty("SortList", new JArray(cats.Where(c => (string)c["parent_id"] == (string)req["parentId"] && (string)c["level"] == (string)req["level"])
                            .Select(c => new JObject(new JProperty("id", c["id"]), new JProperty("cat_name", c["cat_name"])))))).ToString(Formatting.None);
                    case "GetCostTemplateList":
                        return TemplateReply(shop["templates"]);
                    default:
                        return MmsError(40001, "接口不存在:" + req["type"]);
                }
            }
            NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            JToken tokenShop = shops.Properties().Select(p => p.Value).FirstOrDefault(s => (string)s["access_token"] == form["access_token"]);
            if (string.IsNullOrEmpty(form["access_token"]) || tokenShop == null)
            {
                return PddError(10019, "access_token已过期");
            }
            if (form["type"] != "pdd.goods.logistics.template.get")
            {
                return PddError(10000, "type不存在:" + form["type"]);
            }
            int page = Math.Max(1, int.Parse("0" + form["page"])), size = Math.Max(1, int.Parse("0" + form["page_size"]));
            return TemplateReply(new JArray(tokenShop["templates"].Skip((page - 1) * size).Take(size)));
        }

        private static string TemplateReply(JToken templates)
        {
            return new JObject(new JProperty("goods_logistics_template_get_response", new JObject(new JProperty("logistics_template_list", templates)))).ToString(Formatting.None);
        }

        private static string MmsError(int code, string msg)
        {
            return new JObject(new JProperty("success", false), new JProperty("error_code", code), new JProperty("error_msg", msg)).ToString(Formatting.None);
        }

        private static string PddError(int code, string msg)
        {
            return new JObject(new JProperty("error_response", new JObject(new JProperty("error_code", code), new JProperty("error_msg", msg),
                new JProperty("sub_msg", ""), new JProperty("request_id", Guid.NewGuid().ToString("N"))))).ToString(Formatting.None);
        }
    }
}
