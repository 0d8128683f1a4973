/*
 * Requests incremental updates of operation content data, with the reply typed as
 * GetSysOperateContentListResponse of SysOperateContentDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载操作内容基础数据的增量更新
    /// </summary>
    public class OperateContentGetUpdateRequest : GetUpdateRequest<GetSysOperateContentListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public OperateContentGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public OperateContentGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
