/*
 * Translates text through Youdao's web translate endpoint and parses its JSON reply. translate
 * normalises Chinese language codes, makes up to two attempts, and joins every tgt segment of the
 * reply into one string. Requests go through the getman.cn relay; the direct Youdao post runs only
 * while the static IsProhibit time lies more than 30 minutes ahead. An empty relay reply moves
 * IsProhibit 30 minutes ahead, and while that time lies in the future translate returns an empty
 * string at once. The result classes mirror the reply: a list of lists of src/tgt pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PDDZHULISDK;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    public class YoudaoTransAPI
    {
        /// <summary>
        /// Shared by all calls; its default of DateTime.MinValue means no block until an empty
        /// reply sets it.
        /// </summary>
        private static DateTime IsProhibit;

        public static string translate(string text, string from, string to)
        {
            if (IsProhibit > DateTime.Now)
            {
                return "";
            }
            string cnText = "";
            // Any code starting with zh, such as zh-TW, becomes zh-CHS, and the same applies to
            // the target code below.
            if (from.StartsWith("zh"))
            {
                from = "zh-CHS";
            }
            if (to.StartsWith("zh"))
            {
                to = "zh-CHS";
            }
            string content = "";
            // At most two passes: a parsed result breaks out early, while an empty or unparsable
            // reply or an exception falls through to the second try.
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    // These fields feed only the direct post, and their text first passes through
                    // PDDZhuliUtil.TraditionalToSimplified, whereas the relay body uses the raw
                    // text.
                    Dictionary<string, string> heads = new Dictionary<string, string>
                {
                    {"i", PDDZhuliUtil.TraditionalToSimplified(text)},
                    {"from", from},
                    {"to", to},
                    {"smartresult", "dict"},
                    {"client", "fanyideskweb"},
                    {"doctype", "json"},
                    {"action", "FY_BY_CLICKBUTTON"},
                    {"typeResult", "false"}
                };
                    if (IsProhibit > DateTime.Now.AddMinutes(30))
                    {
                        content = APIRequest.CreatePostHttpResponse("http://fanyi.youdao.com/translate?smartresult=dict&smartresult=true", heads, "", 0);
                        // A reply containing "xml version" is treated as the error page and
                        // discarded, which sends the attempt on to the relay.
                        if (content.Contains("xml version"))
                        {//傻逼有道又跳转到了错误页面
                            content = "";
                            Log.WriteLog("YouDao 原生 翻译失败");
                            Log.WriteLog(content);
                        }
                    }

                    if (string.IsNullOrEmpty(content))
                    {
                        #region
                        // The relay request is built as form fields: the target url, the method,
                        // the body, and each header[...] entry; PostForm is given 3000 as its last
                        // argument.
                        List<FormItemModel> postData1 = new List<FormItemModel>();
                        postData1.Add(new FormItemModel { Key = "url", Value = "http://fanyi.youdao.com/translate?smartresult=dict&smartresult=true" });
                        postData1.Add(new FormItemModel { Key = "method", Value = "POST" });
                        // The text is URL-encoded in the body, so characters such as
                        // "&" or "=" in the text stay within the "i" field.
                        postData1.Add(new FormItemModel { Key = "body", Value = string.Format("i={0}&from={1}&to={2}&smartresult=dict&client=fanyideskweb&doctype=json&action=FY_BY_CLICKBUTTON&typeResult=false", Uri.EscapeDataString(text), from, to) });
                        postData1.Add(new FormItemModel { Key = "header[Content-Type]", Value = "application/x-www-form-urlencoded" });
                        postData1.Add(new FormItemModel { Key = "header[i]", Value = text });
                        postData1.Add(new FormItemModel { Key = "header[from]", Value = from });
                        postData1.Add(new FormItemModel { Key = "header[to]", Value = to });
                        postData1.Add(new FormItemModel { Key = "header[smartresult]", Value = "dict" });
                        postData1.Add(new FormItemModel { Key = "header[client]", Value = "fanyideskweb" });
                        postData1.Add(new FormItemModel { Key = "header[doctype]", Value = "json" });
                        postData1.Add(new FormItemModel { Key = "header[action]", Value = "FY_BY_CLICKBUTTON" });
                        postData1.Add(new FormItemModel { Key = "header[typeResult]", Value = "false" });
                        content = APIRequest.PostForm("https://getman.cn/api/request", postData1, null, "", Encoding.UTF8, 3000);
                        #endregion
                    }
                    if (!string.IsNullOrEmpty(content))
                    {
                        var obj = (YouDaoTranslateResult)JsonClassDic.JsonStringToEntity(content, typeof(YouDaoTranslateResult));
                        // A reply such as [[{tgt:"Hello"}],[{tgt:" world"}]] contributes every tgt
                        // of every inner list, giving "Hello world".
                        if (obj != null && obj.translateResult != null && obj.translateResult[0] != null)
                        {
                            foreach (var reql in obj.translateResult)
                            {
                                foreach (var req in reql)
                                {
                                    cnText += req.tgt;
                                }
                            }
                            break;
                        }
                        else
                        {
                            Log.WriteLog("YouDao 解析失败: " + content);
                        }
                    }
                    else
                    {
                        // An empty reply blocks later calls for 30 minutes, but the current loop
                        // still makes its remaining attempt.
                        IsProhibit = DateTime.Now.AddMinutes(30);
                        Log.WriteLog("YouDao 封装 翻译失败");
                        Log.WriteLog(content);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop continues, so a throw on the first
                    // attempt still leaves the second.
                    Log.WriteLog("YouDao 翻译出错");
                    Log.WriteLog(ex);
                }
                
            }
            // Holds the joined text, or an empty string when both attempts fail or a block is
            // active.
            return cnText;
        }
    }

    /// <summary>
    /// Of this pair, only tgt is read, and it is appended to the output.
    /// </summary>
    public class TranslateResultItemItem
    {
        public string src { get; set; }
        public string tgt { get; set; }
    }
    /// <summary>
    /// Filled by JsonClassDic.JsonStringToEntity; of its members, only translateResult is read
    /// here.
    /// </summary>
    public class YouDaoTranslateResult
    {

        public string type { get; set; }

        public int errorCode { get; set; }

        public int elapsedTime { get; set; }

        public List<List<TranslateResultItemItem>> translateResult { get; set; }
    }
}
