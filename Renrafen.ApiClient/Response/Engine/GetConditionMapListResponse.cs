using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 条件对照基础数据增量更新的返回
    /// </summary>
    public class GetConditionMapListResponse : GetListResponse<ConditionMapDTO>
    {
    }
}
