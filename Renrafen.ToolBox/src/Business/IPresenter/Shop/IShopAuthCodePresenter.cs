/*
 * Extends the shop presenter with a single save step that takes the filled ShopViewEntity.
 */
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Business.IPresenter.Shop
{
    /// <summary>
    /// Implemented by ShopAuthCodePresenter.
    /// </summary>
    internal interface IShopAuthCodePresenter : Renrafen.ToolBox.IPresenter.IShopPresenter
    {
        void OnSave(ShopViewEntity viewEntity);
    }
}
