/*
 * Data access contract returning the Sys_shopSort rows that belong to one shop.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by SelectShopSortsDao.
    /// </summary>
    internal interface ISelectShopSortsDao : Renrafen.ToolBox.Common.IDaoBase
    {
        IList<Sys_shopSort> GetShopSorts(int shopId);
    }
}
