using SSFXSDK.Client;

namespace SSFXSDK.Response.SSFXItem
{
    /// <summary>
    /// 获取已授权的批发店铺的返回；内容原样保留在 Body 中
    /// </summary>
    public class GetShopListResponse : SSFXResponse
    {
    }
}
