/*
 * Requests incremental updates of platform shipping companies, with the reply typed as
 * GetSysSysShipCompanyListResponse of SysSysShipCompanyDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Ship;

namespace Renrafen.ApiClient.Request.Ship
{
    /// <summary>
    /// 下载平台物流公司基础数据的增量更新
    /// </summary>
    public class SysShipCompanyGetUpdateRequest : GetUpdateRequest<GetSysSysShipCompanyListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public SysShipCompanyGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SysShipCompanyGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
