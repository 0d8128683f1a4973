/*
 * Requests incremental updates of platform district data, with the generic argument typing the
 * reply as GetSysSysDistrictListResponse holding SysSysDistrictDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.District;

namespace Renrafen.ApiClient.Request.District
{
    /// <summary>
    /// 下载平台区域基础数据的增量更新
    /// </summary>
    public class SysDistrictGetUpdateRequest : GetUpdateRequest<GetSysSysDistrictListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public SysDistrictGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SysDistrictGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
