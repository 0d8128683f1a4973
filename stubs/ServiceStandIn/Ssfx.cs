// Stand-in for the 1688 distribution service (SSFX) that SSFXSDK.DefaultClient calls: a form POST
// to {server}/ssfx/{api name} with app_key, user_name, sequence, timestamp, the request's own
// parameters and sign = upper-case MD5(secret + sorted key/value pairs + secret). The app secret
// of each app key is configured in Data/SsfxApps.json; a wrong app key, sign or sequence gets the
// service's error reply ({"Code","Msg"}). ItemGetData answers from the 1688 offers stored in
// Data/SsfxOffers.json (unknown offer id: error reply); SaveShop and CreateItemRelation keep what
// they are sent per user, GetShopList answers with the user's kept shops.
// It also stands in for the 1688 picture server of those offers (http://cbu01.alicdn.com/img/ibank/...,
// reached through the program's proxy): a GET of a .jpg there gets an 800x800 JPEG drawn in a
// colour taken from the path.
// Part of stubs/ServiceStandIn.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
        private static readonly string[] SsfxCommon = { "app_key", "user_name", "sequence", "timestamp", "sign" };

        private static string SsfxReply(string code, string msg)
        {
            return new JObject(new JProperty("Code", code), new JProperty("Msg", msg)).ToString(Formatting.None);
        }

        /// <summary>
        /// 分销平台：验签、验序列号后按接口名回答
        /// </summary>
        private string Ssfx(string name, string body)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(body ?? string.Empty, Encoding.UTF8);
            JObject apps = (JObject)_store.Get("SsfxApps", new JObject());
            string secret = (string)apps[form["app_key"] ?? string.Empty];
            if (secret == null)
            {
                return SsfxReply("1001", "app_key无效");
            }
            if (form["sign"] != SsfxSign(form, secret))
            {
                return SsfxReply("1002", "签名错误");
            }
            JObject users = (JObject)_store.Get("Sequences", new JObject());
            string user = form["user_name"];
            if (user == null || (string)users[form["sequence"] ?? string.Empty] != user)
            {
                return SsfxReply("1003", "序列号无效");
            }
            switch (name)
            {
                case "ItemGetData":
                    JArray offers = (JArray)_store.Get("SsfxOffers", new JArray());
                    JToken offer = offers.FirstOrDefault(o => (string)o["ProductID"] == form["Itemkey"]);
                    if (offer == null)
                    {
                        return SsfxReply("1004", "商品不存在:" + form["Itemkey"]);
                    }
                    return new JObject(new JProperty("Code", "0"), new JProperty("Msg", ""), new JProperty("Data", offer)).ToString(Formatting.None);
                case "SaveShop":
                case "CreateItemRelation":
                    JObject kept = new JObject(new JProperty("UserName", user), new JProperty("Time", form["timestamp"]));
                    foreach (string key in form.AllKeys.Where(k => k != null && !SsfxCommon.Contains(k)))
                    {
                        kept[key] = form[key];
                    }
                    _store.Append("Ssfx" + name, kept);
                    return SsfxReply("0", "");
                case "GetShopList":
                    JArray shops = (JArray)_store.Get("SsfxSaveShop", new JArray());
                    return new JObject(new JProperty("Code", "0"), new JProperty("Msg", ""),
                        new JProperty("Shops", new JArray(shops.Where(s => (string)s["UserName"] == user)))).ToString(Formatting.None);
                default:
                    return SsfxReply("1000", "接口不存在:" + name);
            }
        }

        /// <summary>
        /// 1688图片：/img/ibank/ 下的 .jpg 画成 800x800 的图；/file/ 下为虾皮上传存下的图；其它请求为 null
        /// </summary>
        public byte[] Picture(string method, Uri url)
        {
            string path = url.AbsolutePath;
            if (method == "GET" && path.StartsWith("/file/"))
            {
                return _store.ReadBytes(System.IO.Path.Combine("ShopeeImages", System.IO.Path.GetFileName(path) + ".jpg"));
            }
            if (method != "GET" || !path.StartsWith("/img/ibank/", StringComparison.OrdinalIgnoreCase) || !path.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            int shade = path.Sum(c => (int)c);
            using (Bitmap bitmap = new Bitmap(800, 800))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(Color.FromArgb(shade % 200 + 40, shade * 7 % 200 + 40, shade * 13 % 200 + 40));
                g.FillEllipse(Brushes.White, 200, 200, 400, 400);
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        private static string SsfxSign(NameValueCollection form, string secret)
        {
            SortedDictionary<string, string> parms = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string key in form.AllKeys.Where(k => k != null && k != "sign"))
            {
                parms[key] = form[key];
            }
            StringBuilder text = new StringBuilder(secret);
            foreach (KeyValuePair<string, string> p in parms)
            {
                text.Append(p.Key).Append(p.Value);
            }
            text.Append(secret);
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()))).Replace("-", "");
            }
        }
    }
}
