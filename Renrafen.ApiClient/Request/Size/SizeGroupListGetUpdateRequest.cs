/*
 * Requests incremental updates of size groups, with the reply typed as SizeGroupListGetResponse of
 * SizeGroupDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Size;

namespace Renrafen.ApiClient.Request.Size
{
    /// <summary>
    /// 下载尺码组基础数据的增量更新
    /// </summary>
    public class SizeGroupListGetUpdateRequest : GetUpdateRequest<SizeGroupListGetResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public SizeGroupListGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SizeGroupListGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
