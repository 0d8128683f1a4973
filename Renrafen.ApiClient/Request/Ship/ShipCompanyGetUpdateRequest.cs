/*
 * Requests incremental updates of shipping companies, with the reply typed as
 * GetSysShipCompanyListResponse of SysShipCompanyDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Ship;

namespace Renrafen.ApiClient.Request.Ship
{
    /// <summary>
    /// 下载物流公司基础数据的增量更新
    /// </summary>
    public class ShipCompanyGetUpdateRequest : GetUpdateRequest<GetSysShipCompanyListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public ShipCompanyGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public ShipCompanyGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
