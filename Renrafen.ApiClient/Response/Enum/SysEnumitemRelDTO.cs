/*
 * Pairs an enum item id with a platform enum item id; the rows arrive in
 * GetSysEnumitemRelListResponse.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 枚举项与平台枚举项对应关系
    /// </summary>
    public class SysEnumitemRelDTO : BaseDTO
    {
        public int EnumItemId { get; set; }

        public int SysEnumItemId { get; set; }
    }
}
