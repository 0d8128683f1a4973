/*
 * Holds a row of Sys_propertyKeyNameResponse.Sys_propertyValueKeyNameList, which carries only a
 * Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Sort
{
    /// <summary>
    /// 属性值的标准名称
    /// </summary>
    public class Sys_propertyValueKeyNameDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
