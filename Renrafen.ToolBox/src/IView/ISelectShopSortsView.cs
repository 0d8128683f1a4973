/*
 * Contract for choosing shop sorts: one call shows the dialog and returns the chosen ids, and
 * another redraws the list after a refresh.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 选择网店类目窗体，返回选中的类目编号
    /// </summary>
    internal interface ISelectShopSortsView : Renrafen.ToolBox.Common.IViewBase
    {
        ISelectShopSortsPresenter Presenter { get; set; }
        /// <summary>
        /// Takes the shop id, the sorts to list and the ids to preselect, and returns the chosen
        /// ids as an IList of int.
        /// </summary>
        IList<int> InitialAndShowViewUseDialog(int shopId, IList<ShopSortViewEntity> shopSortList, IList<int> defaultShopIds);
        void DisplayRefreshedSort(IList<ShopSortViewEntity> shopSortList);
    }
}
