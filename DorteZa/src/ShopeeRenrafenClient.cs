/*
 * Sends signed form posts to a configured server and turns the replies into typed response
 * objects. Execute takes a request's parameters, adds a millisecond timestamp, and signs the whole
 * set with GetSign and the app secret. It then posts the set through sendByPost to serverUrl plus
 * the request's API name. The reply text goes to ShopeeParser as JSON or XML depending on format,
 * and the raw text is stored in the result's Body. Signing and posting both use BuildQuery, so the
 * signature covers the same encoded form that is posted, minus the sign pair. Post is a separate
 * path that sends one JSON string and reads an XML reply.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Text;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Web;
using System.Text.RegularExpressions;
using DorteZa;
using System.Xml;
using DorteZa.Parser;
using DorteZa.Request;
using DorteZa.Response;
using DorteZa.Util;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Renrafen.CommonUtil;

namespace DorteZa
{
    public class ShopeeRenrafenClient
    {
        private string serverUrl = "";
        private string appkey;
        private string appsecret;
        private string shopid;
        private string method;
        /// <summary>
        /// The default is the constant FORMAT_JSON, whose value is "json", so a client built without
        /// a format parses replies as JSON.
        /// </summary>
        private string format = FORMAT_JSON;
        /// <summary>
        /// Parameter names; Execute adds its timestamp and signature under the TIMESTAMP and SIGN
        /// keys.
        /// </summary>
        public const string OrgName = "Org-Name";
        public const string METHOD = "method";
        public const string USERKEY = "userKey";
        public const string TIMESTAMP = "timestamp";
        public const string UserEncryptKey = "userEncryptKey";
        public const string SIGN = "sign";
        public const string FORMAT_JSON = "json";

        /// <summary>
        /// Sets only serverUrl and appsecret; format keeps its JSON default.
        /// </summary>
        public ShopeeRenrafenClient(string serverUrl, string appsecret)
        {
            this.serverUrl = serverUrl;
            this.appsecret = appsecret;
        }
        /// <summary>
        /// Any format other than exactly "json" (the check is case-sensitive) makes Execute parse
        /// replies as XML.
        /// </summary>
        public ShopeeRenrafenClient(string serverUrl, string appsecret, string format) : this(serverUrl, appsecret)
        {
            this.format = format;
        }
        public T Execute<T>(IShopeeRequest<T> request) where T : ShopeeResponse
        {
            return this.Execute<T>(request, null);
        }
        public T Execute<T>(IShopeeRequest<T> request, string[] filePathArray) where T : ShopeeResponse
        {
            IDictionary<string, string> txtParams = new ShopeeDictionary(request.GetParameters());
            // The timestamp must be in the set before GetSign runs so that the signature covers
            // it. The sign pair is added afterwards and is not part of what is signed.
            txtParams.Add(TIMESTAMP, GetTimeStamp());

            var sign = GetSign(txtParams, this.appsecret);
            txtParams.Add(SIGN, sign);

            var resJson = string.Empty;
            // Requests whose API name contains "UserInfoUpdate" are sent to a URL in which
            // "orderinfo" is replaced by "webChat". serverUrl itself is never changed.
            string url = this.serverUrl;
            if (request.GetApiName().Contains("UserInfoUpdate"))
            {
                url = url.Replace("orderinfo", "webChat");
            }
            // The API name, not GetApiUrl, forms the path, e.g. serverUrl plus /GetOrderInfo.
            url += request.GetApiName();
            // When the post fails, sendByPost returns the exception message in place of a reply
            // body, so that text is what reaches the parser below.
            resJson = sendByPost(url, txtParams);
           
            T rsp;
            IShopeeParser parser = new ShopeeParser();
            //响应返回结果解析
            try
            {
                if (!FORMAT_JSON.Equals(this.format))
                {
                    rsp = parser.ParseToXml<T>(resJson);
                }
                else
                {
                    rsp = parser.ParseToJson<T>(resJson);
                }
                // Body keeps the raw reply text alongside the parsed fields.
                if (rsp != null)
                {
                    rsp.Body = resJson;
                }
                return rsp;
            }
            catch (Exception e)
            {
                // On a parse failure, a substitute JSON reply with code 1000 and the exception
                // message is built and run through the same parser, and Body then holds that text.
                // An exception raised here is not caught and leaves Execute.
                resJson = "{\"code\":\"1000\",\"message\":\"" + e.Message + "\"}";
                if (!FORMAT_JSON.Equals(this.format))
                {
                    rsp = parser.ParseToXml<T>(resJson);
                }
                else
                {
                    rsp = parser.ParseToJson<T>(resJson);
                }
                if (rsp != null)
                {
                    rsp.Body = resJson;
                }
                return rsp;
            }
        }
        /// <summary>
        /// Posts the parameters as a UTF-8 form-urlencoded body. The reply is decoded with the
        /// charset the server declares, or UTF-8 when none is given.
        /// </summary>
        private string sendByPost(string url, IDictionary<string, string> parameters)
        {
            string result = "";
            try
            {
                ShopeeUtil.SetCertificatePolicy();
               HttpWebRequest req = GetWebRequest(url, "POST");
                byte[] postData = null;
                req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                var query = BuildQuery(parameters);
                postData = Encoding.UTF8.GetBytes(query);
                Stream reqStream = req.GetRequestStream();
                reqStream.Write(postData, 0, postData.Length);
                reqStream.Close();
                reqStream.Dispose();
                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                var encoding = rsp.CharacterSet;
                if (string.IsNullOrEmpty(encoding))
                {
                    encoding = "UTF-8";
                }

                Encoding encode = Encoding.GetEncoding(encoding);
                result = GetResponseAsString(rsp, encode);
            }
            catch (Exception ex)
            {
                // Any failure, including an HTTP error status that GetResponse throws on, makes
                // the exception message the returned string.
                return ex.Message;
            }
            return result;

        }
        /// <summary>
        /// Posts jsonParas, URL-encoded, as the value of a single form field named paramaters, and
        /// returns the inner XML of the reply's root element.
        /// </summary>
        public string Post(string url, string jsonParas)
        {
            string strURL = url;
            HttpWebRequest request;
            //创建一个HTTP请求  
            request = (HttpWebRequest)WebRequest.Create(strURL);
            //Post请求方式  
            request.Method = "POST";
            //内容类型  
            request.ContentType = "application/x-www-form-urlencoded";

            //设置参数，并进行URL编码 
            string paraUrlCoded = HttpUtility.UrlEncode("paramaters");   //System.Web

            // Both the field name and the JSON are URL-encoded; for example, {"a":1} becomes
            // %7b%22a%22%3a1%7d.
            paraUrlCoded += "=" + HttpUtility.UrlEncode(jsonParas);

            byte[] payload;
            //将Json字符串转化为字节  
            payload = System.Text.Encoding.UTF8.GetBytes(paraUrlCoded);
            //设置请求的ContentLength   
            request.ContentLength = payload.Length;
            //发送请求，获得请求流 
            Stream writer;
            try
            {
                writer = request.GetRequestStream();//获取用于写入请求数据的Stream对象
            }
            catch (Exception)
            {
                writer = null;
                Console.Write("连接服务器失败!");
                // If the request stream cannot be opened, a console message is written and an
                // empty string is returned.
                return "";
            }
            //将请求参数写入流
            writer.Write(payload, 0, payload.Length);
            writer.Close();//关闭请求流
            String strValue = "";//strValue为http响应所返回的字符流
            HttpWebResponse response;
            try
            {
                //获得响应流
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // An HTTP error status still carries a reply body, which is read the same way.
                // Only a failure with no response at all returns the empty string.
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    return strValue;
                }
            }
            Stream s = response.GetResponseStream();
            // The reply must be XML. MoveToContent skips to the root element, and ReadInnerXml
            // returns its content without the root tags.
            XmlTextReader Reader = new XmlTextReader(s);
            Reader.XmlResolver = null;
            //将文件指针指向元素内容 
            Reader.MoveToContent();
            //读取节点文本值 
            strValue = Reader.ReadInnerXml();
            //关闭文件流
            Reader.Close();
            s.Close();

            return strValue;

        }
        /// <summary>
        ///  HttpWebRequest:验证是否做证书验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts a certificate only when the SSL policy reported no errors.
            return errors == SslPolicyErrors.None;
        }

        private static void addFileInfo(MemoryStream memStream, string[] filePathArray, string boundary)
        {

        }
        /// <summary>
        /// Writes each pair as a multipart part: a CRLF, --boundary, a Content-Disposition header
        /// naming the field, a blank line, then the value, all in UTF-8. A null or empty dictionary
        /// writes nothing, and this method never writes the closing boundary.
        /// </summary>
        private static void addFormData(MemoryStream memStream, IDictionary<string, string> formDataDict, string boundary)
        {
            if (formDataDict == null || formDataDict.Keys.Count == 0)
            {
                return;
            }

            string formdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            string strValue = string.Empty;
            byte[] bytes = null;

            foreach (string key in formDataDict.Keys)
            {
                strValue = string.Format(formdataTemplate, key, formDataDict[key]);
                bytes = Encoding.UTF8.GetBytes(strValue);
                memStream.Write(bytes, 0, bytes.Length);
            }
        }
        /// <summary>
        /// Joins pairs as name=value with &amp;, skipping any pair whose name or value is null or
        /// empty. Names are written as given; only values are URL-encoded. For example, {a:"x y",
        /// b:"", c:"1"} gives a=x+y&amp;c=1. Pair order follows the dictionary's enumeration order,
        /// and the signature from GetSign depends on that order.
        /// </summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            StringBuilder postData = new StringBuilder();
            Boolean hasParam = false;

            IEnumerator<KeyValuePair<string, string>> dem = parameters.GetEnumerator();
            while (dem.MoveNext())
            {
                string name = dem.Current.Key;
                string value = dem.Current.Value;
                // 忽略参数名或参数值为空的参数    
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    if (hasParam)
                    {
                        postData.Append("&");
                    }
                    postData.Append(name);
                    postData.Append("=");
                    string escapedValue = null;
                    try
                    {
                        escapedValue = HttpUtility.UrlEncode(value, Encoding.UTF8);
                    }
                    catch
                    {
                        // Used only if UrlEncode throws; this fallback encodes a space as %20
                        // instead of +.
                        escapedValue = Uri.EscapeDataString(value);
                    }
                    postData.Append(escapedValue);
                    hasParam = true;
                }
            }

            return postData.ToString();
        }
        /// <summary>
        /// Sets keep-alive, a 15000 ms (15 s) timeout and a JSON content type, which callers may
        /// override.
        /// </summary>
        private static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            req.Timeout = 15000;
            req.ContentType = "application/json";

            return req;
        }
       
        /// <summary>
        /// Reads the whole reply in the given encoding. The reader, stream and response are all
        /// closed in finally, even when reading throws.
        /// </summary>
        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
             
            Stream stream = null;
            StreamReader reader = null;
            try
            {
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                return reader.ReadToEnd();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Close();
                }
            }
        }
        public string Unicode2String(string source)
        {
            return new Regex(@"\\u([0-9A-F]{4})", RegexOptions.IgnoreCase | RegexOptions.Compiled).Replace(
                   source, x => string.Empty + Convert.ToChar(Convert.ToUInt16(x.Result("$1"), 16)));
        }
        /// <summary>
        /// Takes the local current time and converts it to milliseconds since the Unix epoch using
        /// ConvertDateTimeToInt.
        /// </summary>
        public static string GetTimeStamp()
        {
            DateTime now = DateTime.Now;
            return ConvertDateTimeToInt(now).ToString();

        }
        /// <summary>
        /// Ticks are 100 ns, so dividing by 10000 gives milliseconds, e.g. 1 second after the epoch
        /// gives 1000. Current dates give 13 digits. The time is converted to UTC so that the UTC
        /// epoch can be subtracted from it.
        /// </summary>
        public static long ConvertDateTimeToInt(DateTime time)
        {
            DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            long lTime = (time.ToUniversalTime().Ticks - dtStart.Ticks) / 10000;            //除10000调整为13位      
            return lTime;
        }

        /// <summary>
        /// Builds the same query string as the post body, skipping empty values, and passes it with
        /// the secret to PostDateFunc.HmacSHA256. That call's result is the sign value.
        /// </summary>
        public static string GetSign(IDictionary<string, string> parames, string secret)
        {
            var query = BuildQuery(parames);
            var sign = PostDateFunc.HmacSHA256(query, secret);
            return sign;
           
        }

       
    }
}
