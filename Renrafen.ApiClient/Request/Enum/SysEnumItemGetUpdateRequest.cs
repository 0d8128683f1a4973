/*
 * Requests incremental updates of platform enum items, with the reply typed as
 * GetSysSysEnumItemListResponse of SysSysEnumItemDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Enum;

namespace Renrafen.ApiClient.Request.Enum
{
    /// <summary>
    /// 下载平台枚举项基础数据的增量更新
    /// </summary>
    public class SysEnumItemGetUpdateRequest : GetUpdateRequest<GetSysSysEnumItemListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public SysEnumItemGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SysEnumItemGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
