using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Address;

namespace Renrafen.ApiClient.Request.Address
{
    /// <summary>
    /// 下载地址与平台地址对应关系基础数据的增量更新
    /// </summary>
    public class AddressRelGetUpdateRequest : GetUpdateRequest<GetSysAddressRelListResponse>
    {
        public AddressRelGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public AddressRelGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
