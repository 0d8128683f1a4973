using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Address;

namespace Renrafen.ApiClient.Request.Address
{
    /// <summary>
    /// 下载地址基础数据的增量更新
    /// </summary>
    public class AddressGetUpdateRequest : GetUpdateRequest<GetAddressListResponse>
    {
        public AddressGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public AddressGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
