/*
 * Declares what the item list screen calls: paging and searching stored items, saving them,
 * catching new ones from links, and refreshing templates and categories from the shop platform.
 * Paging state lives on the presenter: set PageIndex and PageSize, call Search, then read
 * PageCount, TotalCount and ItemList.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.IPresenter
{
    /// <summary>
    /// 商品列表：查询分页、保存商品、抓取、模板、类目、属性和虾皮接口
    /// </summary>
    public interface IOrderListPresenter
    {
        #region 列表
        /// <summary>
        /// 商品列表界面（Start 时创建）
        /// </summary>
        object View { get; }
        /// <summary>
        /// Only builds the view; nothing is searched until Search is called.
        /// </summary>
        void Start();
        /// <summary>
        /// Starts at 1 and may be changed by Search, which clamps it to the range 1 to PageCount.
        /// </summary>
        int PageIndex { get; set; }
        int PageSize { get; set; }
        int PageCount { get; }
        /// <summary>
        /// The number of matching rows across all pages, from the last Search.
        /// </summary>
        int TotalCount { get; }
        /// <summary>
        /// 按店铺、状态、关键字查当前页，结果放在 ItemList
        /// </summary>
        void Search(int shopId, int state, string searchCondition);
        IList<Sp_pddItem> ItemList { get; }
        Sp_pddItem GetSpItem(int id);
        IList<Sp_sku> getSkuByItemId(int itemId);
        #endregion

        #region 保存
        void SaveItem(Sp_pddItem item);
        void SaveSkuList(IList<Sp_sku> skuList);
        void SaveImgList(IList<Sp_img> imgList);
        Sp_pddItem Insert(Sp_pddItem item);
        Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item);
        void InsertSkuList(IList<Sp_sku> skuList);
        void InsertImgList(IList<Sp_img> imgList);
        void InsertPropertyList(IList<Sp_property> propertyList);
        IList<Sp_property> GetPropertyLast(string cateId, string siteNo);
        /// <summary>
        /// Items are loaded, changed and saved one at a time.
        /// </summary>
        void BatchEditIsRefundable(List<int> itemIds, bool isRefundable);
        #endregion

        #region 抓取
        /// <summary>
        /// Returns nothing. Unlike CatchJDUrls and CatchVVICUrls, it does not pass back the failure
        /// counts of the site handlers.
        /// </summary>
        void CatchUrls(string urls, PDDCommonProperty commonProperty, Dictionary<int, Sp_pddItem> uploadMoreShopList);
        int CatchJDUrls(string urls, PDDCommonProperty commonProperty, Dictionary<int, Sp_pddItem> uploadMoreShopList);
        int CatchVVICUrls(string urls, PDDCommonProperty commonProperty, Dictionary<int, Sp_pddItem> uploadMoreShopList);
        int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemonlinekeyAndCommon);
        /// <summary>
        /// shopId is the local shop id as text. An unknown shop, or one without a shop page
        /// address, gives an empty dictionary.
        /// </summary>
        Dictionary<string, string> GetTBItemDic(string shopId);
        /// <summary>
        /// On any failure the response carries an empty itemList rather than null.
        /// </summary>
        ISSDK.Response.ItemListQueryResponse GetItemStoreByQuaroVo(string keyWord, int sysId, int page);
        #endregion

        #region 模板
        IList<Pdd_template> GetTemplateListByShopId(int shopId);
        Pdd_template GetTemplateByTemplateId(string templateId);
        void reflushCastTemplate(int shopId);
        /// <summary>
        /// Inside the method, the shopType argument is replaced by the shop's own type.
        /// </summary>
        int RefreshTemplate(Sys_shop shop, int isDel, int shopType);
        void getTemplate(IList<Pdd_template> templateList, int isDel, string siteNo, int shopType);
        IList<Pdd_template> getTemplateByShop(int shopId, string siteNo, int shopType);
        int getTemplateCountByShop(int shopId, string siteNo, int shopType);
        #endregion

        #region 类目
        void RefreshCate(string siteNo, int shopId, int isDel);
        IList<Sp_pddCategory> getCategoryItemByParentKey(int parentKey, string siteNo, int shopType);
        void TranslateCategroy(IList<Sp_pddCategory> categoryList, string siteNo);
        /// <summary>
        /// TranslateCategroy does the same work by calling this method.
        /// </summary>
        void TranslateCategroyByStep(IList<Sp_pddCategory> categoryList, string siteNo);
        void SaveAttributes(string allValue, string lastValue, string shopId);
        #endregion

        #region 虾皮接口
        /// <summary>
        /// Shops of type 2 use the global attribute call; lower types go to V21_Get_attributes.
        /// </summary>
        DorteZa.V2_Get_attributesResponse V2_Get_attributes(int shopId, int categoryId, string language);
        DorteZa.V2_Get_attributesResponse V21_Get_attributes(DorteZa.V21_Get_attributesRequest request, int shopId);
        DorteZa.V2_Get_global_item_limitResponse V2_Get_global_item_limit(int shopId);
        DorteZa.V21_Get_item_limitResponse V21_Get_item_limit(int shopId);
        DorteZa.V2_Get_dts_limitResponse V2_Get_dts_limit(int shopId, int categoryId);
        DorteZa.V2_Get_brand_listResponse V2_Get_brand_list(int shopId, int categoryId, int status);
        DorteZa.V2_Support_size_chartResponse V2_Support_size_chart(int shopId, int categoryId);
        /// <summary>
        /// ImageUpload builds the address from the site's image prefix and the image id;
        /// ImageUploadV2 returns the first address the platform lists.
        /// </summary>
        string ImageUpload(string path, int shopId);
        string ImageUploadV2(string path, int shopId);
        #endregion
    }
}
