using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.District
{
    /// <summary>
    /// 区域
    /// </summary>
    public class SysDistrictDTO : BaseDTO
    {
        public string Name { get; set; }

        public int Parentid { get; set; }

        public int Levels { get; set; }
    }
}
