using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Size
{
    /// <summary>
    /// 尺码明细基础数据增量更新的返回
    /// </summary>
    public class SizeDetailListGetResponse : GetListResponse<SizeDetailDTO>
    {
    }
}
