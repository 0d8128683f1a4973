/*
 * Sends an image address, with login cookie text read from a file under the application directory,
 * to a picture translation endpoint and returns the translated image address. The batch overload
 * calls the single-image overload once per key, one request after another, and keeps only
 * non-empty answers. Every failure, from a missing cookie file to an unreadable reply, comes back
 * as an empty string rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 图片翻译：带登录 cookie（TOOL\XPSPGGMK\pictureTranslationCookies.txt）把图片地址交给图片翻译接口，
    /// 返回翻译后的图片地址；取不到时返回空（调用方据此刷新 cookie 再试）
    /// </summary>
    public class PictureTranslation
    {
        private static string ApiUrl
        {
            get
            {
                // Read from the settings on every access; an empty or missing setting falls back
                // to the built-in address.
                string url = AppConfig.GetConfig("Tool", "Translate", "PictureUrl");
                return string.IsNullOrEmpty(url) ? "https://www.alifanyi.com/api/picture/translate" : url;
            }
        }

        /// <summary>
        /// 批量：键为原图地址，值为翻译后的地址；翻译失败的图不在结果里
        /// </summary>
        public Dictionary<string, string> GetPDDEntity(Dictionary<string, string> dicImages, string targetLanguage)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            // Only the keys are read; the incoming values play no part in the result.
            foreach (string url in dicImages.Keys)
            {
                string translated = GetPDDEntity(url, targetLanguage);
                if (!string.IsNullOrEmpty(translated))
                {
                    result[url] = translated;
                }
            }
            return result;
        }

        public string GetPDDEntity(string imageUrl, string targetLanguage)
        {
            string cookiesPath = AppConfig.CurrentDomainDirectory + "TOOL\\XPSPGGMK\\pictureTranslationCookies.txt";
            // The file is read on each call, so a cookie file rewritten between calls takes effect
            // at once; with no file or an empty one no request is sent.
            string cookies = File.Exists(cookiesPath) ? File.ReadAllText(cookiesPath) : "";
            if (cookies == "")
            {
                return "";
            }
            try
            {
                // The XSRF token taken from the cookie text is sent again as the _csrf query
                // value.
                string token = PDDZhuliUtil.getRankingFormat(cookies, "XSRF-TOKEN");
                Dictionary<string, string> parms = new Dictionary<string, string>();
                parms["imageUrl"] = HttpUtility.UrlEncode(imageUrl);
                parms["sourceLanguage"] = "zh";
                parms["targetLanguage"] = targetLanguage;
                string content = APIRequest.CreatePostHttpResponse(ApiUrl + "?_csrf=" + token, parms, cookies, 0);
                // A reply that is not JSON throws from JObject.Parse and lands in the catch below,
                // which logs it and returns empty.
                return DataConvert.ToString(JObject.Parse(content).SelectToken("data.url"));
            }
            catch (Exception ex)
            {
                Log.WriteLog("图片翻译失败" + imageUrl, ex);
                return "";
            }
        }
    }
}
