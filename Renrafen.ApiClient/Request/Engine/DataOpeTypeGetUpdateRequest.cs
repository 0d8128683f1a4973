/*
 * Requests incremental updates of data operation types, with the reply typed as
 * GetSysDataOpeTypeListResponse of SysDataOpeTypeDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载数据操作类型基础数据的增量更新
    /// </summary>
    public class DataOpeTypeGetUpdateRequest : GetUpdateRequest<GetSysDataOpeTypeListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public DataOpeTypeGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public DataOpeTypeGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
