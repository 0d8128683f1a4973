using SSFXSDK.Client;

namespace SSFXSDK.Response.SSFXItem
{
    /// <summary>
    /// 绑定商品的返回；内容原样保留在 Body 中
    /// </summary>
    public class CreateItemRelationResponse : SSFXResponse
    {
    }
}
