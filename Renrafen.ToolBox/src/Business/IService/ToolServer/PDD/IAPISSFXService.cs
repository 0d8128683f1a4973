namespace Renrafen.ToolBox.Business.IService.ToolServer.PDD
{
    /// <summary>
    /// Implemented by APISSFXService.
    /// </summary>
    internal interface IAPISSFXService : Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// Unlike the PDD item service, these members take no shop id; each call depends only on
        /// its request.
        /// </summary>
        SSFXSDK.Response.SSFXItem.CreateItemRelationResponse CreateItemRelation(SSFXSDK.Request.SSFXItem.CreateItemRelationRequest request);
        SSFXSDK.Response.SSFXItem.GetShopListResponse GetShopList(SSFXSDK.Request.SSFXItem.GetShopListRequest request);
        SSFXSDK.Response.SSFXItem.ItemGetDataResponse ItemGetData(SSFXSDK.Request.SSFXItem.ItemGetDataRequest request);
        SSFXSDK.Response.SSFXItem.SaveShopResponse SaveShop(SSFXSDK.Request.SSFXItem.SaveShopRequest request);
    }
}
