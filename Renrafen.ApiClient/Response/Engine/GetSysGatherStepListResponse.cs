using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 采集步骤基础数据增量更新的返回
    /// </summary>
    public class GetSysGatherStepListResponse : GetListResponse<SysGatherStepDTO>
    {
    }
}
