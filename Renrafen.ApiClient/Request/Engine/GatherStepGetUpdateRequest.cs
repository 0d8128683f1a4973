/*
 * Requests incremental updates of gather steps, with the reply typed as
 * GetSysGatherStepListResponse of SysGatherStepDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载采集步骤基础数据的增量更新
    /// </summary>
    public class GatherStepGetUpdateRequest : GetUpdateRequest<GetSysGatherStepListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public GatherStepGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public GatherStepGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
