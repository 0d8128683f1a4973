/*
 * Holds a row of Sys_propertyKeyNameResponse.Sys_propertyChildNameList, which carries only a Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Sort
{
    /// <summary>
    /// 属性名的别名（对应到标准名称）
    /// </summary>
    public class Sys_propertyChildNameDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
