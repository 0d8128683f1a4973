/*
 * Holds an element property type row from GetSysElementPropertyTypeListResponse, adding only Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 页面元素属性类型
    /// </summary>
    public class SysElementPropertyTypeDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
