/*
 * Static client for a cloud API. It identifies the machine, checks the local clock against web
 * time sources, signs JSON requests and syncs user and shop data. Initialising Mac calls
 * GetMacAddress, which starts a background thread that fills IP and may point _DomainAPI at a
 * local endpoint. GetSign and GetSign2 serialise a request, hash it with signKey and append ip,
 * mac and BaseSign. ApiPostDataNew then posts the result to _DomainAPI plus a method name and
 * turns failures into small code/msg JSON strings. GetShopServiceRate and GetShopToken parse that
 * answer synchronously; GetUserInfo and GetShopInfo fire it on new threads and ignore the return
 * value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Renrafen.ToolBox.Service
{
    public static class APIRequest
    {
        /// <summary>
        /// 客户端版本
        /// </summary>
        public const string _Version = "1.00.01";
        /// <summary>
        /// 客户端模块
        /// </summary>
        public const string _Module = "SHOPEESH-开店能手上货";

        /// <summary>
        /// 检查是否是IIS环境，是的话则调用本地API接口
        /// </summary>
        public static void IISIsDebug()
        {
            try
            {
                // The redirect only happens when the app runs from a path containing this folder
                // fragment and a process named iisexpresstray is running. Otherwise _DomainAPI
                // keeps its cloud value. Any failure in the process lookup is swallowed and has
                // the same effect.
                if (AppConfig.CurrentDomainDirectory.Contains("devhome\\5Devlope"))   //判断是否调试环境
                {
                    System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName("iisexpresstray");
                    if (ps.Length > 0)
                    {
                        // GetProcessesByName already filters by name, so the first process
                        // returned is enough to switch the endpoint and end the loop.
                        foreach (var p in ps)
                        {
                            if (p.ProcessName.Contains("iisexpresstray"))
                            {
                                _DomainAPI = "http://localhost:5764/api/Shop/";
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 客户机MAC获取
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            try
            {
                // The IP lookup runs on its own thread and is not awaited, so GetMacAddress
                // returns before IP is filled. Each call to this method starts another lookup and
                // reruns IISIsDebug.
                ThreadStart threadStarter = delegate { GetIPAddress(); };
                new Thread(threadStarter).Start();
                IISIsDebug();
                string macAddress = string.Empty;
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                // Every adapter with IPEnabled overwrites macAddress, so the last enabled adapter
                // in WMI enumeration order wins. No enabled adapter yields an empty string, and
                // any WMI error yields "unknown".
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        macAddress = mo["MacAddress"].ToString();
                    }
                }
                moc = null;
                mc = null;
                return macAddress;
            }
            catch
            {
                return "unknown";
            }
        }
        private static string GetIPAddress()
        {
            string output = "";
            try
            {
                // Sources are tried in a fixed order. An empty or over-16-character result counts
                // as a miss and moves on to the next source. The longest dotted IPv4 text is 15
                // characters, so a real address always passes the length test.
                output = GetIPDownload();
                if (string.IsNullOrEmpty(output) || output.Length > 16)
                    output = GetIPRequest("http://ip.webmasterhome.cn/");
                if (string.IsNullOrEmpty(output) || output.Length > 16)
                    output = GetIPRequest("https://tool.lu/ip");
                if (string.IsNullOrEmpty(output) || output.Length > 16)
                    output = GetIPRequest("https://ip.tool.chinaz.com/");
                if (string.IsNullOrEmpty(output) || output.Length > 16)
                    output = GetIPRequest("https://2022.ip138.com/");
            }
            catch
            {
            }
            // IP is only written when some source gave a usable value. If every source misses, IP
            // keeps whatever it held before, which is the empty initial value on first run.
            if (!string.IsNullOrEmpty(output) && output.Length <= 16)
                IP = output;
            return output;
        }
        public static string GetIPDownload()
        {
            string output = "";
            try
            {
                System.Net.WebClient vWebClient = new System.Net.WebClient();
                vWebClient.Credentials = System.Net.CredentialCache.DefaultCredentials;
                Byte[] pageData = vWebClient.DownloadData("http://www.net.cn/static/customercare/yourip.asp");
                string pageHtml = System.Text.Encoding.Default.GetString(pageData);
                // Takes the first run of four dot-separated digit groups on the page. The pattern
                // does not limit each group to 0–255, so any such digit run is accepted.
                output = System.Text.RegularExpressions.Regex.Match(pageHtml, @"(?<ip>(\d+\.){3}(\d+))").Groups["ip"].Value;
            }
            catch (System.Net.WebException webEx)
            {
                Log.WriteLog(webEx.Message.ToString());
            }
            return output;
        }
        public static string GetIPRequest(string url)
        {
            string output = "";
            try
            {
                // Any failure, including a page with no match, returns an empty string, which
                // GetIPAddress treats as a miss and moves on.
                System.Net.WebRequest webReq = System.Net.WebRequest.Create(url);

                System.IO.Stream s = webReq.GetResponse().GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(s, System.Text.Encoding.UTF8);
                string all = sr.ReadToEnd();
                output = Regex.Match(all, @"(?<ip>(\d+\.){3}(\d+))").Groups["ip"].Value;
            }
            catch
            {
            }
            return output;
        }

        /// <summary>
        /// A result of default(DateTime) (Year 1) marks a failed source, so the next source is
        /// tried. The check only fails when some source answered and the local clock differs from
        /// it by more than `second`. For example, with second = 60 and a local clock 90 s ahead,
        /// |−90| &gt; 60 returns false. If all three sources fail, the method returns true.
        /// </summary>
        public static bool GetBeijingDateVerifiy(int second = 60)
        {
            DateTime beijingTime = GetBeijingTime();
            if (beijingTime.Year == 1)
            {
                beijingTime = GetBeijingTime2();
                if (beijingTime.Year == 1)
                {
                    beijingTime = GetBeijingTime3();
                }
            }
            if (beijingTime.Year > 2000)
            {
                TimeSpan span = DateTime.Now.Subtract(beijingTime);
                double s = span.TotalSeconds;
                s = Math.Abs(s);
                if (s > second)
                    return false;
            }
            return true;
        }
        public static DateTime GetBeijingTime()
        {
            DateTime dt;
            WebRequest wrt = null;
            WebResponse wrp = null;
            try
            {
                wrt = WebRequest.Create("http://www.beijing-time.org/");
                wrp = wrt.GetResponse();
                string html = string.Empty;
                using (Stream stream = wrp.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                    {
                        html = sr.ReadToEnd();
                    }
                }
                // The page is split on ';' with line breaks removed, and each date part is read
                // from a fixed index: 1, 2 and 3 for the date, 5, 6 and 7 for the time. Index 4 is
                // not used. Each part is the text after its key, found with IndexOf plus the key's
                // length.
                string[] strArr = html.Split(';');
                for (int i = 0; i < strArr.Length; i++)
                {
                    strArr[i] = strArr[i].Replace("\r\n", "");
                }
                // If a key is missing, IndexOf returns −1, so Substring starts one character short
                // of the key's length and yields a wrong fragment. Any resulting parse failure or
                // index error is caught and turned into default(DateTime).
                string year = strArr[1].Substring(strArr[1].IndexOf("nyear=") + 6);
                string month = strArr[2].Substring(strArr[2].IndexOf("nmonth=") + 7);
                string day = strArr[3].Substring(strArr[3].IndexOf("nday=") + 5);
                string hrs = strArr[5].Substring(strArr[5].IndexOf("nhrs=") + 5);
                string min = strArr[6].Substring(strArr[6].IndexOf("nmin=") + 5);
                string sec = strArr[7].Substring(strArr[7].IndexOf("nsec=") + 5);
                string strTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", year, month, day, hrs, min, sec);
                dt = DateTime.Parse(strTime);
            }
            catch (WebException)
            {
                return default(DateTime);
            }
            catch (Exception)
            {
                return default(DateTime);
            }
            finally
            {
                // The finally block runs on every path, including the early returns in the catch
                // blocks, so the response is closed and the request aborted whether or not parsing
                // succeeded.
                if (wrp != null)
                    wrp.Close();
                if (wrt != null)
                    wrt.Abort();
            }
            return dt;
        }
        public static DateTime GetBeijingTime2()
        {
            string strResult = "";//返回值
            DateTime dtResult;
            dtResult = default(DateTime);//初始化为最小值
            try
            {
                System.Net.HttpWebRequest wReq = System.Net.WebRequest.Create("http://quan.suning.com/getSysTime.do") as System.Net.HttpWebRequest;
                wReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                //取得响应流 
                System.IO.Stream sRes = wReq.GetResponse().GetResponseStream();
                //生成读取器读取响应内容 
                System.IO.StreamReader myreader = new System.IO.StreamReader(sRes, System.Text.Encoding.UTF8);
                //取出内容 
                string retHtml = myreader.ReadToEnd();

                //截取网页中的时间字符串
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("sysTime2\"[:]\"(.*?)\"");
                // Captures the value of the sysTime2 field. Without a match, strResult stays
                // empty, and Convert.ToDateTime("") throws; the catch swallows this and the method
                // returns default(DateTime), which counts as a failed source.
                System.Text.RegularExpressions.Match m = r.Match(retHtml);
                if (m != null && m.Success)
                {
                    strResult = m.Result("$1");
                }

                dtResult = Convert.ToDateTime(strResult);
            }
            catch
            {
                //不报错！
            }
            return dtResult;
        }
        public static DateTime GetBeijingTime3()
        {
            string strResult = "";//返回值
            DateTime dtResult;
            dtResult = default(DateTime);//初始化为最小值
            try
            {
                System.Net.WebRequest wReq = System.Net.WebRequest.Create("http://api.m.taobao.com/rest/api3.do?api=mtop.common.getTimestamp");
                //取得响应流 
                System.IO.Stream sRes = wReq.GetResponse().GetResponseStream();
                //生成读取器读取响应内容 
                System.IO.StreamReader myreader = new System.IO.StreamReader(sRes, System.Text.Encoding.UTF8);
                //取出内容 
                string retHtml = myreader.ReadToEnd();

                //截取网页中的时间字符串
                //"api": "mtop.common.getTimestamp",  "v": "*",  "ret": [    "SUCCESS::接口调用成功"  ],  "data": {    "t": "1614694843252"  }}
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"t""[:]""(.*?)""");
                // Captures the millisecond timestamp following t":". Dividing by 1000 gives whole
                // seconds for GetTime, dropping the remainder: for example, "5999" becomes 5. A
                // non-numeric capture throws inside Convert.ToInt64 and ends in default(DateTime).
                System.Text.RegularExpressions.Match m = r.Match(retHtml);
                if (m != null && m.Success)
                {
                    strResult = m.Result("$1");
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        dtResult = GetTime((Convert.ToInt64(strResult) / 1000).ToString());
                    }
                }
            }
            catch
            {
                //不报错！
            }
            return dtResult;
        }
        public static DateTime GetTime(string timeStamp)
        {
            DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Appending seven zeros multiplies the seconds by 10^7, which turns them into
            // 100-nanosecond ticks. For example, "5" becomes 50000000 ticks, which is 5 s after
            // the Unix epoch in UTC, before conversion to local time. A non-numeric input throws
            // FormatException to the caller.
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow).ToLocalTime();
        }


        #region 服务器通信
        /// <summary>
        /// Returns lowercase hex of the MD5 of the UTF-8 bytes. PadLeft keeps a leading zero for
        /// small bytes: 0x0A formats as "a" and is padded to "0a". The output therefore matches
        /// GetMd5HashStatic.
        /// </summary>
        public static string GetMD5(string str)
        {
            byte[] data = Encoding.UTF8.GetBytes(str);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] data1 = md5.ComputeHash(data);
            string result = "";
            for (int i = 0; i < data1.Length; i++)
            {
                result = result + data1[i].ToString("x").PadLeft(2, '0');
            }
            return result;
        }
        public static string GetMd5HashStatic(string input)
        {
            //创建md5对象
            MD5 md5Hash = MD5.Create();

            // 将输入字符串转换为字节数组并计算哈希数据
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // 创建一个 Stringbuilder 来收集字节并创建字符串
            StringBuilder sBuilder = new StringBuilder();

            // 循环遍历哈希数据的每一个字节并格式化为十六进制字符串
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes exactly two lowercase hex digits per byte, so the 16-byte hash
                // always becomes a 32-character string. GetSign2 uses this form for BaseSign.
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }

        public static string GetSign(object obj)
        {
            // obj must not be null, because GetType is called first. Dictionary-like inputs lose
            // entries whose value is null or empty, then are rebuilt in key order before signing.
            // So an empty shop token, for instance, is neither hashed nor sent.
            if (obj.GetType().Name.StartsWith("Dictionary") || obj.GetType().Name.StartsWith("ShopeeDictionary"))
            {
                Dictionary<string, string> dobj = obj as Dictionary<string, string>;

                dobj = dobj.Where(d => !string.IsNullOrEmpty(d.Value)).OrderBy<KeyValuePair<string, string>, string>(d => d.Key).ToDictionary<KeyValuePair<string, string>, string, string>(k => k.Key, v => v.Value);
                string str = GetSign2(dobj);
                return str;
            }
            else
            {
                return GetSign2(obj);
            }
        }
        public static string GetSign2(object obj)
        {
            string str = JsonConvert.SerializeObject(obj);
            try
            {
                // These removals only match the exact text shown: a key with its default value,
                // preceded by a comma. "mac" is matched with a trailing comma instead. Removed
                // fragments take no part in the hash.
                str = str.Replace(",\"start\":0", "");
                str = str.Replace(",\"limit\":1000", "");
                str = str.Replace(",\"BaseToken\":\"\"", "");
                str = str.Replace(",\"BaseSign\":\"\"", "");
                str = str.Replace("\"mac\":null,", "");

                // The hash covers the cleaned JSON followed by signKey. Each Replace then inserts
                // before the closing brace, so ip, mac and BaseSign end up in that order. For
                // example, {"a":"1"} becomes {"a":"1","ip":…,"mac":…,"BaseSign":…}.
                string signStr = GetMd5HashStatic(str + signKey);
                str = str.Replace("}", ",\"ip\":\"" + IP + "\"}");
                str = str.Replace("}", ",\"mac\":\"" + Mac + "\"}");
                str = str.Replace("}", ",\"BaseSign\":\"" + signStr + "\"}");
            }
            catch (Exception ex)
            {
                // On an exception, the string is logged and returned in whatever state it had
                // reached, possibly without the appended fields.
                Log.WriteLog(ex);
            }
            return str;
        }

        /// <summary>
        /// 获取 renrafenPassword参数，目前若仅登录版则不需要，到时如果服务端要获取必检则需要加上此验证参数
        /// </summary>
        /// <returns></returns>
        public static string GetSszgpassword()
        {
            string pwd = "YOUR_PASSWORD_PREFIX";
            // Appends the minutes elapsed since local midnight to the prefix. TotalMinutes is a
            // double, so at 01:30:30 the suffix is "90.5". The value changes every call.
            string date_str = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime date = DateTime.Parse(date_str);
            TimeSpan ts = DateTime.Now.Subtract(date);
            string validatePwd = pwd + ts.TotalMinutes;
            return validatePwd;
        }

        /// <summary>
        /// POST请求（Post请求）
        /// </summary>
        /// <param name="url">IP+Port + api url</param>
        /// <param name="parameters">传入参数</param>
        /// <returns></returns>
        public static HttpWebResponse ApiPostData(string url, IDictionary<string, string> parameters, string cookie, int type = 0)
        {
            Stream getStream = null;
            Stream postStream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;

            Encoding myEncoding = Encoding.UTF8;

            // 准备参数
            byte[] data = myEncoding.GetBytes(string.Empty);
            // parameters must not be null, since Count is read directly. An empty dictionary sends
            // an empty JSON body.
            if (parameters.Count > 0)
            {
                string jsonData = JsonConvert.SerializeObject(parameters);
                data = Encoding.UTF8.GetBytes(jsonData);
            }
            request = WebRequest.Create(url) as HttpWebRequest;
            request.AllowAutoRedirect = true;
            request.Method = "POST";
            request.Headers.Add("Cookie", cookie);
            request.Headers.Add("Cache-Control", "no-cache");

            request.ContentType = "application/json";
            request.ContentLength = data.Length;
            // The body is written outside the try, so connection failures while sending reach the
            // caller as exceptions. Only GetResponse errors, which include any non-success status,
            // are swallowed and give a null result.
            getStream = request.GetRequestStream();
            getStream.Write(data, 0, data.Length);
            getStream.Close();

            try
            {
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (Exception ex)
            {
                string strerr = ex.Message;
            }
            // The caller gets the live HttpWebResponse, or null, and is responsible for reading
            // and closing it.
            return response;
        }
        public static string CreatePostHttpResponse(string url, IDictionary<string, string> parameters, string cookie, int type = 0)
        {
            string data = "";
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;

            request.Method = "POST";
            // type picks the Content-Type header only: 1 means text/html, 2 means JSON, and
            // anything else means form-urlencoded. The body is key=value pairs joined with '&' in
            // every case, with keys and values written as given, not encoded.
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
                request.Headers.Add("Cookie", cookie);
            }

            //如果需要POST数据 
            if (parameters != null && parameters.Count != 0)
            {
                StringBuilder buffer = new StringBuilder();
                bool isFirst = true;
                foreach (var key in parameters.Keys)
                {
                    if (!isFirst)
                    {
                        buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                    }
                    else
                    {
                        buffer.AppendFormat("{0}={1}", key, parameters[key]);
                        isFirst = false;
                    }
                }
                byte[] postData = Encoding.UTF8.GetBytes(buffer.ToString());
                using (Stream newStream = request.GetRequestStream())
                {
                    newStream.Write(postData, 0, postData.Length);
                }
            }


            HttpWebResponse response;
            try
            { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException w) { response = (HttpWebResponse)w.Response; }



            // Only a 200 response has its body read. Anything else, or no response, returns an
            // empty string.
            if (response != null)
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        StreamReader sr = new StreamReader(responseStream, Encoding.UTF8);

                        data = sr.ReadToEnd();
                    }
                }
            return data;
        }
        /// <summary>
        /// 托付接口（Post请求）
        /// </summary>
        /// <param name="url">IP+Port + api url</param>
        /// <param name="parameters">传入参数</param>
        /// <returns></returns>
        public static string ApiPostHttp(string url, IDictionary<string, string> parameters, string cookie, int type = 0)
        {
            // A URL without that host fragment is treated as a relative API path and prefixed with
            // a base address. The machine's Mac value chooses between a local base and the remote
            // one.
            if (!url.Contains("cloud.example"))
            {
                if (Mac == "E8039A352BBB2")
                {
                    url = "http://localhost:8011/api/" + url;
                }
                else
                {
                    url = "http://data.example/api/" + url;
                }
            }

            string str = "";
            if (parameters != null && parameters.Count != 0)
            {
                StringBuilder buffer = new StringBuilder();
                // renrafenPassword goes first when the caller did not supply it, and every key is
                // then prefixed with '&'. For example, {a:1} gives "renrafenPassword=…&a=1". If
                // the caller does supply it, the string starts with "&". With no parameters,
                // nothing is added, not even the password.
                if (!parameters.ContainsKey("renrafenPassword"))
                {
                    buffer.AppendFormat("{0}={1}", "renrafenPassword", GetSszgpassword());
                }
                foreach (var key in parameters.Keys)
                {
                    buffer.AppendFormat("&{0}={1}", key, parameters[key]);
                }
                str = buffer.ToString();
                // The same pair string is both appended as the query string and written as the
                // request body.
                url = url + "?" + str;
            }
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;

            request.Method = "POST";
            // 5000 ms limit. A failure while writing the body is swallowed, and GetResponse then
            // decides the outcome.
            request.Timeout = 5000;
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
                request.Headers.Add("Cookie", cookie);
            }

            byte[] data = Encoding.UTF8.GetBytes(str);
            try
            {
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();
            }
            catch (Exception)
            {

            }
            string data2 = string.Empty;
            HttpWebResponse response;
            try
            { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException w) { response = (HttpWebResponse)w.Response; }



            if (response != null)
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        StreamReader sr = new StreamReader(responseStream, Encoding.UTF8);

                        data2 = sr.ReadToEnd();
                    }
                }
            return data2;
        }
        /// <summary>
        /// 模拟POST提交
        /// </summary>
        /// <param name="obj">传入对象</param>
        /// <returns></returns>
        public static string ApiPostDataNew(object obj, string parmApi)
        {
            string jsonResult = string.Empty;
            // The posted body is the signed JSON from GetSign. The url variable is reused to hold
            // the string this method returns.
            string postData = GetSign(obj);
            string url = string.Empty;
            url = _DomainAPI + parmApi;
            WebRequest request = WebRequest.Create(url);
            request.Method = "POST";
            byte[] bs = Encoding.UTF8.GetBytes(postData);
            request.ContentType = "application/json; charset=utf-8";
            request.ContentLength = Encoding.UTF8.GetByteCount(postData);
            WebResponse response;
            try
            {
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(bs, 0, bs.Length);
                reqStream.Close();

            }
            catch (Exception e)
            {
                // Writing the body failed; the request is never sent.
                url = "{  \"code\": \"-1\", \"msg\": \"格式化参数出错\"}";
                return url;
            }
            try
            {
                response = request.GetResponse();
            }
            catch (WebException webex)
            {
                // ProtocolError means the server answered with an error status. Any other
                // WebException, such as a timeout or DNS failure, gives the "unknown" reply.
                // Exceptions of other types are not caught here.
                if (webex.Status == WebExceptionStatus.ProtocolError)
                {
                    response = webex.Response;
                    url = "{  \"code\": \"-1\", \"msg\": \"请求出错\"}";
                    return url;
                }
                url = "{  \"code\": \"-1\", \"msg\": \"未知异常\"}";
                return url;
            }
            APIObject result = new APIObject();
            if (((HttpWebResponse)response).StatusCode == System.Net.HttpStatusCode.OK)
            {
                using (Stream resStream = response.GetResponseStream())
                {
                    StreamReader sr = new StreamReader(resStream, Encoding.UTF8);
                    jsonResult = sr.ReadToEnd();
                    // The success test is a literal text search for "code": 0 with exactly one
                    // space after the colon. A body serialised as "code":0 takes the else branch
                    // and comes back as a code/msg pair. A success with a non-null data field
                    // returns the raw server body unchanged.
                    if (jsonResult.IndexOf("code\": 0") > -1)
                    {
                        result = JsonConvert.DeserializeObject<APIObject>(jsonResult);
                        if (result.data != null)
                        {
                            url = jsonResult;

                            try
                            {
                                // Only for the GetUserInfo method, the user id and image recharge
                                // count from the reply are copied into CurrentLoginUser.
                                // GetUserInfo runs this on a background thread, so those fields
                                // update some time after it returns.
                                if (parmApi == "GetUserInfo")
                                {
                                    JObject jo = (JObject)JsonConvert.DeserializeObject(url);
                                    if (jo != null && jo["data"] != null && jo["data"]["id"] != null)
                                    {
                                        CurrentLoginUser.UserId = DataConvert.ToLong(jo["data"]["id"]);
                                        CurrentLoginUser.ImageRechargeCount = DataConvert.ToInt(jo["data"]["imageRechargeCount"]);
                                    }
                                }
                            }
                            catch (Exception)
                            { }

                        }
                        else
                            url = "{  \"code\": \"" + result.code + "\", \"msg\": \"" + result.msg + "\"}";

                    }
                    else
                    {
                        try
                        {
                            // A non-JSON error body becomes null here and is reported as an
                            // unknown error. Otherwise only code and msg are passed back.
                            result = JsonConvert.DeserializeObject<APIObject>(jsonResult);
                        }
                        catch (JsonException)
                        {
                            result = null;
                        }
                        if (result == null)
                        {
                            url = "{  \"code\": \"-1\", \"msg\": \"未知异常\"}";
                            return url;
                        }
                        url = "{  \"code\": \"" + result.code + "\", \"msg\": \"" + result.msg + "\"}";
                        return url;
                    }
                }
            }
            response.Close();
            return url;
        }

        /// <summary>
        /// Maps a recharge plan name to the count sent as imageRechargeCount. A plan name missing
        /// from this table makes GetUserInfo log and send nothing.
        /// </summary>
        public static Dictionary<string, string> dicImageCount = new Dictionary<string, string>() { { "一千次", "1000" }, { "二千次", "2000" }, { "五千次", "5000" }, { "一万次", "10000" } };
        static String Code = "XPSHZS";
        /// <summary>
        /// 获取客户端基础数据（商城登录账号、收割机版本等）
        /// </summary>
        /// <returns></returns>
        #region 调用云端API
        private static string _DomainAPI = "http://cloud.example/api/Shop/";
        public static string signKey = "YOUR_SIGN_KEY";
        /// <summary>
        /// Initialised once when the type is first used. Colons are removed from the address, while
        /// the "unknown" fallback passes through unchanged. Evaluating this line also starts the IP
        /// lookup thread and the IISIsDebug check.
        /// </summary>
        public static string Mac = GetMacAddress().Replace(":", "");
        /// <summary>
        /// Filled later by the background lookup. Requests signed before it finishes carry an empty
        /// ip.
        /// </summary>
        public static string IP = "";
        public static void GetUserInfo(string method)
        {
            var dicParam = new Dictionary<string, string>();
            // A successful result must have a LimitsName found in dicImageCount, or the method
            // stops without sending. A failed or null result sends a count of "0" and an empty
            // date instead. Failures are logged, except for error code 1006 and a null result.
            var userRechargeResult = ApiClient.Service.UserService.GetUserService(CurrentLoginUser.Sequence, "TPFY");
            if (userRechargeResult != null && !userRechargeResult.IsError)
            {
                string imageRechargeCount = null;
                if (userRechargeResult.LimitsName != null)
                    dicImageCount.TryGetValue(userRechargeResult.LimitsName, out imageRechargeCount);
                if (string.IsNullOrEmpty(imageRechargeCount))
                {
                    Log.WriteLog("充值条数不对");
                    return;
                }
                dicParam.Add("limitsName", method);
                dicParam.Add("imageRechargeCount", imageRechargeCount);
                dicParam.Add("imageRechargeDate", userRechargeResult.ExpiryDate);
            }
            else
            {
                if (userRechargeResult != null && userRechargeResult.ErrorCode != "1006")
                {
                    Log.WriteLog("检查翻译是否充值接口调用失败" + userRechargeResult.ErrorCode);
                }
                dicParam.Add("limitsName", method);
                dicParam.Add("imageRechargeCount", "0");
                dicParam.Add("imageRechargeDate", "");
            }
            if (string.IsNullOrEmpty(CurrentLoginUser.UserName))
                Log.WriteLog("用户名称不存在");
            else
            {
                dicParam.Add("IV", CurrentLoginUser.IV);
                dicParam.Add("key", CurrentLoginUser.Key);
                dicParam.Add("realName", CurrentLoginUser.RealName);
                dicParam.Add("sequence", CurrentLoginUser.Sequence);
                dicParam.Add("userName", CurrentLoginUser.UserName);
                dicParam.Add("userLevel", Convert.ToString(CurrentLoginUser.UserLevel));
                dicParam.Add("code", Code);
                dicParam.Add("effectiveDateXPSHZS", CurrentLoginUser.EffectiveDate);
                dicParam.Add("expiryDateXPSHZS", CurrentLoginUser.ExpiryDate);
                dicParam.Add("loginIP", IP);

                // The post runs on its own thread and its return value is discarded. The method
                // returns at once; the only visible effect is the CurrentLoginUser update done
                // inside ApiPostDataNew.
                ThreadStart t = delegate { ApiPostDataNew(dicParam, "GetUserInfo"); };
                Thread t1 = new Thread(t);
                t1.Start();
            }
        }
        /// <summary>
        /// 获取客户的店铺费率信息
        /// </summary>
        /// <param name="shop">店铺</param>
        /// <returns></returns>
        public static bool GetShopServiceRate(Sys_shop shop)
        {
            // Runs synchronously. It returns true, and overwrites the shop's currency and rate
            // fields, only when the reply passes the success text test and data carries
            // exchangeRate. Any other reply leaves shop unchanged.
            bool res = false;
            IDictionary<string, string> dicParam = new Dictionary<string, string>();
            dicParam.Add("userName", CurrentLoginUser.UserName);
            dicParam.Add("shopeeShopId", shop.ShopeeShopId);
            string jsonResult = APIRequest.ApiPostDataNew(dicParam, "GetShopServiceRate");
            if (jsonResult.IndexOf("code\": 0") > -1)
            {
                JObject jo = (JObject)JsonConvert.DeserializeObject(jsonResult);
                if (jo != null && jo["data"] != null && jo["data"]["exchangeRate"] != null)//data数据有返回则继续
                {
                    shop.SiteCurrent = DataConvert.ToString(jo["data"]["siteCurrent"]);
                    shop.ExchangeRate = DataConvert.ToDecimal(jo["data"]["exchangeRate"]);//5.2000
                    shop.CommissionRate = DataConvert.ToDecimal(jo["data"]["commissionRate"]);//0.1400
                    shop.AdjustmentRate = DataConvert.ToDecimal(jo["data"]["adjustmentRate"]);//1.0250
                    shop.ServiceRate = DataConvert.ToDecimal(jo["data"]["serviceRate"]);//3.80
                    res = true;
                }
            }
            return res;
        }

        public static void GetShopInfo(Sys_shop shop)
        {
            var dicParam = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(CurrentLoginUser.UserName))
                Log.WriteLog("用户名称不存在");
            else
            {
                // A shop without Region is skipped without logging. When ShopeeShopId is empty,
                // Appkey is copied into it on the shop object itself, so the caller sees that
                // change.
                if (string.IsNullOrEmpty(shop.Region))
                    return;
                if (string.IsNullOrEmpty(shop.ShopeeShopId))
                {
                    shop.ShopeeShopId = shop.Appkey;
                }
                dicParam.Add("userName", CurrentLoginUser.UserName);
                dicParam.Add("code", Code);
                dicParam.Add("localShopId", DataConvert.ToString(shop.Id));
                dicParam.Add("shopeeShopId", shop.ShopeeShopId);
                dicParam.Add("merchartName", shop.Merchant_name);

                dicParam.Add("merchartCurrent", shop.Currency);
                dicParam.Add("accessTokenMerchant", shop.Awssecret);
                dicParam.Add("refreshTokenMerchant", shop.Appsecret);
                // Ticks > 0 excludes default(DateTime). Both merchant expiry dates are sent or
                // skipped together based on R2_expires_in alone. Null or empty token values added
                // here are dropped by GetSign before signing.
                if (shop.R2_expires_in.Ticks > 0)
                {
                    dicParam.Add("accessTokenMerchantExpiresIn", shop.R2_expires_in.ToString("yyyy-MM-dd HH:mm:ss"));
                    dicParam.Add("refreshTokenMerchantExpiresIn", shop.W2_expires_in.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                dicParam.Add("accessTokenShop", shop.Access_token_shop);
                dicParam.Add("refreshTokenShop", shop.Refresh_token_shop);
                if (shop.R2_expires_in_shop.Ticks > 0)
                {
                    dicParam.Add("accessTokenShopExpiresIn", shop.R2_expires_in_shop.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                ThreadStart t = delegate { ApiPostDataNew(dicParam, "GetShopInfo"); };

                Thread t1 = new Thread(t);
                t1.Start();
            }
        }
        /// <summary>
        /// Unlike the Sys_shop overload, this one has no Region check. It also sends local shop
        /// details and flag fields, and creation dates in Year 1 are omitted.
        /// </summary>
        public static void GetShopInfo(ShopViewEntity shop)
        {
            var dicParam = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(CurrentLoginUser.UserName))
                Log.WriteLog("用户名称不存在");
            else
            {
                dicParam.Add("userName", CurrentLoginUser.UserName);
                dicParam.Add("code", Code);
                dicParam.Add("localShopId", DataConvert.ToString(shop.ShopId));
                dicParam.Add("localShopName", DataConvert.ToString(shop.ShopName));
                dicParam.Add("localShopAccount", DataConvert.ToString(shop.Acount));
                if (shop.CrtDate != null && shop.CrtDate.Year != 1)
                {
                    dicParam.Add("localShopCreateDate", shop.CrtDate.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (string.IsNullOrEmpty(shop.ShopeeShopId))
                {
                    shop.ShopeeShopId = shop.AppKey;
                }
                dicParam.Add("shopeeShopId", shop.ShopeeShopId);
                dicParam.Add("shopeeShopName", shop.ShopeeShopName);
                dicParam.Add("mainAccountId", DataConvert.ToString(shop.ProcessId));
                dicParam.Add("merchantID", DataConvert.ToString(shop.UseApi));
                dicParam.Add("merchartName", shop.Merchant_name);
                dicParam.Add("merchartCurrent", shop.Currency);
                dicParam.Add("accessTokenMerchant", shop.AwsSecret);
                dicParam.Add("refreshTokenMerchant", shop.AppSecret);
                if (shop.R2_expires_in.Ticks > 0)
                {
                    dicParam.Add("accessTokenMerchantExpiresIn", shop.R2_expires_in.ToString("yyyy-MM-dd HH:mm:ss"));
                    dicParam.Add("refreshTokenMerchantExpiresIn", shop.W2_expires_in.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                dicParam.Add("accessTokenShop", shop.Access_token_shop);
                dicParam.Add("refreshTokenShop", shop.Refresh_token_shop);
                if (shop.R2_expires_in_shop.Ticks > 0)
                {
                    dicParam.Add("accessTokenShopExpiresIn", shop.R2_expires_in_shop.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                dicParam.Add("isCNSC", DataConvert.ToString(shop.Is_cnsc));
                dicParam.Add("isCB", DataConvert.ToString(shop.Is_cb));
                dicParam.Add("isSIP", DataConvert.ToString(shop.Is_sip));
                dicParam.Add("status", DataConvert.ToString(shop.Status));
                dicParam.Add("region", shop.Region);
                ThreadStart t = delegate { ApiPostDataNew(dicParam, "GetShopInfo"); };

                Thread t1 = new Thread(t);
                t1.Start();
            }
        }
        public static bool GetShopToken(Sys_shop shop)
        {
            bool isSave = false;
            // Runs synchronously and returns true only when the shop's token fields were replaced.
            // A null shop or a missing user name returns false without any request.
            if (shop == null)
            {
                return isSave;
            }
            IDictionary<string, string> dicParam = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(CurrentLoginUser.UserName))
            {
                Log.WriteLog("用户名称不存在");
                return isSave;
            }
            else
            {
                if (string.IsNullOrEmpty(shop.ShopeeShopId))
                {
                    shop.ShopeeShopId = shop.Appkey;//shopId赋给appKey
                }
                dicParam.Add("userName", CurrentLoginUser.UserName);
                dicParam.Add("shopeeShopId", shop.ShopeeShopId);
                dicParam.Add("merchantID", DataConvert.ToString(shop.UseApi));
                dicParam.Add("code", Code);
                #region
                string jsonResult = APIRequest.ApiPostDataNew(dicParam, "GetShopToken");
                if (!string.IsNullOrEmpty(jsonResult))
                {
                    JObject jo = (JObject)JsonConvert.DeserializeObject(jsonResult);
                    // A reply with data and a non-empty msg counts as failure. The code/msg error
                    // forms from ApiPostDataNew have no data field, so they skip both checks and
                    // end with false.
                    if (jo != null && jo["data"] != null && jo["msg"] != null)
                    {
                        if (!string.IsNullOrEmpty(DataConvert.ToString(jo["msg"])))
                        {
                            Log.WriteLog("SetShopToken 调用结果失败" + DataConvert.ToString(jo["msg"]));
                            return false;
                        }
                    }
                    if (jo != null && jo["data"] != null && jo["data"]["accessTokenMerchant"] != null)
                    {
                        var accessTokenMerchant = DataConvert.ToString(jo["data"]["accessTokenMerchant"]);
                        var refreshTokenMerchant = DataConvert.ToString(jo["data"]["refreshTokenMerchant"]);
                        var accessTokenMerchantExpiresIn = DataConvert.ToString(jo["data"]["accessTokenMerchantExpiresIn"]);
                        var refreshTokenMerchantExpiresIn = DataConvert.ToString(jo["data"]["refreshTokenMerchantExpiresIn"]);
                        var accessTokenShop = DataConvert.ToString(jo["data"]["accessTokenShop"]);
                        var refreshTokenShop = DataConvert.ToString(jo["data"]["refreshTokenShop"]);
                        var accessTokenShopExpiresIn = DataConvert.ToString(jo["data"]["accessTokenShopExpiresIn"]);
                        // All three conditions must hold: both access tokens differ from the
                        // stored ones, and the new merchant expiry is later than R2_expires_in.
                        // For example, a new merchant token with an unchanged shop token leaves
                        // every field as it was and returns false.
                        if (shop.Awssecret != accessTokenMerchant && shop.Access_token_shop != accessTokenShop && shop.R2_expires_in < DataConvert.ToDateTime(accessTokenMerchantExpiresIn))
                        {
                            shop.Awssecret = accessTokenMerchant;
                            shop.Appsecret = refreshTokenMerchant;
                            shop.R2_expires_in = DataConvert.ToDateTime(accessTokenMerchantExpiresIn);
                            shop.W2_expires_in = DataConvert.ToDateTime(refreshTokenMerchantExpiresIn);
                            shop.Access_token_shop = accessTokenShop;
                            shop.Refresh_token_shop = refreshTokenShop;
                            shop.R2_expires_in_shop = DataConvert.ToDateTime(accessTokenShopExpiresIn);

                            isSave = true;
                        }
                        else
                        {
                            isSave = false;
                        }
                    }
                }
                else
                {
                    Log.WriteLog("SetShopToken 调用结果失败2");
                }
                return isSave;
                #endregion
            }
        }
        #endregion
        #endregion
    }
}
