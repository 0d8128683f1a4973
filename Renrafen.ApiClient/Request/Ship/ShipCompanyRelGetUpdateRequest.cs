/*
 * Requests incremental updates of the shipping company to platform company links, with the reply
 * typed as GetSysShipCompanyRelListResponse.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Ship;

namespace Renrafen.ApiClient.Request.Ship
{
    /// <summary>
    /// 下载物流公司与平台物流公司对应关系基础数据的增量更新
    /// </summary>
    public class ShipCompanyRelGetUpdateRequest : GetUpdateRequest<GetSysShipCompanyRelListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public ShipCompanyRelGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public ShipCompanyRelGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
