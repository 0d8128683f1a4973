using DorteZa;
using DorteZa.Request;
using DorteZa.Response;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Shopee
{
    internal partial class DefaultShopeeV2ClientExtend : ShopeeV2Client
    {
        /// <summary>
        /// 调用接口；请求失败（未收到回复，code 为 "100"）时重试，共最多 RetryNum 次
        /// </summary>
        public T ExecuteWithRetryTime<T>(IShopeeRequest<T> request, int retryTime) where T : ShopeeResponse
        {
            T response = this.Execute(request);
            if (response.code == "100" && retryTime + 1 < RetryNum)
            {
                return this.ExecuteWithRetryTime(request, retryTime + 1);
            }
            return response;
        }
    }

    internal partial class DefaultShopeeClientExtend : ShopeeClient
    {
        /// <summary>
        /// 调用接口；请求失败（未收到回复，code 为 "100"）时重试，共最多 RetryNum 次
        /// </summary>
        public T ExecuteWithRetryTime<T>(IShopeeRequest<T> request, int retryTime) where T : ShopeeResponse
        {
            T response = this.Execute(request);
            if (response.code == "100" && retryTime + 1 < RetryNum)
            {
                return this.ExecuteWithRetryTime(request, retryTime + 1);
            }
            return response;
        }
    }
}
