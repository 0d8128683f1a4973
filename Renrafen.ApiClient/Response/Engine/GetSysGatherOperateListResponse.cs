using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 采集操作基础数据增量更新的返回
    /// </summary>
    public class GetSysGatherOperateListResponse : GetListResponse<SysGatherOperateDTO>
    {
    }
}
