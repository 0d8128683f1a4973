using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Service
{
    /// <summary>
    /// 消息轮询的返回
    /// </summary>
    public class GetUserMsgsResponse : BaseResponse
    {
    }
}
