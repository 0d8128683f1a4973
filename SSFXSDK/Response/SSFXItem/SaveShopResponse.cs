using SSFXSDK.Client;

namespace SSFXSDK.Response.SSFXItem
{
    /// <summary>
    /// 授权新店铺的返回；内容原样保留在 Body 中
    /// </summary>
    public class SaveShopResponse : SSFXResponse
    {
    }
}
