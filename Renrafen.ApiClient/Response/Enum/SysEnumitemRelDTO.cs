using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Enum
{
    /// <summary>
    /// 枚举项与平台枚举项对应关系
    /// </summary>
    public class SysEnumitemRelDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public int Enumitemid { get; set; }

        public int Sysenumitemid { get; set; }
    }
}
