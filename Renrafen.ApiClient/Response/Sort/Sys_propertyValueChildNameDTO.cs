/*
 * Holds a row of Sys_propertyKeyNameResponse.Sys_propertyValueChildNameList, which carries only a
 * Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Sort
{
    /// <summary>
    /// 属性值的别名（对应到标准名称）
    /// </summary>
    public class Sys_propertyValueChildNameDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
