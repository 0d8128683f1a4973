using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Address
{
    /// <summary>
    /// 地址与平台地址对应关系基础数据增量更新的返回
    /// </summary>
    public class GetSysAddressRelListResponse : GetListResponse<SysAddressRelDTO>
    {
    }
}
