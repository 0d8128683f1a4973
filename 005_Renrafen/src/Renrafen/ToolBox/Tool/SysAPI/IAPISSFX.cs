using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;

namespace Renrafen.ToolBox.Tool.SysAPI
{
    /// <summary>
    /// SSFX 接口，工具经 ToolServer 调用，由主程序实现
    /// </summary>
    public interface IAPISSFX
    {
        CreateItemRelationResponse CreateItemRelation(CreateItemRelationRequest request);
        GetShopListResponse GetShopList(GetShopListRequest request);
        ItemGetDataResponse ItemGetData(ItemGetDataRequest request);
        SaveShopResponse SaveShop(SaveShopRequest request);
    }
}
