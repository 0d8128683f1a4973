// Stand-in for the Taobao open-platform (TOP) SDK: the client. It signs the request the way the
// platform's public documentation describes (MD5 over the sorted parameters, wrapped in the app
// secret), posts it to the server URL it is given and parses the JSON reply.
// See README, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Top.Api.Util;

namespace Top.Api
{
    public class DefaultTopClient
    {
        private string _serverUrl;
        private string _appKey;
        private string _appSecret;
        private string _proxyPassword;
        private WebUtils _webUtils = new WebUtils();

        /// <param name="serverUrl">接口地址（平台网关或代理）</param>
        /// <param name="proxyPassword">代理服务器的验证密码，随请求发送；为空则不发送</param>
        public DefaultTopClient(string serverUrl, string appKey, string appSecret, string proxyPassword)
        {
            this._serverUrl = serverUrl;
            this._appKey = appKey;
            this._appSecret = appSecret;
            this._proxyPassword = proxyPassword;
        }

        /// <summary>
        /// 用授权码 session 调用接口；网络出错时返回错误响应（ErrCode 为 "-1"，ErrMsg 为出错原因）
        /// </summary>
        public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse
        {
            TopDictionary txtParams = new TopDictionary(request.GetParameters());
            txtParams.Add(Constants.METHOD, request.GetApiName());
            txtParams.Add(Constants.APP_KEY, this._appKey);
            txtParams.Add(Constants.SESSION, session);
            txtParams.Add(Constants.TIMESTAMP, DateTime.Now.ToString(Constants.DATE_TIME_FORMAT));
            txtParams.Add(Constants.FORMAT, Constants.FORMAT_JSON);
            txtParams.Add(Constants.VERSION, "2.0");
            txtParams.Add(Constants.SIGN_METHOD, Constants.SIGN_METHOD_MD5);
            // The SDK's own client takes no proxy password and sends no such parameter; here it is
            // always added and, when non-empty, also enters the sign computed on the next line.
            txtParams.Add(Constants.PROXY_PASSWORD, this._proxyPassword);
            txtParams.Add(Constants.SIGN, SignTopRequest(txtParams, this._appSecret));

            string body;
            try
            {
                body = this._webUtils.DoPost(this._serverUrl, txtParams);
            }
            catch (Exception ex)
            {
                T errResponse = Activator.CreateInstance<T>();
                errResponse.ErrCode = "-1";
                errResponse.ErrMsg = ex.Message;
                return errResponse;
            }
            return TopJsonParser.Parse<T>(body, request.GetApiName());
        }

        /// <summary>
        /// 签名：参数按名排序，名和值依次连起来，前后各加 secret，取 MD5，写成大写十六进制；空值与 sign 自身不参与
        /// </summary>
        private static string SignTopRequest(IDictionary<string, string> parameters, string secret)
        {
            SortedDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
            StringBuilder query = new StringBuilder(secret);
            foreach (KeyValuePair<string, string> kv in sortedParams)
            {
                if (kv.Key != Constants.SIGN && !string.IsNullOrEmpty(kv.Key) && !string.IsNullOrEmpty(kv.Value))
                {
                    query.Append(kv.Key).Append(kv.Value);
                }
            }
            query.Append(secret);

            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
                StringBuilder result = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    result.Append(bytes[i].ToString("X2"));
                }
                return result.ToString();
            }
        }
    }
}
