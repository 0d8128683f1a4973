/*
 * Requests incremental updates of platform data, with the reply typed as GetSysSysInfoListResponse
 * of SysSysInfoDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Platform;

namespace Renrafen.ApiClient.Request.Platform
{
    /// <summary>
    /// 下载平台基础数据的增量更新
    /// </summary>
    public class SysInfoGetUpdateRequest : GetUpdateRequest<GetSysSysInfoListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public SysInfoGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SysInfoGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
