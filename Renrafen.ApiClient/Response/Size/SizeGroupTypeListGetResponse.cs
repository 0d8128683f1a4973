using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Size
{
    /// <summary>
    /// 尺码组类型基础数据增量更新的返回
    /// </summary>
    public class SizeGroupTypeListGetResponse : GetListResponse<SizeGroupTypeDTO>
    {
    }
}
