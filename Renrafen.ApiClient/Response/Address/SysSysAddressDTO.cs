using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 平台地址
    /// </summary>
    public class SysSysAddressDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string Name { get; set; }

        public string Keys { get; set; }

        public string Parentkey { get; set; }

        public int Levels { get; set; }
    }
}
