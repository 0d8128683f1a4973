/*
 * Holds a platform district row from GetSysSysDistrictListResponse, matching SysDistrictDTO field
 * for field and adding an integer Sysid.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.District
{
    /// <summary>
    /// 平台区域
    /// </summary>
    public class SysSysDistrictDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string District { get; set; }

        public string DistrictCode { get; set; }

        public string Parent { get; set; }

        public int ParentId { get; set; }
    }
}
