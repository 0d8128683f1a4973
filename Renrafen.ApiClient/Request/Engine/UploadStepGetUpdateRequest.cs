/*
 * Requests incremental updates of upload steps, with the reply typed as
 * GetSysUploadStepListResponse of SysUploadStepDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载上传步骤基础数据的增量更新
    /// </summary>
    public class UploadStepGetUpdateRequest : GetUpdateRequest<GetSysUploadStepListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public UploadStepGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public UploadStepGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
