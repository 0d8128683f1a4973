/*
 * Returns a shop's sorts as ShopSortViewEntity items. The Refresh variant matches
 * ISelectShopSortsPresenter.OnRefreshSort by taking the same shop id.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by SelectShopSortsService.
    /// </summary>
    internal interface ISelectShopSortsService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<ShopSortViewEntity> GetShopSortViewEntitys(int shopId);
        IList<ShopSortViewEntity> RefreshAndGetShopSortViewEntitys(int shopId);
    }
}
