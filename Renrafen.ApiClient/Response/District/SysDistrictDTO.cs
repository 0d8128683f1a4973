/*
 * Holds one district row from GetSysDistrictListResponse, which names its parent both as text in
 * Parent and as an integer ParentId.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.District
{
    /// <summary>
    /// 区域
    /// </summary>
    public class SysDistrictDTO : BaseDTO
    {
        public string District { get; set; }

        public string DistrictCode { get; set; }

        public string Parent { get; set; }

        public int ParentId { get; set; }
    }
}
