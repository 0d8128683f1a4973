/*
 * Requests incremental updates of page element property types, with the reply typed as
 * GetSysElementPropertyTypeListResponse of SysElementPropertyTypeDTO rows.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Engine;

namespace Renrafen.ApiClient.Request.Engine
{
    /// <summary>
    /// 下载页面元素属性类型基础数据的增量更新
    /// </summary>
    public class ElementPropertyTypeGetUpdateRequest : GetUpdateRequest<GetSysElementPropertyTypeListResponse>
    {
        /// <summary>
        /// Hands string.Empty to the base as the domain.
        /// </summary>
        public ElementPropertyTypeGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public ElementPropertyTypeGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
