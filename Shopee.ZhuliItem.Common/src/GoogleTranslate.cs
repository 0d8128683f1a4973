using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 谷歌翻译和标题文字处理（长度、截取、中文检测）
    /// </summary>
    public class GoogleTranslate
    {
        /// <summary>
        /// 翻译接口地址，可在设置文件 Tool/Translate/GoogleUrl 改写
        /// </summary>
        private static string TranslateUrl
        {
            get
            {
                // Read on every call, so a changed setting applies to the next request.
                string url = AppConfig.GetConfig("Tool", "Translate", "GoogleUrl");
                return string.IsNullOrEmpty(url) ? "https://translate.googleapis.com/translate_a/single" : url;
            }
        }

        /// <summary>
        /// 翻译一段文字；失败时返回原文
        /// </summary>
        public string translateString(string text, string from, string to)
        {
            // A matching language pair skips the request.
            if (string.IsNullOrEmpty(text) || from == to)
            {
                return text;
            }
            try
            {
                string url = TranslateUrl + "?client=gtx&dt=t&sl=" + from + "&tl=" + to + "&q=" + HttpUtility.UrlEncode(text);
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                JArray result = JArray.Parse(client.DownloadString(url));
                StringBuilder sb = new StringBuilder();
                // result[0] lists the translated segments. Each segment's first element is its
                // text, and the segments are joined in order.
                foreach (JToken part in (JArray)result[0])
                {
                    sb.Append(DataConvert.ToString(part[0]));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any failure returns the input unchanged, so callers cannot tell a failed
                // translation from an untranslated one.
                Log.WriteLog("翻译失败", ex);
                return text;
            }
        }

        public static bool HasChineseWord(string text)
        {
            // Only U+4E00 to U+9FA5 count; full-width punctuation such as "，" does not.
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, "[\u4e00-\u9fa5]");
        }

        public static string DeleteChineseWord(string text)
        {
            return string.IsNullOrEmpty(text) ? text : Regex.Replace(text, "[\u4e00-\u9fa5]", "");
        }

        /// <summary>
        /// 显示长度：中文（双字节）字符算 2
        /// </summary>
        public static int StrLength(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            int length = 0;
            foreach (char c in text)
            {
                // Any char above 255 counts 2, not only Chinese: "ab中" is 4.
                length += c > 255 ? 2 : 1;
            }
            return length;
        }

        /// <summary>
        /// 右侧补空格到指定显示长度
        /// </summary>
        public static string StrCompletionSpace(string text, int length)
        {
            text = text ?? "";
            int len = StrLength(text);
            // Longer text is returned whole, never cut.
            return len >= length ? text : text + new string(' ', length - len);
        }

        /// <summary>
        /// 每个单词首字母大写
        /// </summary>
        public static string getUpperFirst(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            // Only ASCII a-z after a word boundary changes. "it's ok" becomes "It'S Ok" because
            // the apostrophe starts a new boundary.
            return Regex.Replace(text, @"\b[a-z]", m => m.Value.ToUpper());
        }

        /// <summary>
        /// 按站点的标题长度限制截取（台湾站 60，其它站 120）
        /// </summary>
        public static string getGoodsNameLimit(string name, string siteNo)
        {
            // Keeps the start of the name and cuts at a word boundary.
            return getGoodsNameLimit(name, siteNo == "TW" ? 60 : 120, false, true);
        }

        /// <summary>
        /// 截取到 maxLength 个字符；fromEnd 时保留末尾；byWord 时不截断单词
        /// </summary>
        public static string getGoodsNameLimit(string name, int maxLength, bool fromEnd, bool byWord)
        {
            if (string.IsNullOrEmpty(name) || name.Length <= maxLength)
            {
                return name;
            }
            string cut = fromEnd ? name.Substring(name.Length - maxLength) : name.Substring(0, maxLength);
            if (byWord)
            {
                // Example: "red cotton shirt" with maxLength 8 gives "red cott". The next char 'o'
                // is a letter, so the cut drops back to the last space and gives "red". A space at
                // index 0 does not count, and a cut with no space keeps the partial word.
                if (!fromEnd && char.IsLetterOrDigit(name[maxLength]) && cut.LastIndexOf(' ') > 0)
                {
                    cut = cut.Substring(0, cut.LastIndexOf(' '));
                }
                else if (fromEnd && char.IsLetterOrDigit(name[name.Length - maxLength - 1]) && cut.IndexOf(' ') >= 0)
                {
                    // From the end with maxLength 8 the cut is "on shirt". The preceding 't' is a
                    // letter, so text through the first space is dropped, giving "shirt".
                    cut = cut.Substring(cut.IndexOf(' ') + 1);
                }
            }
            // Trim can make the result shorter than maxLength.
            return cut.Trim();
        }
    }
}
