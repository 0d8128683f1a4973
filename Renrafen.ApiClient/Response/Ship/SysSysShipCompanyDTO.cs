/*
 * Holds a platform shipping company row from GetSysSysShipCompanyListResponse, with an integer
 * Sysid, a Name and a string Value.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Ship
{
    /// <summary>
    /// 平台物流公司
    /// </summary>
    public class SysSysShipCompanyDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
