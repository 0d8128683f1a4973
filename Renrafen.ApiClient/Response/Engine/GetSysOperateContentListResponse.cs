using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 操作内容基础数据增量更新的返回
    /// </summary>
    public class GetSysOperateContentListResponse : GetListResponse<SysOperateContentDTO>
    {
    }
}
