using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Config
{
    /// <summary>
    /// 系统配置基础数据增量更新的返回
    /// </summary>
    public class GetSysSysConfigListResponse : GetListResponse<SysSysConfigDTO>
    {
    }
}
