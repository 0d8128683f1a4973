namespace Renrafen.ToolBox.Business.IService.Shop
{
    /// <summary>
    /// Implemented by ShopTBService.
    /// </summary>
    internal interface IShopTBService : Renrafen.ToolBox.IService.IShopTaobaoService
    {
    }
}
