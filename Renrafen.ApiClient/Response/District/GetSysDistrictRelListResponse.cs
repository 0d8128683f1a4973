using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.District
{
    /// <summary>
    /// 区域与平台区域对应关系基础数据增量更新的返回
    /// </summary>
    public class GetSysDistrictRelListResponse : GetListResponse<SysDistrictRelDTO>
    {
    }
}
