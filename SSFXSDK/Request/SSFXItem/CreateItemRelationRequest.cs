using SSFXSDK.Client;
using SSFXSDK.Response.SSFXItem;

namespace SSFXSDK.Request.SSFXItem
{
    /// <summary>
    /// 绑定商品
    /// </summary>
    public class CreateItemRelationRequest : ISSFXRequest<CreateItemRelationResponse>
    {
    }
}
