/*
 * Requests property name mapping updates, and its reply Sys_propertyKeyNameResponse holds four
 * lists rather than a single GetListResponse list.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Sort;

namespace Renrafen.ApiClient.Request.Sort
{
    /// <summary>
    /// 下载属性名称对照的增量更新
    /// </summary>
    public class Sys_propertyKeyNameGetUpdateRequest : GetUpdateRequest<Sys_propertyKeyNameResponse>
    {
        /// <summary>
        /// This is the only constructor, so a domain must be given.
        /// </summary>
        public Sys_propertyKeyNameGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
