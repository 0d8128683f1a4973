/*
 * Declares four SSFX calls: create an item relation, list shops, get item data and save a shop.
 * Unlike the other platform interfaces, none of them takes a shopId.
 */
using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;

namespace Renrafen.ToolBox.Tool.SysAPI
{
    /// <summary>
    /// 分销（SSFX）接口（宿主实现：APISSFX）
    /// </summary>
    public interface IAPISSFX
    {
        CreateItemRelationResponse CreateItemRelation(CreateItemRelationRequest request);
        GetShopListResponse GetShopList(GetShopListRequest request);
        ItemGetDataResponse ItemGetData(ItemGetDataRequest request);
        SaveShopResponse SaveShop(SaveShopRequest request);
    }
}
