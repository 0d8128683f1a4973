/*
 * Holds a platform address row from GetSysSysAddressListResponse, with the same fields as
 * AddressDTO plus an integer Sysid.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 平台地址
    /// </summary>
    public class SysSysAddressDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string Address { get; set; }

        public string AddrCode { get; set; }

        public int ParentId { get; set; }

        public int Levels { get; set; }
    }
}
