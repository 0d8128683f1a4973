using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Config;

namespace Renrafen.ApiClient.Request.Config
{
    /// <summary>
    /// 下载系统配置基础数据的增量更新
    /// </summary>
    public class SysConfigGetUpdateRequest : GetUpdateRequest<GetSysSysConfigListResponse>
    {
        public SysConfigGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SysConfigGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
