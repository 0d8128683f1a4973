using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 数据操作类型基础数据增量更新的返回
    /// </summary>
    public class GetSysDataOpeTypeListResponse : GetListResponse<SysDataOpeTypeDTO>
    {
    }
}
