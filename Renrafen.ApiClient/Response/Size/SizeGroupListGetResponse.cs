using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Size
{
    /// <summary>
    /// 尺码组基础数据增量更新的返回
    /// </summary>
    public class SizeGroupListGetResponse : GetListResponse<SizeGroupDTO>
    {
    }
}
