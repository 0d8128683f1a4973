/*
 * Systems come back as BeanWithImg entries, either all of them or those for an array of system
 * ids. Shops come back as ShopViewEntity items.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by ShopSetService.
    /// </summary>
    internal interface IShopSetService : Renrafen.ToolBox.Common.IServiceBase
    {
        void DelShop(int shopId);
        IList<BeanWithImg> GetSysListBySys(int[] sysIds);
        IList<BeanWithImg> GetSysList();
        IList<ShopViewEntity> GetShops();
    }
}
