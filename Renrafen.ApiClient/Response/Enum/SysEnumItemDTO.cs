/*
 * Holds an enum item row from GetSysEnumItemListResponse; EnumTypeCode names its enum type and
 * Value holds its value.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 枚举项
    /// </summary>
    public class SysEnumItemDTO : BaseDTO
    {
        public string EnumTypeCode { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
