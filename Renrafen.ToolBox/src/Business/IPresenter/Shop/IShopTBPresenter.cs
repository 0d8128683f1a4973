/*
 * Extends the shop presenter with one save step that takes a filled ShopViewEntity.
 */
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Business.IPresenter.Shop
{
    /// <summary>
    /// Implemented by ShopTBPresenter.
    /// </summary>
    internal interface IShopTBPresenter : Renrafen.ToolBox.IPresenter.IShopPresenter
    {
        void OnSave(ShopViewEntity viewEntity);
    }
}
