/*
 * Requests incremental updates of size details, with the reply typed as SizeDetailListGetResponse
 * of SizeDetailDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Size;

namespace Renrafen.ApiClient.Request.Size
{
    /// <summary>
    /// 下载尺码明细基础数据的增量更新
    /// </summary>
    public class SizeDetailListGetUpdateRequest : GetUpdateRequest<SizeDetailListGetResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public SizeDetailListGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SizeDetailListGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
