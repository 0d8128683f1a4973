using SSFXSDK.Client;
using SSFXSDK.Response.SSFXItem;

namespace SSFXSDK.Request.SSFXItem
{
    /// <summary>
    /// 获取已授权的批发店铺
    /// </summary>
    public class GetShopListRequest : ISSFXRequest<GetShopListResponse>
    {
    }
}
