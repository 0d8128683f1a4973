/*
 * Holds an enum type row from GetSysEnumTypeListResponse, keyed by a string Code with a Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 枚举类型
    /// </summary>
    public class SysEnumTypeDTO : BaseDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
