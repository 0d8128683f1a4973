/*
 * Pairs a district id with a platform district id; the rows arrive in
 * GetSysDistrictRelListResponse.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.District
{
    /// <summary>
    /// 区域与平台区域对应关系
    /// </summary>
    public class SysDistrictRelDTO : BaseDTO
    {
        public int DistrictId { get; set; }

        public int SysDistrictId { get; set; }
    }
}
