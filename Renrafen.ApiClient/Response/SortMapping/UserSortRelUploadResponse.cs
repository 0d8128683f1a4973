using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.SortMapping
{
    /// <summary>
    /// 上传类目对应关系的返回
    /// </summary>
    public class UserSortRelUploadResponse : BaseResponse
    {
    }
}
