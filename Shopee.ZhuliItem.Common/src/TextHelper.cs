/*
 * Provides static text helpers: CSV and SQL escaping, word filtering, truncation and zero padding,
 * full-width and half-width conversion, regex extraction and validation, and stepping codes that
 * contain an embedded number. AliTransAPI translates text through two remote endpoints. translate
 * first tries a cookie-authenticated JSON endpoint and calls translate2 whenever that yields
 * nothing. translate2 posts a form and stops calling out for 30 minutes after an empty response.
 * The two result classes are the JSON shapes those responses are deserialized into.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    public class TextHelper
    {
        /// <summary>
        /// CSV 列的引号处理
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public static string CSVColQuote(string col)
        {
            // Wraps the value as it is, without doubling any embedded quotes; CSVQuote does the
            // escaping.
            return "\"" + col + "\"";
        }

        /// <summary>
        /// CSV 格式化
        /// </summary>
        /// <param name="s"></param>
        /// <param name="addQuoteLR">是否自动添加引号</param>
        /// <returns></returns>
        public static string CSVQuote(string s, bool addQuoteLR)
        {
            // Quotes are doubled before any wrapping quotes are added, so the wrapping quotes
            // themselves are not doubled.
            s = s.Replace("\"", "\"\"");
            // Only CRLF pairs are removed; a lone CR or LF stays. ASCII commas become full-width
            // commas, so the field can't split a row even when left unquoted.
            s = s.Replace("\r\n", "").Replace(",", "，");
            if (addQuoteLR)
            {
                s = "\"" + s + "\"";
            }
            return s;
        }

        /// <summary>
        /// 过滤词语，以空格为分隔符
        /// </summary>
        /// <param name="filterWords">过滤的词语</param>
        /// <param name="content">原始内容</param>
        /// <returns></returns>
        public static string FilterWords(string filterWords, string content)
        {
            if (!string.IsNullOrEmpty(filterWords))
            {
                // Collapsing runs of spaces first keeps Split from producing empty entries between
                // words; leading or trailing spaces can still yield one, which the Trim check
                // skips.
                filterWords = Regex.Replace(filterWords, " +", " ");
                string[] filterWordsArr = filterWords.Split(' ');
                if (filterWordsArr.Length > 0)
                {
                    foreach (string filterWord in filterWordsArr)
                    {
                        if (filterWord.Trim().Length > 0)
                        {
                            // Words are removed one after another, so an earlier removal can join
                            // text into a new match for a later word. For example, filter "b ac"
                            // on "abc" gives "ac" and then "".
                            content = content.Replace(filterWord, "");
                        }

                    }
                }
            }
            return content;
        }

        /// <summary>
        /// 截取固定长度的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <param name="addTail">是否在末尾添加 ...</param>
        /// <returns></returns>
        public static string FixLen(string str, int len, bool addTail)
        {
            if (str == null)
            {
                str = "";
            }
            if (addTail && str.Length > len)
            {
                // Reserves three characters for the "...", so the result is exactly len long:
                // "abcdefgh" with len 6 becomes "abc...".
                len = len - 3;
            }
            if (str.Length > len)
            {
                str = str.Substring(0, len) + (addTail ? "..." : "");
            }

            return str;
        }

        /// <summary>
        /// 全数字判断
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumber(string str)
        {
            // An empty string returns true. Char.IsDigit accepts any Unicode decimal digit, not
            // just 0-9.
            foreach (char c in str)
            {
                if (!Char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Widens to long and pads with the same rule as the long overload.
        /// </summary>
        public static string MakeFixNumberString(int n, int len)
        {
            return MakeFixNumberString((long)n, len);
        }

        #region 固定长度的原始字符补充0（数字加0）

        /// <summary>
        /// 固定长度的原始字符补充0（数字加0）
        /// </summary>
        /// <param name="n"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string MakeFixNumberString(long n, int len)
        {
            string s = n.ToString();
            // Pads on the left only and never shortens: (42, 5) gives "00042", and (123456, 3)
            // stays "123456".
            while (s.Length < len)
            {
                s = "0" + s;
            }
            return s;
        }
        #endregion

        /// <summary>
        /// 使用正则表达式 解析出一个结果
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ParseOne(string pattern, string input)
        {
            // A new Regex is built on every call. Singleline lets . cross newlines, so a pattern
            // can span lines of HTML.
            Match m = (new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline)).Match(input);
            // Only group 1 is read, and .NET numbers unnamed groups before named ones. Null is
            // returned both when nothing matches and when group 1 did not take part in the match.
            if (m.Success && m.Groups[1].Success)
            {
                return m.Groups[1].Value.Trim();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 做SQL字符串的 ' 转换 ，主要用于从 TXT ，Excel 转 SQL
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string SqlQuote(string s)
        {
            // Doubling single quotes makes the text safe to place inside a quoted SQL string
            // literal.
            return s.Replace("'", "''");
        }
        #region 全角转半角
        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="input">输入字符串</param>
        /// <returns>半角字符</returns>
        public static string StringToDBC(string input)
        {
            char[] chars = input.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // The full-width (ideographic) space maps to an ordinary space.
                if (chars[i] == 12288)
                {
                    chars[i] = (char)32;
                    continue;
                }
                // Strictly between 65280 and 65375 means 65281 through 65374, the full-width forms
                // of printable ASCII.
                if (chars[i] > 65280 && chars[i] < 65375)
                {
                    // Shifts each such character down by 65248, e.g. 65313 becomes 65 ('A').
                    chars[i] = (char)(chars[i] - 65248);
                }
            }
            return new string(chars);
        }
        #endregion

        /// <summary>
        /// 半角转全角
        /// </summary>
        /// <param name="input">输入字符串</param>
        /// <returns>全角字符</returns>
        public static string StringToSBC(string input)
        {
            char[] chars = input.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Space is handled first because the general shift below would send it to 65280,
                // not to the full-width space.
                if (chars[i] == (char)32)
                {
                    chars[i] = (char)12288;
                    continue;
                }
                // Every code point below 127 other than space is shifted up by 65248, control
                // characters included; for example 'A' (65) becomes 65313.
                if (chars[i] < 127)
                    chars[i] = (char)(chars[i] + 65248);
            }
            return new string(chars);
        }

        /// <summary>
        /// 订单编号自动增量
        /// </summary>
        /// <param name="no">原编号</param>
        /// <param name="step">增加的步长，-1表示减法</param>
        /// <param name="rule">增减方式</param>
        /// <returns>返回减1后的字符串 eg:2015023-5-001</returns>
        public static string StrNoAdd(string no, long step, string rule)
        {
           
                        
            // A zero step returns the input unchanged, without parsing or re-padding it.
            if(step==0)
            {
                return no;
            }
            // A zero result from the conversion sends the value down the pattern path, which
            // handles codes with letters or separators around the digits.
            long n = DataConvert.ToLong(no);
            if (n == 0) //非纯数字
            {
                string noNew = no;
                try
                {
                    
                    // _regNo splits the code into any leading non-digits, the first run of digits,
                    // and everything after it. Only that first digit run is changed.
                    Match match = _regNo.Match(no);                  
                    if (match.Success)
                    {

                        string head = match.Groups[1].Value;
                        string num = match.Groups[2].Value;
                        string end = match.Groups[3].Value;

                        // The step is scaled by the integer value of rule. For example, "ORD0099X"
                        // with step 1 and rule "1" gives head "ORD", num "0099", end "X", and
                        // numNew 100.
                        long numNew = DataConvert.ToLong(num) + step * (DataConvert.ToInt(rule));

                        // A result below zero gives an empty string instead of a negative code.
                        if (numNew < 0) return "";
                        noNew = numNew.ToString();

                        // Pads back to the width of the original digit run, so the example above
                        // becomes "ORD0100X". A longer result such as 999+1 is never cut back.
                        if (noNew.Length > 0 && noNew.Length < num.Length)
                        { //补零
                            while (noNew.Length < num.Length)
                            {
                                noNew = "0" + noNew;
                            }
                        }
                        return head + noNew + end;
                    }
                    else
                    {
                        // A code with no digits at all can't be stepped, so it yields an empty
                        // string.
                        return "";
                    }
                }
                catch
                {
                    return "";
                }

            }
            else
            {
                string noNew = no;
                try
                {

                    // The whole input is the number here, so the same scaling applies to n
                    // directly.
                    long numNew = n + step * (DataConvert.ToInt(rule));
                    if(numNew < 0) return "";
                    noNew = numNew.ToString();

                    // Keeps leading zeros from the original: if "0099" parses as 99, one step
                    // gives "0100".
                    if (noNew.Length > 0 && noNew.Length < no.Length)
                    { //补零
                        while (noNew.Length < no.Length)
                        {
                            noNew = "0" + noNew;
                        }
                    }



                    return noNew;
                }
                catch
                {
                    return "";
                }
            }
        }
        
        /// <summary>
        /// 地区Id校验
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static bool ValidateAreaId(string areaId)
        {
            // Exactly six digits with nothing before or after.
            Regex regx = new Regex(@"^\d{6}$");
            return regx.IsMatch(areaId);
        }

        /// <summary>
        /// 手机号码校验（13、14、15、18开头的11位号码）
        /// </summary>
        /// <param name="mobileNo"></param>
        /// <returns></returns>
        public static bool ValidateMobile(string mobileNo)
        {
            // Eleven characters: a 1, then 3, 4, 5 or 8, then nine more digits.
            return Regex.IsMatch(mobileNo, @"^1[3458][0-9]{9}$");
        }

        /// <summary>
        /// Built once and shared, because this check can run many times; it accepts any 11-digit
        /// number starting with 1.
        /// </summary>
        private static Regex _regMobileSMS = new Regex(@"^1[0-9]{10}$", RegexOptions.None);
        /// <summary>
        /// 短信平台手机号码校验  1开头的11位号码
        /// </summary>
        /// <param name="mobileNo"></param>
        /// <returns></returns>
        public static bool ValidateMobileSMS(string mobileNo)
        {
            return _regMobileSMS.IsMatch(mobileNo);
        }

        /// <summary>
        /// Group 1 is the non-digit prefix, group 2 the first digit run (greedy), group 3 the rest;
        /// StrNoAdd depends on this order.
        /// </summary>
        static Regex _regNo = new Regex(@"(\D*)(\d+)(.*)", RegexOptions.IgnoreCase);
    }
    /// <summary>
    /// 使用AliTranslateApi 对品名 进行翻译
    /// </summary>
    public class AliTransAPI
    {
        /// <summary>
        /// 使用新的翻译平台进行文字翻译
        /// </summary>
        /// <param name="text">需要翻译的文字</param>
        /// <param name="from">要翻译的语言</param>
        /// <param name="to">翻译好的语言</param>
        /// <returns></returns>
        public static string translate(string text, string from, string to)
        {
            string translatResult = "";//翻译结果
            //设置cookie文件
            string Cookie_filepath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "TOOL\\XPSPGGMK\\pictureTranslationCookies.txt";
            // Stays empty when the cookie file is missing. That skips the first endpoint and goes
            // straight to translate2.
            string Cookies = "";
            //判断cookies文件是否存在
            if (System.IO.File.Exists(Cookie_filepath))
            {
                //获取翻译需要的cookies
                System.IO.StreamReader streamReader = new System.IO.StreamReader(Cookie_filepath);
                Cookies = streamReader.ReadToEnd();
                streamReader.Close();
            }
            string result = "";
            string strTranUrl = "";
            try
            {
                
                // The first endpoint is used only with cookies present and neither language code
                // starting with "pt".
                if (Cookies != "" && from.StartsWith("pt")==false && to.StartsWith("pt") == false)
                {
                    // Regional Chinese codes such as "zh-CN" are reduced to "zh".
                    if (from.StartsWith("zh") == true) from = "zh";
                    if(to.StartsWith("zh")==true) to = "zh";
                    //网页提交方式
                    String fieldType = "offer";
                    
                    // Text of 120 characters or fewer is sent as a title; longer text is sent as
                    // an offer description.
                    if (text.Length <= 120)
                    {
                        fieldType = "title";
                    }

                    //截取token
                    string token = PDDZhuliUtil.getRankingFormat(Cookies, "XSRF-TOKEN");
                    // The value found under XSRF-TOKEN in the cookie text is sent as the _csrf
                    // query parameter; an empty value skips the request.
                    if (token != "")
                    {
                        //翻译地址
                        string url = "https://www.alifanyi.com/api/translate?_csrf=" + token;
                        // JsonConvert.ToString returns the text already quoted and escaped as a
                        // JSON string.
                        string postData = string.Format("\"fieldType\":\"{0}\",\"sourceLanguage\":\"{1}\",\"format\":\"text\",\"targetLanguage\":\"{2}\",\"sourceText\":{3}", fieldType, from, to, Newtonsoft.Json.JsonConvert.ToString(text));
                        // The braces are added here and not in the format string, where
                        // string.Format would read them as placeholders.
                        postData = "{" + postData + "}";

                        //重试2次
                        for (int startCount = 0; startCount < 2; startCount++)
                        {
                            //开始翻译
                            result = PostDataFunc.PostDate(url, postData, Cookies);
                            // Any non-empty reply ends the loop, so there are at most two
                            // attempts.
                            if (string.IsNullOrEmpty(result) == false)
                            {
                                break;
                            }
                            // Waits a second after each empty reply, including the last one.
                            System.Threading.Thread.Sleep(1000);
                        }
                        // Undoes HTML entity encoding of quotes so the reply parses as JSON.
                        result = result.Replace("&quot;", "\"");
                        result = result.Replace("&#39;", "'");
                        //判断是否是token失效
                        if (result.Contains("DOCTYPE html"))
                        {
                            //重置cookies
                            if (System.IO.File.Exists(Cookie_filepath))
                            {
                                // Emptying the cookie file means later calls skip this endpoint
                                // until the file is filled again.
                                System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(Cookie_filepath);
                                streamWriter.Write("");
                                streamWriter.Close();
                            }

                        }
                        else if (result != "")
                        {
                            //format the output data 
                            try
                            {
                                AliBusinessTranslateResult resultJson = Newtonsoft.Json.JsonConvert.DeserializeObject< AliBusinessTranslateResult>(result);
                                // Accepted only with code 200 and non-null data; anything else is
                                // logged and left to the fallback.
                                if (resultJson != null && resultJson.code == 200 && resultJson.data != null)
                                {
                                    translatResult = resultJson.data;
                                }
                                else
                                {
                                    Renrafen.CommonUtil.Log.WriteLog("AliBusiness 翻译失败:" + result);
                                }
                            }
                            catch (Exception)
                            {
                                Renrafen.CommonUtil.Log.WriteLog("result:" + result);
                                Renrafen.CommonUtil.Log.WriteLog("json:" + strTranUrl);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }

            // Any empty outcome falls back to translate2: no cookies, a "pt" language, no token,
            // expired cookies, an error, or an empty translation.
            if (string.IsNullOrEmpty(translatResult) == true)
            {
                translatResult = AliTransAPI.translate2(text, from, to);
            }

            return translatResult;
        }

        /// <summary>
        /// Time before which translate2 returns "" without calling out. It starts at DateTime's
        /// default, so the first call always proceeds.
        /// </summary>
        private static DateTime IsProhibit;

        public static string translate2(string text, string from, string to)
        {
            // An empty branch: while the block time has passed, execution just continues to the
            // request.
            if (IsProhibit <= DateTime.Now)
            {
               
            }
            else
            {
                return "";
            }
            string dst = "";
            if (from.StartsWith("zh") == true) from = "zh";
            if (to.StartsWith("zh") == true) to = "zh";
            string result = "";
            try
            {
                List<PDDZHULISDK.FormItemModel> list = new List<PDDZHULISDK.FormItemModel>();
                list.Add(new PDDZHULISDK.FormItemModel { Key = "srcText", Value = text });
                list.Add(new PDDZHULISDK.FormItemModel { Key = "srcLanguage", Value = from });
                list.Add(new PDDZHULISDK.FormItemModel { Key = "tgtLanguage", Value = to });
                string url = "https://translate.alibaba.com/translationopenseviceapp/trans/TranslateTextAddAlignment.do";
                // Posts the text and both language codes as form fields, UTF-8 encoded.
                result = APIRequest.PostForm(url, list, null, "", Encoding.UTF8, 3000);

                AliTranslateResult jarr = (AliTranslateResult)PDDZHULISDK.JsonClassDic.JsonStringToEntity(result, typeof(AliTranslateResult));
                if ((jarr != null) && (jarr.listTargetText != null) && (jarr.listTargetText.Count > 0))
                {   
                    // The target text comes back in segments, which are joined with no separator.
                    foreach (string value in jarr.listTargetText)
                        dst += value;
                }

                if (string.IsNullOrEmpty(result) == true)
                {
                    // Only an empty response starts the 30-minute block; an exception is logged
                    // but does not set it.
                    IsProhibit = DateTime.Now.AddMinutes(30);
                    Renrafen.CommonUtil.Log.WriteLog("Ali 翻译失败");
                }
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog("Ali 翻译出错");
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }

            // Returns "" when the response held no target segments or the call failed.
            return dst;
        }
    }


    /// <summary>
    /// AliTranslateAPI2 的返回值
    /// </summary>
    public class AliBusinessTranslateResult
    {
        /// <summary>
        /// 状态 200表示成功
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string errorMsg { get; set; }

        /// <summary>
        /// 翻译的内容
        /// </summary>
        public string data { get; set; }
        
    }



    /// <summary>
    /// ali巴巴格式相应
    /// </summary>
    public class AliTranslateResult
    {
        /// <summary>
        /// 识别成功
        /// </summary>
        public string ifRecognizeLanguageSuccess { get; set; }

        /// <summary>
        /// 翻译成功
        /// </summary>
        public string ifTranslateSuccess { get; set; }

        /// <summary>
        /// 识别的语言
        /// </summary>
        public string recognizeLanguage { get; set; }

        /// <summary>
        /// 翻译出来的结果
        /// </summary>
        public List<string> listTargetText { get; set; }
    }
}
