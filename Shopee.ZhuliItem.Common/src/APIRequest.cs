/*
 * Gathers static helpers the listing tool shares. They read region, type and key from a shop
 * record and map a site code to a country name, a translation language and an image address
 * prefix. They also offer two ways of posting HTTP forms and small text settings files under the
 * tool directory. The rest cover a user-configured exchange rate, usage reporting and a discount
 * price. The class keeps no state, the site mappings upper-case their input so mixed-case codes
 * match, and settings files are read and written as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using PDDZHULISDK;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 工具的公共请求和站点字典：店铺站点、表单提交、汇率、多店铺设置
    /// </summary>
    public static class APIRequest
    {
        #region 店铺
        /// <summary>
        /// 店铺站点（TW、MY、TH...），取店铺的地区
        /// </summary>
        public static string GetShopSiteNo(Sys_shop shop)
        {
            // A null shop or an empty region gives an empty code. Otherwise spaces are trimmed and
            // letters upper-cased, so " my " becomes MY and matches the dictionary keys below.
            if (shop == null || string.IsNullOrEmpty(shop.Region))
            {
                return "";
            }
            return shop.Region.Trim().ToUpper();
        }

        /// <summary>
        /// 店铺类型：0 本地店铺，1 跨境店铺，2 全球商品（CNSC）店铺
        /// </summary>
        public static int GetShopType(Sys_shop shop)
        {
            if (shop == null)
            {
                return 0;
            }
            // The CNSC flag is tested first, so a shop flagged as both CNSC and cross-border
            // counts as type 2.
            if (shop.Is_cnsc)
            {
                return 2;
            }
            return shop.Is_cb ? 1 : 0;
        }

        /// <summary>
        /// 虾皮店铺编号（授权时存在 Appkey）
        /// </summary>
        public static string GetShopAppkey(Sys_shop shop)
        {
            // A null shop gives an empty string. Otherwise the stored Appkey is converted to text.
            return shop == null ? "" : DataConvert.ToString(shop.Appkey);
        }
        #endregion

        #region 站点字典
        public static string DictionCountry(string siteNo)
        {
            // The switch runs on the upper-cased code. An unknown code returns the argument
            // exactly as it was passed, not upper-cased.
            switch (DataConvert.ToString(siteNo).ToUpper())
            {
                case "TW": return "台湾";
                case "MY": return "马来西亚";
                case "SG": return "新加坡";
                case "PH": return "菲律宾";
                case "TH": return "泰国";
                case "VN": return "越南";
                case "ID": return "印尼";
                case "BR": return "巴西";
                case "MX": return "墨西哥";
                case "CO": return "哥伦比亚";
                case "CL": return "智利";
                case "PL": return "波兰";
                default: return siteNo;
            }
        }

        /// <summary>
        /// 站点商品文字的翻译目标语言
        /// </summary>
        public static string DictionToLanguage(string siteNo)
        {
            // Codes not listed, including MY, SG and PH, fall back to en. MX, CO and CL share es.
            switch (DataConvert.ToString(siteNo).ToUpper())
            {
                case "TW": return "zh-TW";
                case "TH": return "th";
                case "VN": return "vi";
                case "ID": return "id";
                case "BR": return "pt";
                case "MX":
                case "CO":
                case "CL": return "es";
                case "PL": return "pl";
                default: return "en";
            }
        }

        /// <summary>
        /// 站点类目名称的语言
        /// </summary>
        public static string DictionToLanguageCategory(string siteNo)
        {
            // Category names use the same mapping as item text, so changing DictionToLanguage
            // changes both.
            return DictionToLanguage(siteNo);
        }

        /// <summary>
        /// 站点图片地址前缀（图片只存 32 位图片编号时拼上）
        /// </summary>
        public static string DictionToImageUrl(string siteNo)
        {
            // Unknown or empty codes, and TW, fall to the default prefix.
            switch (DataConvert.ToString(siteNo).ToUpper())
            {
                case "MY": return "https://cf.shopee.com.my/file/";
                case "SG": return "https://cf.shopee.sg/file/";
                case "PH": return "https://cf.shopee.ph/file/";
                case "TH": return "https://cf.shopee.co.th/file/";
                case "VN": return "https://cf.shopee.vn/file/";
                case "ID": return "https://cf.shopee.co.id/file/";
                case "BR": return "https://cf.shopee.com.br/file/";
                case "MX": return "https://cf.shopee.com.mx/file/";
                case "CO": return "https://cf.shopee.com.co/file/";
                case "CL": return "https://cf.shopee.cl/file/";
                case "PL": return "https://cf.shopee.pl/file/";
                default: return "https://s-cf-tw.shopeesz.com/file/";
            }
        }
        #endregion

        #region 请求
        /// <summary>
        /// multipart/form-data 提交表单
        /// </summary>
        public static string PostForm(string url, List<FormItemModel> formItems, CookieContainer cookieContainer, string refererUrl, Encoding encoding, int timeOut)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            // Timeout is in milliseconds and applies to both GetRequestStream and GetResponse.
            request.Timeout = timeOut;
            request.KeepAlive = true;
            if (cookieContainer != null)
            {
                request.CookieContainer = cookieContainer;
            }
            if (!string.IsNullOrEmpty(refererUrl))
            {
                request.Referer = refererUrl;
            }
            // The boundary is four dashes followed by the current tick count in hex; for example,
            // ticks 255 give ----ff.
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            StringBuilder sb = new StringBuilder();
            if (formItems != null)
            {
                foreach (FormItemModel item in formItems)
                {
                    // Each field is one part: a boundary line, a Content-Disposition header naming
                    // the field, a blank line and the value, all ending in CRLF. Values are
                    // written only as text, with no file parts.
                    sb.Append("--" + boundary + "\r\n");
                    sb.Append("Content-Disposition: form-data; name=\"" + item.Key + "\"\r\n\r\n");
                    sb.Append(item.Value + "\r\n");
                }
            }
            // The closing boundary carries two trailing dashes, which ends the multipart body.
            // With no items, the body is only this line.
            sb.Append("--" + boundary + "--\r\n");
            // The same encoding serialises the body and decodes the reply. ContentLength must
            // equal the encoded byte count, not the character count.
            byte[] data = encoding.GetBytes(sb.ToString());
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            // GetResponse throws WebException on a non-success status, so such errors reach the
            // caller as exceptions rather than as returned text.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// POST 表单参数；type 1 text/html，2 json，其它 x-www-form-urlencoded
        /// </summary>
        public static string CreatePostHttpResponse(string url, IDictionary<string, string> parameters, string cookie, int type = 0)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "POST";
            // type chooses only the Content-Type header. Whatever the type, the body is always
            // key=value pairs joined by &.
            if (type == 1)
            {
                request.ContentType = "text/html";
            }
            else if (type == 2)
            {
                request.ContentType = "application/json; charset=UTF-8";
            }
            else
            {
                request.ContentType = "application/x-www-form-urlencoded";
            }
            if (!string.IsNullOrEmpty(cookie))
            {
                // The cookie string is sent as a raw Cookie header rather than through a
                // CookieContainer.
                request.Headers.Add("Cookie", cookie);
            }
            // With no parameters, nothing is written and the POST goes out with an empty body.
            if (parameters != null && parameters.Count != 0)
            {
                List<string> pairs = new List<string>();
                foreach (var key in parameters.Keys)
                {
                    // Keys and values are joined without URL encoding, in the dictionary's
                    // enumeration order, so any encoding must be applied by the caller. For
                    // example, a=1 and b=2 give a=1&b=2.
                    pairs.Add(key + "=" + parameters[key]);
                }
                byte[] data = Encoding.UTF8.GetBytes(string.Join("&", pairs.ToArray()));
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            // The reply is always decoded as UTF-8, whatever the type.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
        #endregion

        #region 设置
        /// <summary>
        /// Builds the settings path under AppConfig.CurrentDomainDirectory and creates the folder
        /// on first use, so both read and write can assume it exists. For example, MultiShop gives
        /// TOOL\XPSPGGMK\MultiShop.txt.
        /// </summary>
        private static string Category2TxtPath(string name)
        {
            string dir = AppConfig.CurrentDomainDirectory + "TOOL\\XPSPGGMK\\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir + name + ".txt";
        }

        /// <summary>
        /// 读取工具目录下的设置文本（如 MultiShop：逗号分隔的店铺编号），没有时为空
        /// </summary>
        public static string Category2Txt(string name)
        {
            string path = Category2TxtPath(name);
            // A missing file reads as empty, so a setting never written and one saved empty look
            // alike.
            return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "";
        }

        /// <summary>
        /// 写入设置文本
        /// </summary>
        public static void Category2Txt(string name, string value)
        {
            // The whole file is replaced each time, and null is written as an empty file.
            File.WriteAllText(Category2TxtPath(name), value ?? "", Encoding.UTF8);
        }

        /// <summary>
        /// 人民币兑站点币种的汇率（用户设置 PddCatch/ExchangeRate/站点），没有设置时为 1
        /// </summary>
        public static decimal GetRate(string siteNo, int type)
        {
            // Reads user config group PddCatch, key ExchangeRate, with the site code as sub-key
            // and empty as the default. Any result not above zero falls back to 1, so an unset
            // rate gives 1.
            decimal rate = DataConvert.ToDecimal(ToolServer.ConfigData.GetUserConfig("PddCatch", "ExchangeRate", DataConvert.ToString(siteNo), ""));
            return rate > 0 ? rate : 1;
        }

        /// <summary>
        /// 记录一次功能使用
        /// </summary>
        public static void QueryCount(string funName)
        {
            user.Analysis.SDK.Response.FunUseResponse response;
            // Reports one use of funName for the current user, under tool code XPSPGGMK, with
            // count 1 and the current time.
            user.Analysis.SDK.ApiClient.UploadFunUse(Renrafen.ToolBox.Common.CurrentLoginUser.UserName, "", Renrafen.ToolBox.Common.CurrentLoginUser.UserId.ToString(), "XPSPGGMK", funName, 1, "", DateTime.Now, true, out response);
        }

        /// <summary>
        /// 折扣后的售价：原价按折扣率（百分比）打折，保留两位小数
        /// </summary>
        public static string getPriceDiscountV2(Sys_shop shop, string price, decimal discountRate, bool isRound, bool isPostage, string weight)
        {
            decimal p = DataConvert.ToDecimal(price);
            // Only rates strictly between 0 and 100 apply; 0, 100 and above, and negatives leave
            // the price unchanged. Example: price 99.99 at rate 15 gives 99.99 × 85 / 100 =
            // 84.9915, which rounds to 84.99.
            if (discountRate > 0 && discountRate < 100)
            {
                p = p * (100 - discountRate) / 100;
            }
            // AwayFromZero rounds a midpoint away from zero, so 2.345 becomes 2.35 instead of the
            // banker's 2.34.
            return DataConvert.ToString(Math.Round(p, 2, MidpointRounding.AwayFromZero));
        }
        #endregion
    }
}
