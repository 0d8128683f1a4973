using SSFXSDK.Client;
using SSFXSDK.Response.SSFXItem;

namespace SSFXSDK.Request.SSFXItem
{
    /// <summary>
    /// 授权新店铺
    /// </summary>
    public class SaveShopRequest : ISSFXRequest<SaveShopResponse>
    {
    }
}
