using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.ErrorInfo
{
    /// <summary>
    /// 上传异常信息的返回
    /// </summary>
    public class AddUserErrorLogResponse : BaseResponse
    {
    }
}
