/*
 * Holds its presenter and redraws the shop list from a list of ShopViewEntity.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// Implemented by ShopSetView.
    /// </summary>
    internal interface IShopSetView : Renrafen.ToolBox.Common.IViewBase
    {
        IShopSetPresenter Presenter { get; set; }
        void DisplayShops(IList<ShopViewEntity> listShop);
    }
}
