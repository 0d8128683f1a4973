/*
 * Sends a request's signed parameters to a server and turns the reply into a typed response
 * object. PDDClient.Execute asks the request for its complete parameter set, then sends it as a
 * GET query string or as a POST form body. It parses the returned text as JSON or XML, stores the
 * raw text on the result, and appends any sub-message to the error message. PDDDictionary is the
 * parameter map: its Add formats typed values as text and drops null or empty entries. The
 * remaining classes are JSON mappings for order, item and SKU data, plus static endpoint
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json.Converters;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace PDDSDK
{
    public class PDDClient
    {
        public const string OrgName = "Org-Name";

        public const string METHOD = "method";
        public const string USERKEY = "userKey"; 
        public const string TIMESTAMP = "timestamp";
        public const string UserEncryptKey = "userEncryptKey"; 
        public const string SIGN = "sign";
        /// <summary>
        /// Default for format. Execute compares format to this value with a case-sensitive Equals,
        /// so any other value, including "JSON", selects the XML parser.
        /// </summary>
        public const string FORMAT_JSON = "json";
        /// <summary>
        /// Base endpoint. A GET appends "?" and the query to it, and a POST sends to it unchanged.
        /// </summary>
        private string serverUrl = "";
        private string appkey;
        private string appsecret;
        /// <summary>
        /// Passed with appkey and appsecret to each request's GetParameters, which puts it into the
        /// signed parameters.
        /// </summary>
        private string token;
        private string method;
        private string format = FORMAT_JSON;

        /// <summary>
        /// 构造函数
        /// <para>运行<see cref="Execute"/>或<see cref="Execute{TResponse}"/>，将在内部构建请求路径</para>
        /// </summary>
        /// <param name="serverUrl">服务地址</param>
        /// <param name="appKey">分配给应用的AppKey</param>
        /// <param name="appSecret">分配给应用的AppSecret</param>
        public PDDClient(string serverUrl, string appkey, string appsecret, string token)
        {
            this.appkey = appkey;
            this.appsecret = appsecret;
            this.token = token;
            this.serverUrl = serverUrl;
        }

        /// <summary>
        /// Overload that also sets the response format. The other constructor keeps JSON parsing.
        /// </summary>
        public PDDClient(string serverUrl, string appkey, string appsecret, string token, string format)
            : this( serverUrl, appkey, appsecret,token)
        {
            this.format = format;
        }

        #region response
        /// <summary>
        /// Shorthand for the two-argument Execute with no file paths.
        /// </summary>
        public T Execute<T>(Request.IPDDRequest<T> request) where T : Response.PDDResponse
        {
            return this.Execute<T>(request, null);
        }

        /// <summary>
        /// 调用API接口，返回TResponse的实例
        /// </summary>
        /// <typeparam name="TResponse">返回值类型</typeparam>
        /// <param name="request">请求实例</param>
        /// <param name="filePathArray">文件路径</param>
        /// <returns>TResponse的实例</returns>
        public T Execute<T>(Request.IPDDRequest<T> request, string[] filePathArray) where T : Response.PDDResponse
        {
            // The request builds the full parameter set itself, including timestamp and sign. The
            // client adds nothing to it.
            var parms = request.GetParameters(appkey,appsecret,token);
            string resp = string.Empty;
            // The copy goes through the base Dictionary constructor, so entries with empty values
            // survive here and are only dropped later by BuildQuery.
            PDDDictionary parameters = new PDDDictionary(parms);
            // 发送请求
            if (request.GetMethod() == "GET")
            {
                // A GET that fails in transport returns a substitute error body with code 100,
                // which is then parsed like a real reply.
                resp = sendByGet(serverUrl, parameters);
            }
            else
            {
                // Any method string other than exactly "GET", such as "get" or "POST", is sent as
                // a form POST. A failed POST returns an empty string instead of throwing, and that
                // empty text goes to the parser.
                resp = sendByPost(serverUrl, parameters);
            }
            T resultResponse;
            Parser.IPDDParser parser = new Parser.PDDParser();
            if (!FORMAT_JSON.Equals(this.format))
            {
                // 解析返回结果
                 resultResponse = parser.ParseToXml<T>(resp);
             }
            else
            {
                resultResponse = parser.ParseToJson<T>(resp);
            }
            
            // Keeps the raw reply text next to the parsed fields, for callers that need values the
            // response type does not map.
            resultResponse.Body = resp;
            // Example: error_msg "invalid sign" with Sub_Msg "timestamp expired" becomes "invalid
            // sign,timestamp expired". An empty error_msg is simply replaced by Sub_Msg. Nothing
            // changes when no error object was parsed or Sub_Msg is empty.
            if (resultResponse.errorResponse != null && !string.IsNullOrEmpty(resultResponse.errorResponse.Sub_Msg))
            {
                if (!string.IsNullOrEmpty(resultResponse.errorResponse.error_msg))
                {
                    resultResponse.errorResponse.error_msg = resultResponse.errorResponse.error_msg + "," + resultResponse.errorResponse.Sub_Msg;
                }
                else
                {
                    resultResponse.errorResponse.error_msg = resultResponse.errorResponse.Sub_Msg;
                }
            }
            return resultResponse;
        }

        /// <summary>  
        /// 以 HttpGet 请求形式获取响应码  
        /// </summary>  
        /// <param name="url">请求URL地址</param>  
        private string sendByGet(string url, IDictionary<string, string> formDataDict)
        {
            string responseCode = "";
            try
            {
                string sURL = "";
                // BuildQuery skips empty names and values, so with no usable parameters the
                // address still ends in "?".
                sURL = url + "?" + BuildQuery(formDataDict);
                HttpWebRequest request = null;
                // Called in both send paths, before the HttpWebRequest is created.
                PDDSDK.Util.PDDUtil.SetCertificatePolicy();
                request = GetWebRequest(sURL, "GET");
                // Replaces the JSON content type set by GetWebRequest. A GET sends no body here.
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Decodes with the charset the server declares, or UTF-8 when the header has none.
                // An unrecognised charset name makes GetEncoding throw, which lands in the catch.
                string encoding = response.CharacterSet;
                if (string.IsNullOrEmpty(encoding))
                {
                    encoding = "UTF-8";
                }
                Encoding _encoding = Encoding.GetEncoding(encoding);
                responseCode = GetResponseAsString(response, _encoding);
                responseCode = Unicode2String(responseCode);
            }
            catch (Exception err)
            {
                // Builds a substitute body from the exception message with code "100", so the
                // caller gets a parsed response object instead of an exception.
                responseCode = "{\"message\":'" + err.Message + "',\"code\":\"100\"}";
            }
            return responseCode;
        }
        /// <summary>  
        /// 以 HttpPost 请求形式获取响应码  
        /// </summary>  
        /// <param name="url">请求URL地址</param>  
        /// <param name="parameters">请求参数键值对字符串</param>  
        private string sendByPost(string url, IDictionary<string, string> parameters)
        {
            string responseCode = "";
            try
            {
                
                PDDSDK.Util.PDDUtil.SetCertificatePolicy();
                HttpWebRequest request = GetWebRequest(url, "POST");
                byte[] bs = null;
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // The same urlencoded string used for GET queries becomes the POST body, encoded
                // as UTF-8 and written in one call.
                string query = BuildQuery(parameters);
                bs = Encoding.UTF8.GetBytes(query);
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(bs, 0, bs.Length);
                // The request stream is closed before GetResponse, which then completes the
                // request and waits for the reply.
                reqStream.Close();
                reqStream.Dispose();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string encoding = response.CharacterSet;
                if (string.IsNullOrEmpty(encoding))
                {
                    encoding = "UTF-8";
                }
                Encoding _encoding = Encoding.GetEncoding(encoding);
                responseCode = GetResponseAsString(response, _encoding);
            }
            catch (Exception)
            {
            }
            // Empty whenever any step above threw, because the catch discards the exception.
            return responseCode;
        }
        /// <summary>
        /// Matches the RemoteCertificateValidationCallback signature and accepts a server
        /// certificate only when no SSL policy error is reported.
        /// </summary>
        public  bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
        #region 文件处理
        //文件处理
        private static void addFileInfo(MemoryStream memStream, string[] filePathArray, string boundary)
        {
        }
        #endregion
        #region 请求处理
        //请求处理
        private static void addFormData(MemoryStream memStream, IDictionary<string, string> formDataDict, string boundary)
        {
            // 文本格式的请求处理
            if (formDataDict == null || formDataDict.Keys.Count == 0)
            {
                // Nothing is written for a null or empty dictionary.
                return;
            }
            // 文本处理格式，包括Key和Value
            string formDataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            string formDataStr = string.Empty;
            byte[] temp = null;
            foreach (string tempStr in formDataDict.Keys)
            {
                // Each field becomes one multipart part: CRLF, "--" plus the boundary, a
                // Content-Disposition line naming the key, a blank line, then the raw value. For
                // key a, value 1 and boundary X this gives CRLF "--X" CRLF, the header, two CRLFs,
                // then "1".
                formDataStr = string.Format(formDataTemplate, tempStr, formDataDict[tempStr]);
                // 写入headers
                temp = Encoding.UTF8.GetBytes(formDataStr);
                // Parts are appended in dictionary enumeration order, encoded as UTF-8.
                memStream.Write(temp, 0, temp.Length);
            }
        }
        #endregion
        /// <summary>
        /// Builds an application/x-www-form-urlencoded string that serves as both the GET query and
        /// the POST body. Example: a="1", b="", c="x y" gives "a=1&amp;c=x+y". The pair b is
        /// skipped, and no stray "&amp;" appears because the separator is added only before a pair
        /// that follows one already written.
        /// </summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            
            StringBuilder postData = new StringBuilder();
            bool hasParam = false;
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
                    // Names are written as they are. Only values pass through URL encoding.
                    postData.Append(name);
                    postData.Append("=");
                    string encoded = null;
                    try
                    {
                        // HttpUtility.UrlEncode writes spaces as "+" and UTF-8 bytes as lowercase
                        // %xx escapes. If it throws, Uri.EscapeDataString is used instead, which
                        // writes spaces as %20.
                        encoded = System.Web.HttpUtility.UrlEncode(value,Encoding.UTF8);
                    }
                    catch
                    {
                        encoded = Uri.EscapeDataString(value);
                    }
                    postData.Append(encoded);
                    hasParam = true;
                }
            }
            
            return postData.ToString();
        }
        private static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            // Timeout is in milliseconds, so 15 seconds for GetResponse and GetRequestStream.
            req.Timeout = 15000;
            // Both send methods overwrite this with the form-urlencoded content type.
            req.ContentType = "application/json";
            return req;
        }
        /// <summary>
        /// Reads the whole body as text in the given encoding. The finally block closes the reader,
        /// the stream and the response even if reading throws, so each response can be read only
        /// once.
        /// </summary>
        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应  
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                return reader.ReadToEnd();
            }
            finally
            {
                // 释放资源  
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
                if (rsp != null) rsp.Close();
            }
        }
        /// <summary>
        /// Seconds since the Unix epoch, taken from UtcNow. Convert.ToInt64 rounds the fractional
        /// seconds to the nearest whole second rather than truncating them.
        /// </summary>
        private static string GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }
        /// <summary>
        /// Joins six draws of Random.Next(0, 9), whose upper bound is exclusive, into a
        /// six-character digit string.
        /// </summary>
        private static string GetRandomNums()
        {
            Random rd = new Random();
            string RandomStr = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                RandomStr += rd.Next(0, 9);
            }
            return RandomStr;
        }
        #endregion
        public string Unicode2String(string source)
        {
            return new Regex(@"\\u([0-9A-F]{4})", RegexOptions.IgnoreCase | RegexOptions.Compiled)
                .Replace(
                    source, x => string.Empty + Convert.ToChar(Convert.ToUInt16(x.Result("$1"), 16)));
        }
    }

    /// <summary>
    /// 参数字典类
    /// </summary>
    public class PDDDictionary : Dictionary<string, string>
    {
        /// <summary>
        /// 24-hour format with no time-zone part, used for DateTime values passed to Add(string,
        /// object).
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public PDDDictionary() : base() { }
        /// <summary>
        /// Copies entries through the base constructor, which bypasses the empty-value filter in
        /// Add(string, string).
        /// </summary>
        public PDDDictionary(IDictionary<string, string> dictionary) : base(dictionary) { }

        /// <summary>
        /// 添加键及值
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void Add(string key, object value)
        {
            // A boxed int, long, double, bool or DateTime matches its nullable check, so 42
            // becomes "42". Any other object falls through to ToString.
            string val;
            if (value == null)
            {
                val = null;
            }
            else if (value is string)
            {
                val = (string)value;
            }
            else if (value is DateTime?)
            {
                val = ((DateTime?)value).Value.ToString(DATE_TIME_FORMAT);
            }
            else if (value is int?)
            {
                val = ((int?)value).Value.ToString();
            }
            else if (value is long?)
            {
                val = ((long?)value).Value.ToString();
            }
            else if (value is double?)
            {
                // Uses the current culture, so the decimal separator follows the thread's culture
                // settings.
                val = ((double?)value).Value.ToString();
            }
            else if (value is bool?)
            {
                // Lowercased so that booleans are sent as true/false instead of True/False.
                val = ((bool?)value).Value.ToString().ToLower();
            }
            else
            {
                val = value.ToString();
            }
            // Goes through the string overload, so a null value or empty text is dropped instead
            // of stored.
            Add(key, val);
        }
        /// <summary>
        /// 添加键及值
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public new void Add(string key, string value)
        {
            // Skips null or empty keys and values, but a duplicate key still reaches
            // Dictionary.Add and throws ArgumentException. Collection initializers on a
            // PDDDictionary use this overload. Calls made through an IDictionary or Dictionary
            // reference reach the base Add and skip the filter, because this method hides the base
            // Add rather than overriding it.
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                base.Add(key, value);
            }
        }


        /// <summary>
        /// Copies each pair through the filtering Add. Null or empty input is ignored.
        /// </summary>
        public void AddAll(IDictionary<string, string> dict){
            if (dict != null && dict.Count > 0)
            {
                IEnumerator<KeyValuePair<string, string>> dem = dict.GetEnumerator();
                while (dem.MoveNext())
                {
                    KeyValuePair<string, string> item = dem.Current;
                    this.Add(item.Key, item.Value);
                }
            }
            
        }
    }

    #region Order
    /// <summary>
    /// JSON shape holding one order under "order", together with the raw reply text.
    /// </summary>
    public class OrderGetResponse
    {

        private Order order;

        /**
         * 订单详情
         */
        [JsonProperty("order")]
        public Order Order
        {
            get { return this.order; }
            set { this.order = value; }
        }


        private string body;
        public string Body
        {
            get { return this.body; }
            set { this.body = value; }
        }
    }

    /// <summary>
    /// JSON mapping for one goods line. Every field is a string, so prices and counts are held as
    /// text. Variants are listed in skuList.
    /// </summary>
    public class Item
    {
        private string goodsID;
        private string skuCode;
        private string goodsName;
        private string goodsPrice;
        private string goodsSpec;
        private string goodsCount;
        private string goodsRemark;
        private string goodsImg;
        private string skuId;
        private string quantity;
        private string _isSku;
        private string _num;
        private string outerGoodsCode;
        private IList<Sku> _skuList;

        [JsonProperty("goodsID")]
        public string GoodsID
        {
            get { return this.goodsID; }
            set { this.goodsID = value; }
        }

        [JsonProperty("skuCode")]
        public string SkuCode
        {
            get { return this.skuCode; }
            set { this.skuCode = value; }
        }

        [JsonProperty("goodsName")]
        public string GoodsName
        {
            get { return this.goodsName; }
            set { this.goodsName = value; }
        }

        [JsonProperty("goodsPrice")]
        public string GoodsPrice
        {
            get { return this.goodsPrice; }
            set { this.goodsPrice = value; }
        }

        [JsonProperty("goodsSpec")]
        public string GoodsSpec
        {
            get { return this.goodsSpec; }
            set { this.goodsSpec = value; }
        }

        [JsonProperty("goodsCount")]
        public string GoodsCount
        {
            get { return this.goodsCount; }
            set { this.goodsCount = value; }
        }

        [JsonProperty("goodsRemark")]
        public string GoodsRemark
        {
            get { return this.goodsRemark; }
            set { this.goodsRemark = value; }
        }

        [JsonProperty("goodsImg")]
        public string GoodsImg
        {
            get { return this.goodsImg; }
            set { this.goodsImg = value; }
        }

        [JsonProperty("skuId")]
        public string SkuId
        {
            get { return this.skuId; }
            set { this.skuId = value; }
        }

        [JsonProperty("quantity")]
        public string Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }

        [JsonProperty("isSku")]
        public string isSku
        {
            get { return this._isSku; }
            set { this._isSku = value; }
        }

        [JsonProperty("num")]
        public string num
        {
            get { return this._num; }
            set { this._num = value; }
        }

        [JsonProperty("outerGoodsCode")]
        public string OuterGoodsCode
        {
            get { return this.outerGoodsCode; }
            set { this.outerGoodsCode = value; }
        }

        [JsonProperty("skuList")]
        public IList<Sku> skuList
        {
            get
            {
                return this._skuList;
            }
            set
            {
                this._skuList = value;
            }
        }
    }

    /// <summary>
    /// One variant of an Item, identified by skuID and outerID, with its spec text and count.
    /// </summary>
    public class Sku
    {
        private string _spec;
        private string _skuID;
        private string _num;
        private string _outerID;
        [JsonProperty("spec")]
        public string spec
        {
            get
            {
                return this._spec;
            }
            set
            {
                this._spec = value;
            }
        }

        [JsonProperty("skuID")]
        public string skuID
        {
            get
            {
                return this._skuID;
            }
            set
            {
                this._skuID = value;
            }
        }

        /// <summary>
        /// Declared JSON name is capitalised here but lowercase "num" on Item, which changes the
        /// names written when serializing.
        /// </summary>
        [JsonProperty("Num")]
        public string Num
        {
            get { return this._num; }
            set { this._num = value; }
        }
        [JsonProperty("outerID")]
        public string outerID
        {
            get
            {
                return this._outerID;
            }
            set
            {
                this._outerID = value;
            }
        }
    }
    #endregion
    #region AppInfo 基本信息
    /// <summary>
    /// 基本信息
    /// </summary>
    public class AppInfo
    {
        /// <summary>
        /// Plain public static fields, so assigning one changes the endpoint for the whole process.
        /// The request classes read RequestNewUrl.
        /// </summary>
        public static string RenrafenRequestUrl = "";
        public static string RequestNewUrl = "http://open.yangkeduo.com/api/router";
        public static string RequestUrl = "http://mms.yangkeduo.com/api/common";
    }
    #endregion

}
