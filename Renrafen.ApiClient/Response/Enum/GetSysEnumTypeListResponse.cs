using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 枚举类型基础数据增量更新的返回
    /// </summary>
    public class GetSysEnumTypeListResponse : GetListResponse<SysEnumTypeDTO>
    {
    }
}
