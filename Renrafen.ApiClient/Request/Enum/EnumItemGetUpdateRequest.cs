/*
 * Requests incremental updates of enum items, with the reply typed as GetSysEnumItemListResponse
 * of SysEnumItemDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Enum;

namespace Renrafen.ApiClient.Request.Enum
{
    /// <summary>
    /// 下载枚举项基础数据的增量更新
    /// </summary>
    public class EnumItemGetUpdateRequest : GetUpdateRequest<GetSysEnumItemListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public EnumItemGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public EnumItemGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
