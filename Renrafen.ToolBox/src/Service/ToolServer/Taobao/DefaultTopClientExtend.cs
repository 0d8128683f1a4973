/*
 * A TOP client bound to one session key, so callers pass only the request. It repeats a call while
 * the response body comes back empty.
 */
using Top.Api;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// 淘宝接口客户端：带上店铺的授权码（sessionKey）调用，未收到服务器回复时重试
    /// </summary>
    internal class DefaultTopClientExtend : DefaultTopClient
    {
        private string _sessionKey;

        /// <summary>
        /// Two retries means a call is made at most three times in total.
        /// </summary>
        private int _retryTimes = 2;

        internal DefaultTopClientExtend(string serverUrl, string appKey, string appSecret, string proxyPassword, string sessionKey)
            : base(serverUrl, appKey, appSecret, proxyPassword)
        {
            this._sessionKey = sessionKey;
        }

        /// <summary>
        /// 用本店铺的授权码调用；未收到回复（网络错误）时最多再试两次，平台的错误回复原样返回
        /// </summary>
        public T ExecuteWithRetry<T>(ITopRequest<T> request) where T : TopResponse
        {
            T response = this.Execute(request, this._sessionKey);
            // An empty Body is taken as no reply. Any body, including an error reply from the
            // platform, ends the loop.
            for (int i = 0; i < this._retryTimes && string.IsNullOrEmpty(response.Body); i++)
            {
                response = this.Execute(request, this._sessionKey);
            }
            return response;
        }
    }
}
