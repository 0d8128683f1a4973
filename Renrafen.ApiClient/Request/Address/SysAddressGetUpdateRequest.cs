using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.Address;

namespace Renrafen.ApiClient.Request.Address
{
    /// <summary>
    /// 下载平台地址基础数据的增量更新
    /// </summary>
    public class SysAddressGetUpdateRequest : GetUpdateRequest<GetSysSysAddressListResponse>
    {
        public SysAddressGetUpdateRequest()
            : base(string.Empty)
        {
        }

        public SysAddressGetUpdateRequest(string domain)
            : base(domain)
        {
        }
    }
}
