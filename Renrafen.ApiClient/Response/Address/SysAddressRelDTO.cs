/*
 * Pairs an address id with a platform address id; the rows arrive in GetSysAddressRelListResponse.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 地址与平台地址对应关系
    /// </summary>
    public class SysAddressRelDTO : BaseDTO
    {
        public int AddrId { get; set; }

        public int SysAddrId { get; set; }
    }
}
