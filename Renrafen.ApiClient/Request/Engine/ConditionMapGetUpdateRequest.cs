/*
 * Requests incremental updates of condition mapping data, with the reply typed as
 * GetConditionMapListResponse of ConditionMapDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载条件对照基础数据的增量更新
    /// </summary>
    public class ConditionMapGetUpdateRequest : GetUpdateRequest<GetConditionMapListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public ConditionMapGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public ConditionMapGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
