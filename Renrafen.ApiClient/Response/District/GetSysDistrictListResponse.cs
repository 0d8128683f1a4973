using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.District
{
    /// <summary>
    /// 区域基础数据增量更新的返回
    /// </summary>
    public class GetSysDistrictListResponse : GetListResponse<SysDistrictDTO>
    {
    }
}
