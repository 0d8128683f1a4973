/*
 * Holds one address row from GetAddressListResponse, and ParentId and Levels place it within the
 * address hierarchy.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 地址
    /// </summary>
    public class AddressDTO : BaseDTO
    {
        public string Address { get; set; }

        public string AddrCode { get; set; }

        public int ParentId { get; set; }

        public int Levels { get; set; }
    }
}
