using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 平台枚举项基础数据增量更新的返回
    /// </summary>
    public class GetSysSysEnumItemListResponse : GetListResponse<SysSysEnumItemDTO>
    {
    }
}
