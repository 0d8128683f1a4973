/*
 * Manages the locally stored shops a tool works with and the data kept per shop: sorts, shipping
 * templates, picture categories, brands, after-sale shipping, size-mapping templates, PDD sorts
 * and logs. Read methods return local rows by shop, parent or id, and the Refresh* methods reload
 * one kind of data for a shopId. The Add, Edit and Show methods take no shop details, only ids,
 * platform ids or a reason.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 本地搬家店铺数据（宿主实现，工具通过ToolServer.ShopData调用）
    /// </summary>
    public interface IShopData
    {
        void EditShop(int shopId, string editReason);
        void EditNewPDDshop(int shopId);
        bool RefreshPDDCookieNoCode(int shopId);
        void EditOldPDDshop(int shopId);
        bool AddNewShop();
        bool AddNewTBShop();
        void delShop(int shopId);
        IList<int> SelectShopSorts(int shopId, IList<int> defaultShopIds);
        IList<Sys_shop> GetShops();
        Sys_shop GetCurrentShop();
        Sys_user GetLastLoginUser();
        Sys_shop GetShopById(int shopId);
        void GetUserServiceTPFY();
        /// <summary>
        /// Takes a Sys_shop and returns one, so use the returned object rather than expecting the
        /// argument to change.
        /// </summary>
        Sys_shop GetShopServiceRate(Sys_shop shop);
        IList<Sys_shopSort> GetShopSortsByShopId(int shopId);
        IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId);
        Sys_shopSort GetShopSortById(int shopSortId);
        IList<Sys_shopShip> GetShopShipsByShopId(int shopId);
        Sys_shopShip GetShopShipById(int shopShipId);
        Sys_pictureCategory GetPictureCategory(int pictureCategoryId);
        IList<Sys_pictureCategory> GetPictureCategoryList(int shopId);
        IList<BeanWithImg> GetShopBeanImgs();
        bool AddNewShopBySys(int[] sysIds);
        IList<Sys_shop> GetShopsBySys(int[] sysIds);
        IList<BeanWithImg> GetShopBeanImgsBySys(int[] sysIds);
        IList<Cp_Brand> GetBrandList(int shopId);
        IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId);
        void RefreshShopBaseData(int shopId);
        void RefreshSizeMapping(int shopId);
        void RefreshShopShip(int shopId);
        void RefreshShopSort(int shopId);
        void RefreshPictureCategory(int shopId);
        /// <summary>
        /// Session and cookie refreshes return bool, unlike the void Refresh* methods above, so
        /// callers can check whether the refresh succeeded.
        /// </summary>
        bool RefreshTaobaoSession(int shopId);
        IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId);
        Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id);
        Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId);
        void AddNewLog(Sys_sysLog sysSysLog);
        IList<Pdd_sort> GetPddSortsByShopId(int shopId);
        IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentSortId);
        IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level);
        Pdd_sort GetPddSortById(int shopSortId);
        bool RefreshPddSort(int shopid);
        bool DelPddSortByShopId(int shopid);
        void ShowShopSetView();
    }
}
