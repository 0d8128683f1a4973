using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;

namespace Renrafen.ToolBox.Business.Service.ToolServer.PDD
{
    partial class DefaultPDDClientExtend : PDDClient
    {
        /// <summary>
        /// 调用接口；未收到服务器回复（Body 为空）时重试，共最多 RetryNum 次，平台的错误回复原样返回
        /// </summary>
        public T ExecuteWithRetryTime<T>(IPDDRequest<T> request, int retryTime) where T : PDDResponse
        {
            T response = this.Execute(request);
            if (string.IsNullOrEmpty(response.Body) && retryTime + 1 < RetryNum)
            {
                return this.ExecuteWithRetryTime(request, retryTime + 1);
            }
            return response;
        }
    }
}
