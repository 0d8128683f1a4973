/*
 * Declares data access for stored items with their images, SKUs and properties, and for the
 * shipping templates, categories, discounts and local picture records kept alongside them. Items,
 * images and SKUs can be fetched for a single item id or for a list of item ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IDao
{
    /// <summary>
    /// 商品列表数据访问
    /// </summary>
    public interface IOrderListDao
    {
        Sp_pddItem GetSpItem(int id);
        /// <summary>
        /// siteNo defaults to an empty string when omitted.
        /// </summary>
        IList<Sp_pddItem> GetItemsByName(int shopId, int state, string keyWord, string siteNo = "");
        IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord);
        /// <summary>
        /// Returns the number of pages of pageSize rows and hands the matching row count back
        /// through orderCount. The list presenter calls the service method with this signature
        /// before fetching a page.
        /// </summary>
        int GetItemsPageCount(int shopId, int state, string keyWord, int pageSize, out int orderCount);
        /// <summary>
        /// In the list presenter's matching service call, pageIndex counts from 1 and has already
        /// been clamped to the page count.
        /// </summary>
        IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord, int pageIndex, int pageSize);
        void DeleteCommitItem();
        Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item);
        Sp_pddItem Insert(Sp_pddItem item);
        IList<Sp_property> GetPropertyLast(string cateId, string siteNo);
        void InsertSkuList(IList<Sp_sku> skuList);
        void InsertPropertyList(IList<Sp_property> propertyList);
        void InsertImgList(IList<Sp_img> imgList);
        /// <summary>
        /// Unlike the presenter's reflushCastTemplate, which takes only a shop id, this overload is
        /// handed the template list itself.
        /// </summary>
        void reflushCastTemplate(int shopId, IList<Pdd_template> costTemplateList);
        IList<Sp_img> GetSpImgList(int id);
        IList<Sp_sku> GetSpSkuList(int id);
        IList<Sp_property> getPropertyByItemId(int itemId);
        void SaveItem(Sp_pddItem item);
        void SaveImgList(IList<Sp_img> imgList);
        void SaveSkuList(IList<Sp_sku> skuList);
        void delItemListByIds(IList<int> itemIdList);
        void DelSkuListByItemId(int id);
        IList<Sp_img> getImgByItemId(int itemId);
        IList<Sp_sku> getSkuByItemId(int itemId);
        IList<Sp_pddItem> getItemByIds(IList<int> itemIdList);
        IList<Sp_sku> getSkuByItemIds(IList<int> itemIdList);
        IList<Sp_img> getImgByItemIds(IList<int> itemIdList);
        IList<Pdd_template> GetTemplateListByShopId(int shopId);
        Pdd_template SaveTemplate(Pdd_template template);
        void DeleteTemplateById(int id);
        Pdd_template GetTemplateByTemplateId(string templateId);
        IList<Sp_pddItem> GetUploadedItemList(DateTime endUploadedTime);
        void InsertPddUploadInfo(Pdd_uploadInfo uploadinfo);
        IList<Pdd_uploadInfo> GetUploadInfoList(int shopid, string sysID, string itemOnlineKey);
        /// <summary>
        /// Despite its name this takes a category list and an isDel flag to store. The presenter
        /// passes 1 with a freshly fetched list and 0 with translated names to the service method
        /// of the same name.
        /// </summary>
        void GetCategory(IList<Sp_pddCategory> pddItemList, int isDel, string remark, int shopType);
        /// <summary>
        /// remark carries the site number. The presenter asks with parentKey 0 to see whether a
        /// site has any top-level categories stored.
        /// </summary>
        int getCategoryCountByParentKey(int parentKey, string remark, int shopType);
        IList<Sp_pddCategory> getCategoryItemByParentKey(int parentKey, string remark, int shopType);
        IList<Sp_pddCategory> getCategoryItemByName(string name);
        /// <summary>
        /// Like GetCategory, this takes a template list and an isDel flag to store and returns
        /// nothing.
        /// </summary>
        void getTemplate(IList<Pdd_template> pddItemList, int isDel, string siteNo, int shopType);
        int getTemplateCountByShop(int shopId, string siteNo, int shopType);
        IList<Pdd_template> getTemplateByShop(int shopId, string siteNo, int shopType);
        Sp_discount insertDiscount(Sp_discount item);
        void getDiscount(IList<Sp_discount> pddItemList, int isDel, string siteNo, int shopType);
        int getDiscountCountByShop(int shopId, string siteNo, int shopType);
        IList<Sp_discount> getDiscountByShop(int shopId, string discountId, int shopType);
        /// <summary>
        /// Returns an untyped DataTable rather than entities.
        /// </summary>
        DataTable GetAllPicByLocal();
        void UpdateLocalToWebPic(string localPicUrl, string onlinePicUrl);
        void InsertFailLocalPic(Sp_FailLocalPic failLocalPic);
    }
}
