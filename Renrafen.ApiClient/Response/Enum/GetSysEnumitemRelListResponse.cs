using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 枚举项与平台枚举项对应关系基础数据增量更新的返回
    /// </summary>
    public class GetSysEnumitemRelListResponse : GetListResponse<SysEnumitemRelDTO>
    {
    }
}
