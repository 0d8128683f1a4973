/*
 * Requests incremental updates of size group types, with the reply typed as
 * SizeGroupTypeListGetResponse of SizeGroupTypeDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Size;

namespace Renrafen.ApiClient.Request.Size
{
    /// <summary>
    /// 下载尺码组类型基础数据的增量更新
    /// </summary>
    public class SizeGroupTypeListGetUpdateRequest : GetUpdateRequest<SizeGroupTypeListGetResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public SizeGroupTypeListGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SizeGroupTypeListGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
