/*
 * Defines the request and response shapes used with a backend API (sign and token checks, paging,
 * module tips, module usage records, hot-search queries) and three static translators that call
 * the BeJson, Baidu and Bing web endpoints. Each translator builds an HTTP request, reads the
 * translated text from the JSON or the raw body, and returns an empty string when it gets nothing
 * usable. BeJson and Bing each keep a static IsProhibit timestamp; after a failed response it is
 * moved into the future, and calls return empty at once until it passes. Baidu makes up to two
 * attempts. Errors inside the request blocks are caught and written with Log.WriteLog.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using Newtonsoft.Json;
using PDDZHULISDK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Linq.Expressions;
using System.Web;
using System.Management;
using System.Security.Policy;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// Generic reply envelope: data and length are untyped objects, so callers must cast or
    /// re-parse them, while code and msg carry the status.
    /// </summary>
    public class APIObject
    {
        public object data { set; get; }
        public string msg { set; get; }
        public int code { set; get; }
        public object length { set; get; }
    }

    public class BaseVerifyParms
    {
        private string _BaseSign;
        private string _BaseToken;
        /// <summary>
        /// Both getters turn an unset (null) value into "", so code that concatenates or serializes
        /// the sign and token never meets null.
        /// </summary>
        public string BaseSign { set { _BaseSign = value; } get { return _BaseSign == null ? "" : _BaseSign; } }
        public string BaseToken { set { _BaseToken = value; } get { return _BaseToken == null ? "" : _BaseToken; } }
        public int BaseId { set; get; }
    }
    /// <summary>
    /// 列表参数基类
    /// </summary>
    public class BaseListParms : BaseVerifyParms
    {
        /// <summary>
        /// With no paging values set, a list request carries start 0 and limit 1000.
        /// </summary>
        private int _limit = 1000;
        public int start { set; get; }
        public int limit { set { _limit = value; } get { return _limit; } }
    }

    /// <summary>
    /// 订阅者提示
    /// </summary>
    public class Root_Sp_moduleTip
    {
        /// <summary>
        /// Same envelope as APIObject but with a typed data payload, and length as an int instead
        /// of an object.
        /// </summary>
        [JsonProperty("data")]
        public Parms_Sp_moduleTip data { set; get; }
      
        public int length { set; get; }
        public string msg { set; get; }
        public int code { set; get; }
    }
  
    public class Parms_Sp_moduleTip : BaseVerifyParms
    {
        public int id { set; get; }
        public string name { set; get; }
        public string nameShort { set; get; }
        public string version { set; get; }
        public string content { set; get; }
    public DateTime modifyTime { set; get; }
    }

    /// <summary>
    /// 模块学习访问
    /// </summary>
    public class Parms_Sp_moduleAction : BaseVerifyParms
    {
        public int id { set; get; }
        public int count { set; get; }
        public string module { set; get; }
        public string action { set; get; }
        public string mac { set; get; }
        public string userName { set; get; }
        public string date { set; get; }
        /// <summary>
        /// Stays "1.00.01" unless a caller assigns versions before sending.
        /// </summary>
        private string _versions = "1.00.01";
        public string versions { set { _versions = value; } get { return _versions; } }
    }

    public class HotSearchParms:BaseListParms
    {
        public int type { get; set; }
        public string word { get; set; }
        public string catName { get; set; }
        public string catName1 { get; set; }
        public string catName2 { get; set; }
        public string catName3 { get; set; }
        public string mac { get; set; }
    }


}

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 通过BeJson 进行转换
    /// </summary>
    public class BeJsonTransAPI
    {
        /// <summary>
        /// Starts at DateTime.MinValue, so the first call always proceeds; a failed response moves
        /// it 30 minutes ahead.
        /// </summary>
        private static DateTime IsProhibit;
        public static string translate(string text, string from, string to)
        {
            // While the cooldown runs, no request is made and the caller gets "".
            if (IsProhibit > DateTime.Now)
            {
                return "";
            }

            string result = "";
            // Any Chinese variant such as "zh-TW" collapses to "zh".
            if (from.StartsWith("zh"))
            {
                from = "zh";
            }
            // Only an English target is handled; any other target returns "" without a request.
            if (to != "en")
            {
                return "";
            }

            string data = "";
            try
            {
                List<FormItemModel> p = new List<FormItemModel>();
                p.Add(new FormItemModel() { Key = "word", Value = text });
                data = APIRequest.PostForm("https://api.bejson.com/Bejson/Api/Zh2en/toEnglish", p, null, "", System.Text.Encoding.UTF8, 3000);
                BeJsonTranslateResult jsonObject = JsonClassDic.JsonStringToEntity (data, typeof(BeJsonTranslateResult)) as BeJsonTranslateResult;
                // Success needs a parsed object, code 200 and a data object; anything else starts
                // the 30-minute cooldown and logs the raw body. An exception is only logged and
                // does not set the cooldown, so the next call tries again at once.
                if (jsonObject != null && jsonObject.code == 200 && jsonObject.data != null)
                {
                    result = jsonObject.data.target_text;
                }
                else
                {
                    IsProhibit = DateTime.Now.AddMinutes(30);
                    Log.WriteLog("BeJson 翻译失败");
                    Log.WriteLog(data);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("BeJson 翻译出错");
                Log.WriteLog(ex);
            }


            return result;
        }


    }

    public class BeJsonTranslateOption
    {
        public string source_text { set; get; }
        public string target_text { set; get; }
    }

    public class BeJsonTranslateResult
    {
        public int code { set; get; }
        public string msg { set; get; }
        public BeJsonTranslateOption data { set; get; }
    }
}

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 百度翻译API
    /// </summary>
    public class BaiduTransAPI
    {
        /// <summary>
        /// Set from specific error codes in the response (10 minutes or one day ahead).
        /// </summary>
        private static DateTime IsProhibit;

        /// <summary>
        /// 同语种 或者 不同语种 翻译
        /// </summary>
        public static string translate(string q, string from, string to, string tempId = "", string tempKey = "")
        {  
            string result = "";
            // Chinese on either side is sent as "cht", so "zh-CN" and "zh-TW" both become "cht".
            if (from.StartsWith ( "zh"))
            {
                from = "cht";
            }
            if (to.StartsWith("zh"))
            {
                to = "cht";
            }
            // Credentials are chosen in rising priority: the built-in pair, then the user config
            // pair if both parts are non-empty, then tempId/tempKey if both are non-empty. A
            // config with an id but an empty secret falls back to the built-in pair.
            String configId = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("PddCatch", "Translate", "BaiDuId","");
            String configKey = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("PddCatch", "Translate", "BaiDuSecret", "");
            #region ID
            String appId = "YOUR_BAIDU_APP_ID";
            String key = "YOUR_BAIDU_SECRET_KEY";
            if (!String.IsNullOrEmpty(configId) && !String.IsNullOrEmpty(configKey))
            {
                appId = configId;
                key = configKey;
            }
            if (tempId != "" && tempKey != "")
            {
                appId = tempId;
                key = tempKey;
            }

            #endregion
            // At most two attempts; the loop breaks on the first reply that has translated
            // segments.
            for (int i = 0; i < 2; i++)
            {
                Random random = new Random();
                // Salt is a random number from 0 to 99999. The sign is the MD5 hex of appId, raw
                // q, salt and key joined in that order; with appId "a", q "hi", salt "42" and key
                // "k", the hashed string is "ahi42k". Only q is URL-encoded in the query itself.
                string salt = random.Next(100000).ToString();
                string sign = EncryptString(appId + q + salt + key);
                string url = "http://api.fanyi.baidu.com/api/trans/vip/translate?";
                url += "q=" + HttpUtility.UrlEncode(q);
                url += "&from=" + from;
                url += "&to=" + to;
                url += "&appid=" + appId;
                url += "&salt=" + salt;
                url += "&sign=" + sign;
                try
                {
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    request.Method = "GET";
                    request.ContentType = "text/html;charset=UTF-8";
                    request.UserAgent = null;
                    request.Timeout = 6000;



                    HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                    Stream myResponseStream = response.GetResponseStream();
                    StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
                    string retString = myStreamReader.ReadToEnd();
                    myStreamReader.Close();
                    myResponseStream.Close();

                    BaiduTranslateResult jsonObject = PDDZHULISDK.JsonClassDic.JsonStringToEntity(retString, typeof(BaiduTranslateResult)) as BaiduTranslateResult;


                    // Segments are joined with no separator. The result only grows on this success
                    // path, which breaks right away, so a second attempt never duplicates text.
                    if (jsonObject != null && jsonObject.trans_result != null && jsonObject.trans_result.Length > 0)
                    {
                        foreach (BaiduTranslateOption option in jsonObject.trans_result)
                        {
                            result += option.dst;
                        }

                        break;
                    }
                    // The parsed reply's error_code picks how far ahead IsProhibit moves; code
                    // 58001 also logs the mapped language pair for diagnosis.
                    if (jsonObject.error_code == 54003)
                    {
                        IsProhibit = DateTime.Now.AddMinutes(10);
                    }
                    if (jsonObject.error_code == 58002)
                    {
                        IsProhibit = DateTime.Now.AddDays(1);
                    }
                    if (jsonObject.error_code == 58001)
                    {
                        Log.WriteLog("from " + from);
                        Log.WriteLog("to " + to);
                    }
                    Log.WriteLog(retString);

                    // On a failed reply, pending window messages are pumped and the thread waits
                    // 1.1 seconds before the next attempt, so the UI stays responsive during the
                    // pause. After a second failure the same wait happens before "" is returned.
                    Application.DoEvents();
                    Thread.Sleep(1100);
                    
                }
                catch (Exception ex)
                {
                    // An exception skips the wait, and the loop goes straight to the next attempt.
                    Log.WriteLog(ex);
                }
            }

            return result;
        }
        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex characters, two per byte ("x2"),
        /// as the request signature needs.
        /// </summary>
        public static string EncryptString(string str)
        {
            MD5 md5 = MD5.Create();
            // 将字符串转换成字节数组
            byte[] byteOld = Encoding.UTF8.GetBytes(str);
            // 调用加密方法
            byte[] byteNew = md5.ComputeHash(byteOld);
            // 将加密结果转换为字符串
            StringBuilder sb = new StringBuilder();
            foreach (byte b in byteNew)
            {
                // 将字节转换成16进制表示的字符串，
                sb.Append(b.ToString("x2"));
            }
            // 返回加密的字符串
            return sb.ToString();
        }

    }

    /// <summary>
    /// Fields that the reply leaves out stay at their defaults, so error_code reads 0 and
    /// trans_result reads null on a reply without them.
    /// </summary>
    public class BaiduTranslateResult
    {
        public string from { set; get; }
        public string to { set; get; }
        public int error_code { set; get; }
        public BaiduTranslateOption[] trans_result { set; get; }

    }
    public class BaiduTranslateOption
    {
        public string src { set; get; }
        public string dst { set; get; }
    }
}

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// Bing翻译api - 需要自己加个中转站
    /// </summary>
    public class BingTranslate
    {
        /// <summary>
        /// Argument order is (fromLang, toLang, content), not text first as in the other two
        /// translators.
        /// </summary>
        public static string translate(string fromLang, string toLang, string content)
        { 
            if (IsProhibit > DateTime.Now)
            {
                return "";
            }
            // lockObj lets only one Bing request run at a time across threads. The cooldown check
            // sits outside the lock, so a thread already waiting will still go ahead after another
            // thread sets IsProhibit.
            lock (lockObj)
            {
                try
                {
                    if (fromLang.StartsWith("zh"))
                    {
                        // Chinese on either side is sent as "zh-Hant".
                        fromLang = "zh-Hant";
                    }
                    if (toLang.StartsWith("zh"))
                    {
                        toLang = "zh-Hant";
                    }
                    // Lazily captures the first value between "text":" and the next ", — for a
                    // body like [{"translations":[{"text":"Hello","to":"en"}]}] the match is
                    // "Hello". Singleline lets the capture span line breaks.
                    Regex reg = new Regex(@"(?<=""text"":"").*?(?="",)", RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

                    var urlEncodeContent = System.Web.HttpUtility.UrlEncode(content);
                    //直接发送POST请求
                    var html = PostWebRequest("https://cn.bing.com/ttranslatev3", string.Format("&fromLang={0}&text={1}&to={2}", fromLang, urlEncodeContent, toLang));
                    // PostWebRequest returns the exception message on failure, so a network error
                    // also misses this match and leads to the fallback below.
                    Match m = reg.Match(html);
                    if (m.Success)
                    {
                        html = m.Value;
                        return html;
                    }
                    else
                    {

                        // The 429 and 400 checks only choose a log line; the fallback runs
                        // whatever the status was.
                        if (html.Contains("StatusCode\":429"))
                        {
                            Log.WriteLog("Bing 原生 翻译失败");
                        }
                        if (html.Contains("StatusCode\":400"))
                        {

                            Log.WriteLog("Bing 原生 参数错误");
                        }
                        Log.WriteLog(html);
                        // Fallback: the same Bing call is described as form fields (target url,
                        // method, body, headers) and posted to a relay request service. Its body
                        // fixes zh-Hant to en whatever languages the caller passed.
                        List<FormItemModel> p = new List<FormItemModel>();
                        p.Add(new FormItemModel() { Key = "url", Value = "https://cn.bing.com/ttranslatev3" });
                        p.Add(new FormItemModel() { Key = "method", Value = "POST" });
                        p.Add(new FormItemModel() { Key = "body", Value = string.Format("&fromLang=zh-Hant&to=en&text={0}", urlEncodeContent) });
                        p.Add(new FormItemModel() { Key = "header[Content-Type]", Value = "application/x-www-form-urlencoded" });
                        p.Add(new FormItemModel() { Key = "header[text]", Value = urlEncodeContent});
                        p.Add(new FormItemModel() { Key = "header[fromLang]", Value = "zh-Hant" });
                        p.Add(new FormItemModel() { Key = "header[to]", Value = "en" });
                        html = APIRequest.PostForm("https://getman.cn/api/request", p, null, "", System.Text.Encoding.UTF8, 3000);
                        m = reg.Match(html);
                        if (m.Success)
                        {
                            html = m.Value;
                            return html;
                        }
                        else
                        {
                            if (html.Contains("StatusCode\":429"))
                            {
                                Log.WriteLog("Bing 封装 翻译失败");
                            }
                            if (html.Contains("StatusCode\":400"))
                            {

                                Log.WriteLog("Bing 封装 参数错误");
                            }
                            Log.WriteLog(html);
                            // The 30-minute cooldown starts only when both the direct call and the
                            // relay fail to match; an exception is only logged and starts no
                            // cooldown.
                            IsProhibit = DateTime.Now.AddMinutes(30);
                        }
       
                    }
                    
                    
                }
                catch (Exception ex)
                {
                    Log.WriteLog("Bing 翻译出错");
                    Log.WriteLog(ex);
                }
            }
            return "";
        }

        /// <summary>
        /// 发送  post 请求
        /// </summary>
        /// <param name="postUrl"></param>
        /// <param name="paramData"></param>
        /// <returns></returns>
        private static string PostWebRequest(string postUrl, string paramData)
        {
            // Never throws. It returns the response body, or the exception message on any failure,
            // so callers cannot tell an error from a reply by the return type alone.
            string ret = string.Empty;
            try
            {
                // Encoding.Default uses the system code page; the parameter text it gets here
                // carries content already URL-encoded by the caller.
                byte[] byteArray = Encoding.Default.GetBytes(paramData); //转化
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(new Uri(postUrl));
                webReq.Method = "POST";
                webReq.ContentType = "application/x-www-form-urlencoded";
            
                webReq.ContentLength = byteArray.Length;
                Stream newStream = webReq.GetRequestStream();
                newStream.Write(byteArray, 0, byteArray.Length);//写入参数
                newStream.Close();
                HttpWebResponse response = (HttpWebResponse)webReq.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                ret = sr.ReadToEnd();
                sr.Close();
                response.Close();
                newStream.Close();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return ret;
        }




        public static Dictionary<string, string> CacheTranslate = new Dictionary<string, string>();

        private static int TypeProhibit = 0;
        private static object lockObj = new object();
        /// <summary>
        /// Starts at DateTime.MinValue, so Bing calls run until a double failure moves it ahead.
        /// </summary>
        private static DateTime IsProhibit;


    }
}
