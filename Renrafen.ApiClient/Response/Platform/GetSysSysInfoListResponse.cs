using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Platform
{
    /// <summary>
    /// 平台基础数据增量更新的返回
    /// </summary>
    public class GetSysSysInfoListResponse : GetListResponse<SysSysInfoDTO>
    {
    }
}
