/*
 * Replies to Sys_propertyKeyNameGetUpdateRequest by returning four separate name lists in one
 * response, rather than the single list of GetListResponse, together with the server's
 * LastUpdateTime.
 */
using System.Collections.Generic;
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Sort
{
    /// <summary>
    /// 属性名称对照（四张表）增量更新的返回
    /// </summary>
    public class Sys_propertyKeyNameResponse : BaseResponse
    {
        public List<Sys_propertyKeyNameDTO> Sys_propertyKeyNameList { get; set; }

        public List<Sys_propertyChildNameDTO> Sys_propertyChildNameList { get; set; }

        public List<Sys_propertyValueKeyNameDTO> Sys_propertyValueKeyNameList { get; set; }

        public List<Sys_propertyValueChildNameDTO> Sys_propertyValueChildNameList { get; set; }

        /// <summary>
        /// This is typed as a string, not DateTime, so callers handle any parsing themselves.
        /// </summary>
        public string LastUpdateTime { get; set; }
    }
}
