/*
 * Holds a platform enum item row from GetSysSysEnumItemListResponse, with the same fields as
 * SysEnumItemDTO plus an integer Sysid.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 平台枚举项
    /// </summary>
    public class SysSysEnumItemDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string EnumTypeCode { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
