/*
 * SelectShopSorts takes a preselection list, defaultShopIds, and returns a list of int ids.
 * OnRefreshSort reloads the sorts of one shop.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by SelectShopSortsPresenter.
    /// </summary>
    internal interface ISelectShopSortsPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        IList<int> SelectShopSorts(int shopId, IList<int> defaultShopIds);
        void OnOpenCannotFindSort();
        void OnRefreshSort(int shopId);
    }
}
