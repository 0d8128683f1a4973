using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Ship
{
    /// <summary>
    /// 物流公司与平台物流公司对应关系基础数据增量更新的返回
    /// </summary>
    public class GetSysShipCompanyRelListResponse : GetListResponse<SysShipCompanyRelDTO>
    {
    }
}
