/*
 * Holds a shipping company row from GetSysShipCompanyListResponse, with a string Code and a Name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Ship
{
    /// <summary>
    /// 物流公司
    /// </summary>
    public class SysShipCompanyDTO : BaseDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
