/*
 * Holds a row of Sys_propertyKeyNameResponse.Sys_propertyKeyNameList, which carries only a Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Sort
{
    /// <summary>
    /// 属性名的标准名称
    /// </summary>
    public class Sys_propertyKeyNameDTO : BaseDTO
    {
        public string Name { get; set; }
    }
}
