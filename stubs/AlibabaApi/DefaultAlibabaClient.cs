// Stand-in for the 1688 open-platform SDK: the client. It signs the request the way the
// platform's public documentation describes (HMAC-SHA1 with the app secret over the url path
// followed by the sorted parameters' names and values), posts it to
// <server url>/param2/1/<namespace>/<api name>/<app key> and parses the JSON reply.
// See README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Alibaba.Api.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Alibaba.Api
{
    public class DefaultAlibabaClient
    {
        /// <summary>
        /// 本机时间与平台时间之差（本机减平台）；请求的时间戳按它校正
        /// </summary>
        public static TimeSpan TIME_SPAN = TimeSpan.Zero;

        private const string URL_PATH_PREFIX = "param2/1/";
        private const string ACCESS_TOKEN = "access_token";
        private const string TIMESTAMP = "_aop_timestamp";
        private const string SIGNATURE = "_aop_signature";

        /// <summary>代理服务器的验证密码参数（与 014 中其他代理请求同名）</summary>
        private const string PROXY_PASSWORD = "renrafenPassword";

        private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private string _serverUrl;
        private string _appKey;
        private string _appSecret;
        private string _proxyPassword;
        private WebUtils _webUtils = new WebUtils();

        /// <param name="serverUrl">接口地址（平台网关 .../openapi 或代理）</param>
        /// <param name="proxyPassword">代理服务器的验证密码，随请求发送；为空则不发送</param>
        public DefaultAlibabaClient(string serverUrl, string appKey, string appSecret, string proxyPassword)
        {
            this._serverUrl = serverUrl;
            this._appKey = appKey;
            this._appSecret = appSecret;
            this._proxyPassword = proxyPassword;
        }

        /// <summary>
        /// 用授权码 session 调用接口；网络出错时返回错误响应（Status.Code 为 "-1"，Message 为出错原因）
        /// </summary>
        public T Execute<T>(IAlibabaRequest<T> request, string session) where T : AlibabaResponse
        {
            string urlPath = URL_PATH_PREFIX + request.GetApiName() + "/" + this._appKey;

            AlibabaDictionary txtParams = new AlibabaDictionary(request.GetParameters());
            txtParams.Add(ACCESS_TOKEN, session);
            long timestamp = (long)((DateTime.Now - TIME_SPAN).ToUniversalTime() - EPOCH).TotalMilliseconds;
            txtParams.Add(TIMESTAMP, timestamp);
            txtParams.Add(PROXY_PASSWORD, this._proxyPassword);
            txtParams.Add(SIGNATURE, Sign(urlPath, txtParams, this._appSecret));

            string body;
            try
            {
                body = this._webUtils.DoPost(this._serverUrl.TrimEnd('/') + "/" + urlPath, txtParams);
            }
            catch (Exception ex)
            {
                T errResponse = Activator.CreateInstance<T>();
                errResponse.Status = new AlibabaStatus { Code = "-1", Message = ex.Message };
                return errResponse;
            }
            return Parse<T>(body);
        }

        /// <summary>
        /// 签名：url 路径后接按名排序的参数名和值，以 app secret 为密钥做 HMAC-SHA1，写成大写十六进制；_aop_signature 自身不参与
        /// </summary>
        private static string Sign(string urlPath, IDictionary<string, string> parameters, string secret)
        {
            SortedDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
            StringBuilder factor = new StringBuilder(urlPath);
            foreach (KeyValuePair<string, string> kv in sortedParams)
            {
                if (kv.Key != SIGNATURE)
                {
                    factor.Append(kv.Key).Append(kv.Value);
                }
            }

            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secret ?? string.Empty)))
            {
                byte[] bytes = hmac.ComputeHash(Encoding.UTF8.GetBytes(factor.ToString()));
                StringBuilder result = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    result.Append(bytes[i].ToString("X2"));
                }
                return result.ToString();
            }
        }

        /// <summary>
        /// 把回复解析成 T；平台的错误回复（error_code/error_message）写入 Status；Body 保存原文
        /// </summary>
        private static T Parse<T>(string body) where T : AlibabaResponse
        {
            JObject root = null;
            if (!string.IsNullOrEmpty(body))
            {
                using (JsonTextReader reader = new JsonTextReader(new StringReader(body)))
                {
                    reader.DateParseHandling = DateParseHandling.None;
                    root = JObject.Load(reader);
                }
            }

            T response;
            if (root == null)
            {
                response = Activator.CreateInstance<T>();
            }
            else
            {
                response = root.ToObject<T>();
                if (root["error_code"] != null)
                {
                    response.Status = new AlibabaStatus { Code = (string)root["error_code"], Message = (string)root["error_message"] };
                }
            }
            response.Body = body;
            return response;
        }
    }
}
