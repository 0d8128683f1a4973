/*
 * Requests incremental updates of the enum item to platform enum item links, with the reply typed
 * as GetSysEnumitemRelListResponse of SysEnumitemRelDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Enum;

namespace Renrafen.ApiClient.Request.Enum
{
    /// <summary>
    /// 下载枚举项与平台枚举项对应关系基础数据的增量更新
    /// </summary>
    public class EnumitemRelGetUpdateRequest : GetUpdateRequest<GetSysEnumitemRelListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public EnumitemRelGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public EnumitemRelGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
