using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 地址与平台地址对应关系
    /// </summary>
    public class SysAddressRelDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public int Addressid { get; set; }

        public int Sysaddressid { get; set; }
    }
}
