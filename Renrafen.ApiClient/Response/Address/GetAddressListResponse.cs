using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 地址基础数据增量更新的返回
    /// </summary>
    public class GetAddressListResponse : GetListResponse<AddressDTO>
    {
    }
}
