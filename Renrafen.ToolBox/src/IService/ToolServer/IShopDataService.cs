/*
 * Contract for shop-level data: Sys_shop records, the current shop and last login user, and
 * per-shop lists of sorts, ships, brands, after-sale ships, picture categories, size mapping
 * templates and Pdd_sort entries. Every list getter except GetShops takes a shop id, and single
 * lookups take their own record id. The Refresh methods take a shop id and return nothing, except
 * RefreshTaobaoSession, RefreshPddSort and RefreshPddSortNew, which report a bool.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService.ToolServer
{
    /// <summary>
    /// Implemented by ShopDataService.
    /// </summary>
    internal interface IShopDataService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<Sys_shop> GetShops();
        Sys_shop GetShopById(int shopId);
        void GetUserServiceTPFY();
        /// <summary>
        /// Takes a Sys_shop and returns a Sys_shop; callers should keep the return value, because
        /// the signature does not say whether the argument is changed in place.
        /// </summary>
        Sys_shop GetShopServiceRate(Sys_shop shop);
        Sys_shop GetCurrentShop();
        Sys_user GetLastLoginUser();
        IList<Sys_shopSort> GetShopSortsByShopId(int shopId);
        /// <summary>
        /// Child lookup: the second int is a parent sort id, read within the shop given by the
        /// first.
        /// </summary>
        IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId);
        Sys_shopSort GetShopSortById(int shopSortId);
        IList<Sys_shopShip> GetShopShipsByShopId(int shopId);
        IList<Cp_Brand> GetBrandList(int shopId);
        IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId);
        Sys_shopShip GetShopShipById(int shopShipId);
        Sys_pictureCategory GetPictureCategory(int pictureCategoryId);
        IList<Sys_pictureCategory> GetPictureCategoryList(int shopId);
        void RefreshShopBaseData(int shopId);
        void RefreshSizeMapping(int shopId);
        void RefreshShopShip(int shopId);
        void RefreshShopSort(int shopId);
        void RefreshPictureCategory(int shopId);
        bool RefreshTaobaoSession(int shopId);
        IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId);
        Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id);
        Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId);
        void AddNewLog(Sys_sysLog sysSysLog);
        IList<Pdd_sort> GetPddSortsByShopId(int shopId);
        /// <summary>
        /// Same shape as GetShopSortsByParentId, but for Pdd_sort entries.
        /// </summary>
        IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentSortId);
        Pdd_sort GetPddSortById(int shopSortId);
        bool DelPddSortByShopId(int shopid);
        IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level);
        bool RefreshPddSortNew(int shopid);
        bool RefreshPddSort(int shopid);
        /// <summary>
        /// Both take a parent Pdd_sort and a shop id and return nothing, unlike the bool-returning
        /// RefreshPddSort pair.
        /// </summary>
        void DownloadSortOld(Pdd_sort parentPddsort, int shopid);
        void DownloadSortNew(Pdd_sort parentPddsort, int shopid);
    }
}
