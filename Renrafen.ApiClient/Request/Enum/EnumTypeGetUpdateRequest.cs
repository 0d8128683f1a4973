/*
 * Requests incremental updates of enum types, with the reply typed as GetSysEnumTypeListResponse
 * of SysEnumTypeDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Enum;

namespace Renrafen.ApiClient.Request.Enum
{
    /// <summary>
    /// 下载枚举类型基础数据的增量更新
    /// </summary>
    public class EnumTypeGetUpdateRequest : GetUpdateRequest<GetSysEnumTypeListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public EnumTypeGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public EnumTypeGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
