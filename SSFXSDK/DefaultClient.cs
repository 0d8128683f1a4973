/*
 * Sends one API call to the distribution platform and turns the JSON reply into the typed
 * response. Execute derives the endpoint from the request class name. It merges the fixed account
 * fields, a timestamp and the request's serialised public properties into one ordinal-sorted map,
 * signs that map with the secret, and posts it as a UTF-8 form. Failures while sending, receiving
 * or parsing come back as a response object rather than an exception. The client holds only its
 * constructor settings, so one instance can serve many calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SSFXSDK.Client;

namespace SSFXSDK
{
    /// <summary>
    /// 分销平台客户端。POST {serverUrl}/{接口名}，表单参数为 app_key、user_name、sequence、timestamp、
    /// 业务参数（请求的公开属性，对象按 JSON 传），sign = MD5(appSecret + 按键名升序的 键值… + appSecret) 大写；
    /// 返回 JSON，字段与返回类同名。连不上服务器时 Code 为 "100"，Msg 为原因。
    /// </summary>
    public class DefaultClient
    {
        private string _serverUrl;
        private string _appKey;
        private string _appSecret;
        private string _userName;
        private string _sequence;

        public DefaultClient(string serverUrl, string appKey, string appSecret, string userName, string sequence)
        {
            _serverUrl = serverUrl;
            _appKey = appKey;
            _appSecret = appSecret;
            _userName = userName;
            _sequence = sequence;
        }

        public T Execute<T>(ISSFXRequest<T> request) where T : SSFXResponse, new()
        {
            // Example: CreateItemRelationRequest posts to {serverUrl}/CreateItemRelation. A class
            // name without the suffix is used whole.
            string apiName = request.GetType().Name;
            if (apiName.EndsWith("Request"))
            {
                apiName = apiName.Substring(0, apiName.Length - "Request".Length);
            }
            // Ordinal ordering keeps the signing order independent of culture. A request property
            // with the same name as a fixed field overwrites that field.
            SortedDictionary<string, string> parms = new SortedDictionary<string, string>(StringComparer.Ordinal);
            parms["app_key"] = _appKey;
            parms["user_name"] = _userName;
            parms["sequence"] = _sequence;
            parms["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (JProperty p in JObject.FromObject(request).Properties())
            {
                if (p.Value.Type != JTokenType.Null)
                {
                    // Null properties are left out. Strings are sent as they are, while numbers,
                    // booleans, objects and arrays go as compact JSON; for example, true becomes
                    // "true" and a list becomes [1,2].
                    parms[p.Name] = p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None);
                }
            }
            StringBuilder signText = new StringBuilder(_appSecret);
            StringBuilder query = new StringBuilder();
            foreach (KeyValuePair<string, string> p in parms)
            {
                // The signed text uses raw values and the query uses encoded ones. For example,
                // parameters a=1 and b=x sign appSecret + a1bx + appSecret.
                signText.Append(p.Key).Append(p.Value);
                query.Append(p.Key).Append('=').Append(HttpUtility.UrlEncode(p.Value, Encoding.UTF8)).Append('&');
            }
            signText.Append(_appSecret);
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter gives upper-case hex pairs joined by dashes, so removing the dashes
                // leaves the 32-character upper-case digest. sign comes last, after the trailing &
                // of the final parameter.
                query.Append("sign=").Append(BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(signText.ToString()))).Replace("-", ""));
            }

            string body = null;
            try
            {
                // A null server URL becomes empty and a trailing slash is trimmed, so base and
                // base/ give the same endpoint.
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create((_serverUrl ?? string.Empty).TrimEnd('/') + "/" + apiName);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                byte[] data = Encoding.UTF8.GetBytes(query.ToString());
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (WebResponse rsp = req.GetResponse())
                using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                // A body that deserialises to null, such as the literal null, still yields an
                // empty response so that Body can be attached.
                T result = JsonConvert.DeserializeObject<T>(body) ?? new T();
                result.Body = body;
                return result;
            }
            catch (Exception ex)
            {
                // Network errors, HTTP error statuses (GetResponse throws on those) and JSON
                // errors all become Code 100 with the exception message. Body holds the text only
                // if reading finished before parsing failed; otherwise it is null.
                T result = new T();
                result.Code = "100";
                result.Msg = ex.Message;
                result.Body = body;
                return result;
            }
        }
    }
}
