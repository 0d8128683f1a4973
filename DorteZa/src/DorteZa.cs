/*
 * Sends API requests for a shop and turns the replies into typed response objects. ShopeeClient
 * keeps the app key, secret, shop id, an optional access token and a base URL. Execute takes a
 * request's parameters and api name and picks a PostDateFunc sender or its own GET helper by
 * matching substrings of that name. It then parses the reply text as JSON into T and records on it
 * the raw text, any sent-parameter text and the target URL. The HTTP helpers share GetWebRequest
 * for setup and GetResponseAsString for reading and closing each reply. InsertItemImgResponse maps
 * the JSON reply of an item-image insert.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Xml;
using System.Text;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using DorteZa.Request;
using DorteZa.Response;
using DorteZa.Parser;
using DorteZa.Util;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace DorteZa
{
    /// <summary>
    /// response模型
    /// </summary>
    public class InsertItemImgResponse: ShopeeResponse
    {
        /// <summary>
        /// Body报文格式
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("msg")]
        public string msg { get; set; }

        /// <summary>
        /// 全局唯一ID
        /// </summary>
        [JsonProperty("request_id")]
        public string request_id { get; set; }

        /// <summary>
        /// Item id
        /// </summary>
        [JsonProperty("item_id")]
        public long item_id { get; set; }

        /// <summary>
        /// last modified time
        /// </summary>
        [JsonProperty("modified_time")]
        public int modified_time { get; set; }

        /// <summary>
        /// Image id list
        /// </summary>
        [JsonProperty("images")]
        public IList<string> images { get; set; }
    }

    /// <summary>
    /// 接口调用客户端
    /// </summary>
    public class ShopeeClient
    {
        /// <summary>
        /// Only FORMAT_JSON is read inside this class, as the default and the test for format; code
        /// here never uses the other constants.
        /// </summary>
        public const string OrgName = "Org-Name";
        public const string METHOD = "method";
        public const string USERKEY = "userKey";
        public const string TIMESTAMP = "timestamp";
        public const string UserEncryptKey = "userEncryptKey";
        public const string SIGN = "sign";
        public const string FORMAT_JSON = "json";

        /// <summary>
        /// Execute passes the app key, secret and shop id unchanged into every PostDateFunc call it
        /// makes.
        /// </summary>
        private string appkey;
        private string appsecret;
        private string shopid;
        /// <summary>
        /// access_token stays null unless the five-argument constructor is used, and only the v2
        /// branches of Execute pass it on.
        /// </summary>
        private string access_token;
        private string method;
        private string serverUrl = "";
        /// <summary>
        /// format starts as FORMAT_JSON and nothing in the class changes it, so Execute parses
        /// replies as JSON.
        /// </summary>
        private string format = FORMAT_JSON;

        public ShopeeClient(string serverUrl, string appkey, string appsecret, string shopid)
        {
            this.serverUrl = serverUrl;
            this.appkey = appkey;
            this.appsecret = appsecret;
            this.shopid = shopid;
        }

        /// <summary>
        /// Chains to the four-argument constructor and then also stores access_token for the v2
        /// calls.
        /// </summary>
        public ShopeeClient(string serverUrl, string appkey, string appsecret, string shopid, string access_token)
            : this(serverUrl, appkey, appsecret, shopid)
        {
            this.serverUrl = serverUrl;
            this.appkey = appkey;
            this.appsecret = appsecret;
            this.shopid = shopid;
            this.access_token = access_token;
        }

        /// <summary>
        /// 时间转换为秒级时间戳
        /// </summary>
        public static int ConvertDateTimeInt(DateTime time)
        {
            // The time is converted to UTC and the epoch is in UTC, so DateTime.Now yields ordinary
            // Unix seconds.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The cast drops fractional seconds, so a time 90.9 s after the epoch gives 90.
            return (int)(time.ToUniversalTime() - startTime).TotalSeconds;
        }

        public T Execute<T>(IShopeeRequest<T> request) where T : ShopeeResponse
        {
            return Execute<T>(request, (string[])null);
        }

        public T Execute<T>(IShopeeRequest<T> request, string[] filePathArray) where T : ShopeeResponse
        {
            IDictionary<string, string> parameters = new ShopeeDictionary(request.GetParameters());
            // result, parameterText and requestUrl stay empty unless a branch fills them.
            // requestUrl is never set on the local-handler path, so ApiUrl is empty there.
            string result = string.Empty;
            string parameterText = string.Empty;
            string requestUrl = string.Empty;

            // A serverUrl naming the hard-coded host or localhost sends every request, with its
            // api name, through the handler page on that server and skips all api-name routing
            // below.
            if (serverUrl.Contains("203.0.113.10") || serverUrl.Contains("localhost"))
            {
                result = PostDateFunc.ServerPostData(serverUrl + "/Handlers/DefaultShopeeClientHandler.ashx", request.GetApiName(), appkey, appsecret, shopid, parameters, out parameterText);
            }
            else
            {
                // With serverUrl "X" and api name "/api/v1/fm_tn/get" the target is
                // "X/api/v1/fm_tn/get". With an empty serverUrl the request's own GetApiUrl is
                // used unchanged.
                if (string.IsNullOrEmpty(serverUrl))
                {
                    requestUrl = request.GetApiUrl();
                }
                else
                {
                    requestUrl = serverUrl + request.GetApiName();
                }

                // Routing tests substrings of the api name in order, and the first match wins.
                // Both auth checks run before the broader "v2" test, and only the final else uses
                // the ApiPostData overload that fills parameterText.
                if (request.GetApiName().Contains("auth/token/get"))
                {
                    // as gives null for any other request type with this name, so a token request
                    // under this name must be a GetAccessTokenRequest carrying its code.
                    GetAccessTokenRequest tokenRequest = request as GetAccessTokenRequest;
                    result = PostDateFunc.ApiPostDataAuth(requestUrl, appkey, appsecret, shopid, parameters, tokenRequest.code, request.GetApiName());
                }
                else if (request.GetApiName().Contains("auth/access_token/get"))
                {
                    // Same rule: only a V2_RefreshAccessTokenRequest may carry this name.
                    V2_RefreshAccessTokenRequest refreshRequest = request as V2_RefreshAccessTokenRequest;
                    result = PostDateFunc.ApiPostDataAuth(requestUrl, appkey, appsecret, shopid, parameters, refreshRequest.refresh_token, request.GetApiName());
                }
                else if (request.GetApiName().Contains("v2"))
                {
                    // These three chat read calls go out as GET through ApiGetData; the other v2
                    // names are posted.
                    if (request.GetApiName().Contains("/api/v2/chat/get_message")
                        || request.GetApiName().Contains("/api/v2/chat/get_conversation")
                        || request.GetApiName().Contains("/api/v2/chat/get_unread_conversation_count"))
                    {
                        result = PostDateFunc.ApiGetData(requestUrl, appkey, shopid, parameters, appsecret, access_token, request.GetApiName());
                        // Only get_message wraps its raw reply as the value of a "messages"
                        // property, so a reply [..] is parsed as {"messages":[..]}.
                        if (request.GetApiName().Contains("/api/v2/chat/get_message"))
                        {
                            result = "{\"messages\":" + result + "}";
                        }
                    }
                    else if (request.GetApiName().Contains("/api/v2/chat/upload_image"))
                    {
                        // Image upload and read_conversation each use their own PostDateFunc
                        // sender. Any other v2 name falls through to ApiPostData with the token.
                        result = PostDateFunc.ApiPostDataUploadPic(requestUrl, appkey, shopid, parameters, appsecret, access_token, request.GetApiName());
                    }
                    else if (request.GetApiName().Contains("/api/v2/chat/read_conversation"))
                    {
                        result = PostDateFunc.ApiPostDataNew(requestUrl, appkey, shopid, parameters, appsecret, access_token, request.GetApiName());
                    }
                    else
                    {
                        result = PostDateFunc.ApiPostData(requestUrl, appkey, shopid, parameters, appsecret, access_token, request.GetApiName());
                    }
                }
                else if (request.GetApiName().Contains("api/ShopeeChat/GetShopeeChatMsg"))
                {
                    // This route ignores serverUrl and builds the URL from the request. GetApiUrl
                    // "base/" is trimmed of slashes, then "/" and the name are added, giving
                    // "base/api/ShopeeChat/GetShopeeChatMsg".
                    requestUrl = request.GetApiUrl().Trim('/') + "/" + request.GetApiName();
                    // Unlike the other branches this uses the class's own GET helper, which
                    // reports errors as a code "100" JSON string rather than throwing.
                    result = sendByGet(requestUrl, parameters);
                }
                else
                {
                    result = PostDateFunc.ApiPostData(requestUrl, appkey, appsecret, shopid, parameters, out parameterText);
                }
            }

            // An empty reply is replaced by a fixed failure JSON with code "100", the same code
            // sendByGet reports, so the parser is never handed empty text.
            if (string.IsNullOrEmpty(result))
            {
                result = "{\"code\":\"100\",\"message\":\"请求失败\"}";
            }

            T response;
            IShopeeParser parser = new ShopeeParser();
            if (!FORMAT_JSON.Equals(format))
            {
                response = parser.ParseToXml<T>(result);
            }
            else
            {
                response = parser.ParseToJson<T>(result);
            }

            // Body keeps the raw reply text, including the wrapped get_message form or the
            // fallback JSON.
            if (response != null)
            {
                response.Body = result;
            }
            // parameterText is set only by the local-handler call and the final generic
            // ApiPostData call, so Parameter is left untouched on every other route.
            if (!string.IsNullOrEmpty(parameterText))
            {
                response.Parameter = parameterText;
            }
            response.ApiUrl = requestUrl;
            return response;
        }

        /// <summary>
        /// GET请求
        /// </summary>
        public string sendByGet(string url, IDictionary<string, string> formDataDict)
        {
            string result = "";
            try
            {
                string requestUrl = "";
                HttpWebRequest webRequest = null;
                // The query string is built by BuildQuery only when the dictionary has at least
                // one entry; an empty dictionary yields the bare url.
                if (formDataDict.Count > 0)
                {
                    requestUrl = url + "?" + BuildQuery(formDataDict);
                }
                else
                {
                    requestUrl = url;
                }

                ShopeeUtil.SetCertificatePolicy();
                webRequest = GetWebRequest(requestUrl, "GET");
                // Replaces the JSON content type that GetWebRequest sets by default.
                webRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                string charset = webResponse.CharacterSet;
                if (string.IsNullOrEmpty(charset))
                {
                    charset = "UTF-8";
                }
                Encoding encoding = Encoding.GetEncoding(charset);
                result = Unicode2String(GetResponseAsString(webResponse, encoding));
            }
            catch (Exception ex)
            {
                // Any failure is reported as a string holding the exception message and code "100"
                // instead of an exception. That includes a null dictionary and an HTTP error
                // status, which GetResponse throws as a WebException.
                result = "{\"message\":'" + ex.Message + "',\"code\":\"100\"}";
            }
            return result;
        }

        /// <summary>
        /// POST请求
        /// </summary>
        private string sendByPost(string url, IDictionary<string, string> parameters)
        {
            string result = "";
            try
            {
                ShopeeUtil.SetCertificatePolicy();
                HttpWebRequest webRequest = GetWebRequest(url, "POST");
                byte[] postData = null;
                webRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // The body is the form-encoded text from BuildQuery, so pairs with an empty name
                // or value are not sent.
                string query = BuildQuery(parameters);
                postData = Encoding.UTF8.GetBytes(query);
                Stream requestStream = webRequest.GetRequestStream();
                requestStream.Write(postData, 0, postData.Length);
                requestStream.Close();
                requestStream.Dispose();

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                string charset = webResponse.CharacterSet;
                if (string.IsNullOrEmpty(charset))
                {
                    charset = "UTF-8";
                }
                Encoding encoding = Encoding.GetEncoding(charset);
                result = GetResponseAsString(webResponse, encoding);
            }
            catch (Exception)
            {
            }
            // Any exception leaves result empty, so a failed post returns an empty string.
            return result;
        }

        /// <summary>
        /// Posts jsonParas URL-encoded under the single form field "paramaters" and returns the
        /// inner XML of the reply's root element.
        /// </summary>
        public string Post(string url, string jsonParas)
        {
            string requestUrl = url;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";

            string postText = HttpUtility.UrlEncode("paramaters");
            postText = postText + "=" + HttpUtility.UrlEncode(jsonParas);
            byte[] postData = Encoding.UTF8.GetBytes(postText);
            webRequest.ContentLength = postData.Length;

            Stream requestStream;
            try
            {
                // If the request stream cannot be opened, a console message is written and an
                // empty string is returned.
                requestStream = webRequest.GetRequestStream();
            }
            catch (Exception)
            {
                requestStream = null;
                Console.Write("连接服务器失败!");
                return "";
            }
            requestStream.Write(postData, 0, postData.Length);
            requestStream.Close();

            string result = "";
            HttpWebResponse webResponse;
            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (WebException ex)
            {
                // An HTTP error status still carries a reply, so its body is read like a success.
                // Only a failure with no response returns empty.
                webResponse = ex.Response as HttpWebResponse;
                if (webResponse == null)
                {
                    return result;
                }
            }

            Stream responseStream = webResponse.GetResponseStream();
            XmlTextReader reader = new XmlTextReader(responseStream);
            // A null XmlResolver keeps the reader from fetching external DTDs or entities named in
            // the reply.
            reader.XmlResolver = null;
            reader.MoveToContent();
            // ReadInnerXml returns the root's content without the root's own tags: for
            // <r><a>1</a></r> the result is <a>1</a>.
            result = reader.ReadInnerXml();
            reader.Close();
            responseStream.Close();
            return result;
        }

        /// <summary>
        /// Matches the RemoteCertificateValidationCallback signature and accepts a certificate only
        /// when the SSL check reported no errors.
        /// </summary>
        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        private static void addFileInfo(MemoryStream memStream, string[] filePathArray, string boundary)
        {
        }

        /// <summary>
        /// Writes each pair as a multipart form-data part, starting with CRLF before its boundary.
        /// Boundary "b", key "k" and value "v" give CRLF--b CRLF Content-Disposition: form-data;
        /// name="k" CRLF CRLF v. No closing boundary is written, and a null or empty dictionary
        /// writes nothing.
        /// </summary>
        private static void addFormData(MemoryStream memStream, IDictionary<string, string> formDataDict, string boundary)
        {
            if (formDataDict == null || formDataDict.Keys.Count == 0)
            {
                return;
            }

            string formTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            string formItem = string.Empty;
            byte[] formBytes = null;
            foreach (string key in formDataDict.Keys)
            {
                formItem = string.Format(formTemplate, key, formDataDict[key]);
                formBytes = Encoding.UTF8.GetBytes(formItem);
                memStream.Write(formBytes, 0, formBytes.Length);
            }
        }

        /// <summary>
        /// 组装请求参数
        /// </summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            // Pairs are joined with "&" and a pair is skipped when its name or value is null or
            // empty; only values are URL-encoded. hasParam adds "&" only between written pairs:
            // {a:"x y", b:"", c:"1"} gives "a=x+y&c=1".
            bool hasParam = false;

            foreach (KeyValuePair<string, string> pair in parameters)
            {
                string name = pair.Key;
                string value = pair.Value;
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    if (hasParam)
                    {
                        query.Append("&");
                    }
                    query.Append(name);
                    query.Append("=");

                    string encodedValue = null;
                    try
                    {
                        encodedValue = HttpUtility.UrlEncode(value, Encoding.UTF8);
                    }
                    catch
                    {
                        // Uri.EscapeDataString is used only if UrlEncode throws, and it writes a
                        // space as %20 rather than +.
                        encodedValue = Uri.EscapeDataString(value);
                    }
                    query.Append(encodedValue);
                    hasParam = true;
                }
            }
            return query.ToString();
        }

        /// <summary>
        /// Shared setup for sendByGet and sendByPost: keep-alive, a 15000 ms timeout and a JSON
        /// content type that both callers replace with a form type.
        /// </summary>
        private static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = method;
            webRequest.KeepAlive = true;
            webRequest.UserAgent = "Top4Net";
            webRequest.Timeout = 15000;
            webRequest.ContentType = "application/json";
            return webRequest;
        }

        /// <summary>
        /// Reads the whole body with the given encoding. The finally block then closes the reader,
        /// the stream and the response itself, so the response cannot be read again after this
        /// call.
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

        private static string GetTimeStamp()
        {
            // The epoch DateTime has unspecified kind, but DateTime subtraction ignores kind, so
            // this gives whole Unix seconds from DateTime.UtcNow as a decimal string.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// Builds a six-character digit string with leading zeros kept, such as "048213".
        /// Random.Next(0, 9) excludes its upper bound, so each digit is 0 to 8.
        /// </summary>
        private static string GetRandomNums()
        {
            Random random = new Random();
            string nums = string.Empty;
            for (int index = 0; index < 6; index++)
            {
                nums = nums + random.Next(0, 9);
            }
            return nums;
        }

        /// <summary>
        /// Unicode转义字符转为字符串
        /// </summary>
        public string Unicode2String(string source)
        {
            Regex regex = new Regex("\\\\u([0-9A-F]{4})", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            return regex.Replace(source, match => string.Empty + Convert.ToChar(Convert.ToUInt16(match.Result("$1"), 16)));
        }
    }
}
