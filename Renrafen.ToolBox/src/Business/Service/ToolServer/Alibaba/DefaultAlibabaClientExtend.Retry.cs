using Alibaba.Api;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    internal partial class DefaultAlibabaClientExtend : DefaultAlibabaClient
    {
        /// <summary>
        /// 用本店铺的授权码调用；未收到服务器回复（Body 为空）时重试，共最多 RetryTimes 次
        /// </summary>
        public T ExecuteWithRetry<T>(IAlibabaRequest<T> request, int retryTime) where T : AlibabaResponse
        {
            T response = this.Execute(request, this._session);
            if (string.IsNullOrEmpty(response.Body) && retryTime + 1 < RetryTimes)
            {
                return this.ExecuteWithRetry(request, retryTime + 1);
            }
            return response;
        }
    }
}
