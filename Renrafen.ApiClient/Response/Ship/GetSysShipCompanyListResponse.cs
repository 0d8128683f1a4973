using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Ship
{
    /// <summary>
    /// 物流公司基础数据增量更新的返回
    /// </summary>
    public class GetSysShipCompanyListResponse : GetListResponse<SysShipCompanyDTO>
    {
    }
}
