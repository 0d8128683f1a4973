/*
 * Pairs a shipping company id with a platform shipping company id; the rows arrive in
 * GetSysShipCompanyRelListResponse.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Ship
{
    /// <summary>
    /// 物流公司与平台物流公司对应关系
    /// </summary>
    public class SysShipCompanyRelDTO : BaseDTO
    {
        public int ShipCompanyId { get; set; }

        public int SysShipCompanyId { get; set; }
    }
}
