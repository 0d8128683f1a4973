using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.District
{
    /// <summary>
    /// 平台区域
    /// </summary>
    public class SysSysDistrictDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string Name { get; set; }

        public string Keys { get; set; }

        public string Parentkey { get; set; }

        public int Levels { get; set; }
    }
}
