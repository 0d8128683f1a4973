/*
 * Requests incremental updates of gather operations, with the reply typed as
 * GetSysGatherOperateListResponse of SysGatherOperateDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载采集操作基础数据的增量更新
    /// </summary>
    public class GatherOperateGetUpdateRequest : GetUpdateRequest<GetSysGatherOperateListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public GatherOperateGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public GatherOperateGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
