/*
 * Requests incremental updates of upload operations, with the reply typed as
 * GetSysUploadOperateListResponse of SysUploadOperateDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载上传操作基础数据的增量更新
    /// </summary>
    public class UploadOperateGetUpdateRequest : GetUpdateRequest<GetSysUploadOperateListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public UploadOperateGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public UploadOperateGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
