using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 地址
    /// </summary>
    public class AddressDTO : BaseDTO
    {
        public string Name { get; set; }

        public int Parentid { get; set; }

        public int Levels { get; set; }
    }
}
