/*
 * Data access contract for the local shop list: listing, lookups by id, name or platform and
 * account, deletion, and insert-or-update.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by ShopSetDao.
    /// </summary>
    internal interface IShopSetDao : Renrafen.ToolBox.Common.IDaoBase
    {
        IList<Sys_shop> GetShops();
        void DeleteShop(int shopId);
        /// <summary>
        /// The ContainsDel lookups also find shops marked deleted. The second overload matches on a
        /// shop id and region instead of an account.
        /// </summary>
        Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId, string acount);
        Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId, string shopId, string region);
        Sys_shop GetShopBySysIdAndAcount(int sysId, string acount);
        Sys_shop GetShopByName(string shopName, string code);
        Sys_shop GetShopById(int shopId);
        /// <summary>
        /// isUpdateServer is false when omitted.
        /// </summary>
        void InsertOrUpdateShop(Sys_shop shop, bool isUpdateServer = false);
    }
}
