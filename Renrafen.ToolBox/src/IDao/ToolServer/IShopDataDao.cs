/*
 * Data-access contract for records stored per shop: the shops themselves, shop sorts, ship
 * options, brands, size mapping templates, after-sale ship options, picture categories and
 * Pdd_sort trees. It also reads the last logged-in user and writes log entries. Most Save methods
 * take a whole list together with the shop id, so a shop's set of records is written in one call.
 * Get methods read records back by shop id, parent id or record id.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao.ToolServer
{
    /// <summary>
    /// Implemented by ShopDataDao.
    /// </summary>
    internal interface IShopDataDao : Renrafen.ToolBox.Common.IDaoBase
    {
        void SaveBookSalescatalog(IList<Sn_bookSalescatalog> newList, int shopId);
        void UpdateShopInfo(Sys_shop shop);
        IList<Cp_Brand> GetBrandList(int shopId);
        IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId);
        /// <summary>
        /// The ContainsDel variants, by their names, include deleted shops. GetShopsBySysId and
        /// GetShops below are the matching calls without that suffix.
        /// </summary>
        IList<Sys_shop> GetShopsBySysIdContainsDel(int sysId);
        IList<Sys_shop> GetShopsContainsDel();
        IList<Sys_shop> GetShopsBySysId(int sysId);
        IList<Sys_shop> GetShops();
        Sys_shop GetShopById(int shopId);
        Sys_shop GetCurrentShop();
        IList<Sys_shopSort> GetShopSortsByShopId(int shopId);
        /// <summary>
        /// Unlike the other Save methods, this one takes no shop id, so any shop context must be
        /// carried by the User_sort items themselves.
        /// </summary>
        void SaveUserSortToSysSort(IList<User_sort> userSortList);
        IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId);
        Sys_shopSort GetShopSortById(int shopSortId);
        IList<Sys_shopShip> GetShopShipsByShopId(int shopId);
        Sys_shopShip GetShopShipById(int shopShipId);
        IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId);
        Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id);
        Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId);
        IList<Pdd_sort> GetPddSortsByShopId(int shopId);
        IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level);
        IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentSortId);
        /// <summary>
        /// SavePddSorts is overloaded for a list and for a single record, and both overloads return
        /// Pdd_sort values instead of void.
        /// </summary>
        IList<Pdd_sort> SavePddSorts(IList<Pdd_sort> pddSortList);
        Pdd_sort SavePddSorts(Pdd_sort pddSort);
        Pdd_sort GetPddSortById(int shopSortId);
        /// <summary>
        /// This is the only delete here that returns a bool.
        /// </summary>
        bool DelPddSortByShopId(int shopid);
        Sys_pictureCategory GetPictureCategory(int pictureCategoryId);
        IList<Sys_pictureCategory> GetPictureCategoryList(int shopId);
        void InsertOrUpdateShop(Sys_shop shop);
        void SavePictureCategory(IList<Sys_pictureCategory> listPicDirectory, int shopId);
        void SaveShopShip(IList<Sys_shopShip> listShopShip, int shopId);
        void SaveUserSort(IList<User_sort> listUserShop, int shopId);
        void SaveShopSort(IList<Sys_shopSort> listShopSort, int shopId);
        void SaveBrand(IList<Cp_Brand> listBrand, int shopId);
        void SaveSizeMappingTemplate(IList<Sys_sizeMappingTemplate> listSizeMappingTemplate, int shopId);
        void SaveShopAfterSaleShip(IList<Sys_ShopAfterSaleShip> listShopAfterSaleShip, int shopId);
        Sys_user GetLastLoginUser();
        void AddNewLog(Sys_sysLog sysSysLog);
    }
}
