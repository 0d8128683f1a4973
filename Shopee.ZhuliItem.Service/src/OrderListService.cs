/*
 * Service layer for collected items and their images, SKUs and properties, plus shipping
 * templates, categories, discounts, upload records and local picture records. Nearly every public
 * method passes its arguments unchanged to the injected IOrderListDao and returns what the DAO
 * returns. reflushCastTemplate is the one method with its own logic. It looks up the shop, gathers
 * shipping cost templates page by page from the remote logistics call or from PDDZhuliUtil, maps
 * each one to a Pdd_template for that shop, and hands the whole list to the DAO in one call. The
 * DAO reference is the only state held here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shopee.ZhuliItem.DbEntity;
using System.Data;
using Shopee.ZhuliItem.IDao;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Common;
using PDDZHULISDK;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Service
{
    /// <summary>
    /// 获取拼多多商品
    /// </summary>
    public class OrderListService : IOrderListService, IServiceBase
    {
        /// <summary>
        /// dao
        /// </summary>
        private IOrderListDao _dao;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dao"></param>
        public OrderListService(IOrderListDao dao)
		{
			// Every member uses _dao without a null check, so a null dao passed here surfaces only
			// at the first call.
			_dao = dao;
		}

        /// <summary>
        /// 获取单个大象商品
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Sp_pddItem GetSpItem(int id)
        {
            // Returns the DAO result unchanged, including whatever it returns when no row matches
            // id.
            return _dao.GetSpItem(id);
        }

        /// <summary>
        /// 获取商品总页数 拆分到聚石塔之后
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="state"></param>
        /// <param name="keyWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderCount"></param>
        /// <returns></returns>
        public int GetItemsPageCount(int shopId, int state, string keyWord, int pageSize, out int orderCount)
        {
            // The page count is the return value and the total comes back through orderCount; both
            // come straight from the DAO, and pageSize is not checked at this layer.
            return _dao.GetItemsPageCount(shopId,state, keyWord, pageSize, out orderCount);
        }

        /// <summary>
        /// 获取商品列表 拆分到聚石塔之后
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="state"></param>
        /// <param name="keyWord"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord, int pageNum, int pageSize)
        {
            // Paged variant. pageNum and pageSize reach the DAO without range checks; the overload
            // below takes the same three filters with no paging here.
            return _dao.GetItems(shopId,state, keyWord, pageNum, pageSize);
        }

        /// <summary>
        /// 获取商品列表 
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="state"></param>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord)
        {
            return _dao.GetItems(shopId, state, keyWord);
        }

        /// <summary>
        /// 根据类目名称查询商品
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="state"></param>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> GetItemsByName(int shopId, int state, string keyWord,string siteNo="")
        {
            // When the caller omits siteNo, its default is forwarded as is alongside the other
            // filters.
            return _dao.GetItemsByName(shopId,state,keyWord,siteNo);
        }

        /// <summary>
        /// 新增商品信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item)
        {
            // Callers receive the entity the DAO returns, so they should use the return value
            // rather than the item they passed in.
            return _dao.InsertOrUpdateSpItem(item);
        }

        /// <summary>
        /// 拼多多采集
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Sp_pddItem Insert(Sp_pddItem item)
        {
            return _dao.Insert(item);
        }

        /// <summary>
        /// 获取最近的属性
        /// </summary>
        /// <param name="cateId"></param>
        /// <returns></returns>
        public IList<Sp_property> GetPropertyLast(string cateId,string siteNo)
        {
            // cateId and siteNo are both forwarded; which properties count as most recent is
            // decided by the DAO.
            return _dao.GetPropertyLast(cateId,siteNo);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="skuList"></param>
        public void InsertSkuList(IList<Sp_sku> skuList)
        {
            // Batch insert in a single DAO call; a null or empty list is not filtered out here.
            _dao.InsertSkuList(skuList);
        }

        /// <summary>
        /// 批量插入图片
        /// </summary>
        /// <param name="imgList"></param>
        public void InsertImgList(IList<Sp_img> imgList)
        {
            _dao.InsertImgList(imgList);
        }

        /// <summary>
        /// 批量插入属性
        /// </summary>
        /// <param name="propertyList"></param>
        public void InsertPropertyList(IList<Sp_property> propertyList)
        {
            _dao.InsertPropertyList(propertyList);
        }

        /// <summary>
        /// 根据数据库ID查询商品图片
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<Sp_img> GetSpImgList(int id)
        {
            // Takes an int id like getImgByItemId below but calls a different DAO method; which
            // key each one matches is decided there.
            return _dao.GetSpImgList(id);
        }

        /// <summary>
        /// 根据数据库ID查询商品SKU
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<Sp_sku> GetSpSkuList(int id)
        {
            return _dao.GetSpSkuList(id);
        }

        /// <summary>
        /// 根据商品id获取属性
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return _dao.getPropertyByItemId(itemId);
        }

        /// <summary>
        /// 修改商品
        /// </summary>
        /// <param name="item"></param>
        public void SaveItem(Sp_pddItem item)
        {
            // Image, SKU and property saves are separate calls (SaveImgList, SaveSkuList), so
            // updating a full item means calling each one.
            _dao.SaveItem(item);
        }

        /// <summary>
        /// 修改商品图片
        /// </summary>
        /// <param name="imgList"></param>
        public void SaveImgList(IList<Sp_img> imgList)
        {
            _dao.SaveImgList(imgList);
        }

        /// <summary>
        /// 修改SKU
        /// </summary>
        /// <param name="skuList"></param>
        public void SaveSkuList(IList<Sp_sku> skuList)
        {
            _dao.SaveSkuList(skuList);
        }

        /// <summary>
        /// 根据商品id批量删除商品
        /// </summary>
        /// <param name="itemIdList"></param>
        public void delItemListByIds(IList<int> itemIdList)
        {
            // The whole id list goes to the DAO in one call; this method makes no separate calls
            // for images, SKUs or properties.
            _dao.delItemListByIds(itemIdList);
        }

        /// <summary>
        /// 根据商品id获取商品图片
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_img> getImgByItemId(int itemId)
        {
            return _dao.getImgByItemId(itemId);
        }

        /// <summary>
        /// 根据商品id获取商品SKU
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return _dao.getSkuByItemId(itemId);
        }

        /// <summary>
        /// 根据商品id批量获取商品
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> getItemByIds(IList<int> itemIdList)
        {
            // Batch lookup by id list; it pairs with getSkuByItemIds and getImgByItemIds below,
            // which take the same list.
            return _dao.getItemByIds(itemIdList);
        }

        /// <summary>
        /// 拼多多批量复制SKU
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <returns></returns>
        public IList<Sp_sku> getSkuByItemIds(IList<int> itemIdList)
        {
            return _dao.getSkuByItemIds(itemIdList);
        }

        /// <summary>
        /// 批量复制图片
        /// </summary>
        /// <param name="itemIdList"></param>
        /// <returns></returns>
        public IList<Sp_img> getImgByItemIds(IList<int> itemIdList)
        {
            return _dao.getImgByItemIds(itemIdList);
        }


        /// <summary>
        /// 根据店铺获取铺货模板sys
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Pdd_template> GetTemplateListByShopId(int shopId)
        {
            return _dao.GetTemplateListByShopId(shopId);
        }



        /// <summary>
        /// 添加模板库存地址
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public Pdd_template SaveTemplate(Pdd_template template)
        {
            // Returns the template the DAO hands back, which callers should use after saving.
            return _dao.SaveTemplate(template);
        }

        /// <summary>
        /// 根据商品id删除sku
        /// </summary>
        /// <param name="id"></param>
        public void DelSkuListByItemId(int id)
        {
            // Deletes only the SKUs of one item through the DAO, leaving the item row to other
            // methods.
            _dao.DelSkuListByItemId(id);
        }

        /// <summary>
        /// 根据模板id删除模板数据
        /// </summary>
        /// <param name="id"></param>
        public void DeleteTemplateById(int id)
        {
            _dao.DeleteTemplateById(id);
        }

        /// <summary>
        /// 添加上传信息
        /// </summary>
        /// <param name="uploadinfo"></param>
        public void InsertPddUploadInfo(Pdd_uploadInfo uploadinfo)
        {
            _dao.InsertPddUploadInfo(uploadinfo);
        }

        /// <summary>
        /// 获取历史记录
        /// </summary>
        /// <param name="shopid"></param>
        /// <param name="sysID"></param>
        /// <returns></returns>
        public IList<Pdd_uploadInfo> GetUploadInfoList(int shopid, string sysID, string itemOnlineKey)
        {
            // shopid, sysID and itemOnlineKey are forwarded together as filters.
            return _dao.GetUploadInfoList(shopid,sysID,itemOnlineKey);
        }

        /// <summary>
        /// 刷新拼多多模板
        /// </summary>
        /// <param name="shopId"></param>
        public void reflushCastTemplate(int shopId)
        {
            // The shop lookup chooses the path. Istmall equal to 1 tries the remote call first,
            // any other value tries the local list first, and a null shop leaves the stored
            // templates untouched.
            var shop1 = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
            if (shop1 != null && shop1.Istmall == 1)
            {
                // Collects remote templates across all pages before any are mapped or saved.
                var list = new List<PDDZHULISDK.Response.CostTemplate>();

                // Pages are numbered from 1, and each request asks for a fixed 15 templates.
                int i = 1;
                while (true)
                {
                    var costTemplateReq = new PDDZHULISDK.Request.pddLogisticsTemplateGetRequest();
                    costTemplateReq.page = i;
                    costTemplateReq.page_size = 15;

                    // One remote call per pass. If the service returns 15, 15, 2 and then an empty
                    // list, the loop ends after four calls with 32 templates collected.
                    var response = Renrafen.ToolBox.Tool.ToolServer.Pdd.Item.pddLogisticsTemplateGet(costTemplateReq, shopId);
                    // Incremented before the result is checked, so the next pass always requests
                    // the following page.
                    i++;
                    // Paging ends only on a null response, null result, null list or empty list. A
                    // short page such as 2 of 15 does not stop it, so the last call made is always
                    // one that returned nothing usable.
                    if (response != null && response.UploadResult != null && response.UploadResult.costTemplateList != null && response.UploadResult.costTemplateList.Count > 0)
                    {
                        foreach (var item in response.UploadResult.costTemplateList)
                        {
                            list.Add(item);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // Filled from whichever source produced templates, then saved in a single DAO
                // call.
                var templateList = new List<Pdd_template>();
                if(list==null || list.Count==0)
                {
                    // The remote call gave nothing, so fall back to PDDZhuliUtil's list for the
                    // same shop.
                    var list2 = PDDZhuliUtil.GetCastTemplateListByid(shopId);
                    // Both sources are empty. Return before any DAO call so the templates already
                    // stored for the shop stay as they are.
                    if (list2 == null || list2.Count == 0)
                        return;
                    foreach (var item in list2)
                    {
                        var template = new Pdd_template();
                        template.Shopid = shopId;
                        template.Templateid = item.costTemplateId;
                        template.Templatename = item.costTemplateName;
                        // Shopid always comes from the parameter, not the template item; Type is
                        // set from costType through DataConvert.ToInt.
                        template.Type = DataConvert.ToInt(item.costType);
                        templateList.Add(template);
                    }
                    _dao.reflushCastTemplate(shopId, templateList);
                    // Without this return, the loop below would run over the empty remote list and
                    // call the DAO a second time with the same templateList.
                    return;
                }
                // Remote templates were found, so PDDZhuliUtil is not consulted on this path.
                foreach (var item in list)
                {
                    var template = new Pdd_template();
                    template.Shopid = shopId;
                    template.Templateid = item.costTemplateId;
                    template.Templatename = item.costTemplateName;
                    template.Type = DataConvert.ToInt(item.costType);
                    templateList.Add(template);
                }
                // Same single DAO call keyed by shopId as the fallback exit above.
                _dao.reflushCastTemplate(shopId, templateList);
            }
            else if (shop1 != null)
            {
                // 先取本地模板，取不到再调用接口
                var localList = PDDZhuliUtil.GetCastTemplateListByid(shopId);
                var templateList = new List<Pdd_template>();
                // The reverse of the first branch: the local list is used whenever it has entries,
                // and the remote call is made only when it is null or empty.
                if (localList == null || localList.Count == 0)
                {
                    var apiList = new List<PDDZHULISDK.Response.CostTemplate>();
                    // Same paging as the first branch: start at page 1, request 15 per page, and
                    // stop on the first missing or empty list.
                    int page = 1;
                    while (true)
                    {
                        var costTemplateReq = new PDDZHULISDK.Request.pddLogisticsTemplateGetRequest();
                        costTemplateReq.page = page;
                        costTemplateReq.page_size = 15;

                        var response = Renrafen.ToolBox.Tool.ToolServer.Pdd.Item.pddLogisticsTemplateGet(costTemplateReq, shopId);
                        page++;
                        // The check comes before adding, so the call that ends the loop
                        // contributes nothing.
                        if (response == null || response.UploadResult == null || response.UploadResult.costTemplateList == null || response.UploadResult.costTemplateList.Count <= 0)
                        {
                            break;
                        }
                        foreach (var item in response.UploadResult.costTemplateList)
                        {
                            apiList.Add(item);
                        }
                    }
                    // Neither local nor remote templates exist, so return without touching the
                    // DAO.
                    if (apiList.Count == 0)
                        return;
                    foreach (var item in apiList)
                    {
                        var template = new Pdd_template();
                        template.Shopid = shopId;
                        template.Templateid = item.costTemplateId;
                        template.Templatename = item.costTemplateName;
                        template.Type = DataConvert.ToInt(item.costType);
                        templateList.Add(template);
                    }
                    _dao.reflushCastTemplate(shopId, templateList);
                    // This return keeps the local mapping loop below from running and saving a
                    // second time.
                    return;
                }
                // The local list has entries, so no remote call is made on this path.
                foreach (var item in localList)
                {
                    var template = new Pdd_template();
                    template.Shopid = shopId;
                    template.Templateid = item.costTemplateId;
                    template.Templatename = item.costTemplateName;
                    template.Type = DataConvert.ToInt(item.costType);
                    templateList.Add(template);
                }
                // Same field mapping and one DAO call as the other three save points in this
                // method.
                _dao.reflushCastTemplate(shopId, templateList);
            }


        }


        /// <summary>
        /// 根据ID获取模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public Pdd_template GetTemplateByTemplateId(string templateId)
        {
            // templateId is a string here, while the delete method above takes an int id.
            return _dao.GetTemplateByTemplateId(templateId);
        }

        //删除多余的上传记录
        public void DeleteCommitItem()
        {
            _dao.DeleteCommitItem();
        }


        /// <summary>
        /// 获取上传时间小于记录时间的商品
        /// </summary>
        /// <param name="endUploadedTime"></param>
        /// <returns></returns>
        public IList<Sp_pddItem> GetUploadedItemList(DateTime endUploadedTime)
        {
            // Forwards the cutoff time; whether the comparison includes that exact time is decided
            // in the DAO.
            return _dao.GetUploadedItemList(endUploadedTime);
        }

        /// <summary>
        /// 获取子类目条数
        /// </summary>
        /// <param name="parentKey"></param>
        /// <returns></returns>
        public int getCategoryCountByParentKey(int parentKey, string remark, int shopType)
        {
            // Takes the same parentKey, remark and shopType filters as getCategoryItemByParentKey,
            // so the count and the list can be used as a pair.
            return _dao.getCategoryCountByParentKey(parentKey, remark,shopType);
        }

        /// <summary>
        /// 根据父类目id查找子类目
        /// </summary>
        /// <param name="parentKey"></param>
        /// <returns></returns>
        public IList<Sp_pddCategory> getCategoryItemByParentKey(int parentKey, string remark, int shopType)
        {
            return _dao.getCategoryItemByParentKey(parentKey, remark, shopType);
        }

        /// <summary>
        /// 根据类目名称搜索类目
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IList<Sp_pddCategory> getCategoryItemByName(string name)
        {
            return _dao.getCategoryItemByName(name);
        }

        /// <summary>
        /// 类目同步专用
        /// </summary>
        public void GetCategory(IList<Sp_pddCategory> pddItemList, int isDel, string remark, int shopType)
        {
            // Returns nothing despite its name; the list, isDel flag, remark and shopType go to
            // the DAO together.
            _dao.GetCategory(pddItemList, isDel, remark, shopType);
        }

        /// <summary>
        /// 运费模板同步专用
        /// </summary>
        public void getTemplate(IList<Pdd_template> pddItemList, int isDel, string siteNo, int shopType)
        {
            // Like GetCategory, but takes siteNo instead of remark; the return type is void.
            _dao.getTemplate(pddItemList, isDel,siteNo, shopType);
        }

        /// <summary>
        /// 根据店铺获取铺货模板sys
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public int getTemplateCountByShop(int shopId, string siteNo, int shopType)
        {
            // Count counterpart of getTemplateByShop below, but this one filters by siteNo where
            // that one takes remark.
            return _dao.getTemplateCountByShop(shopId, siteNo, shopType);
        }

        /// <summary>
        /// [连动塔]根据店铺获取铺货模板sys
        /// </summary>
        /// <param name="parentKey"></param>
        /// <returns></returns>
        public IList<Pdd_template> getTemplateByShop(int parentKey, string remark, int shopType)
        {
            return _dao.getTemplateByShop(parentKey, remark, shopType);
        }

        /// <summary>
        /// 插入折扣
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Sp_discount insertDiscount(Sp_discount item)
        {
            return _dao.insertDiscount(item);
        }

        /// <summary>
        /// 折扣同步专用
        /// </summary>
        public void getDiscount(IList<Sp_discount> pddItemList, int isDel, string siteNo, int shopType)
        {
            // Void sync entry point; isDel, siteNo and shopType are passed with the list
            // unchanged.
            _dao.getDiscount(pddItemList, isDel, siteNo, shopType);
        }

        /// <summary>
        /// 根据店铺获取折扣Sys
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="siteNo"></param>
        /// <returns></returns>
        public int getDiscountCountByShop(int shopId, string siteNo, int shopType)
        {
            // Count counterpart of getDiscountByShop, using the same shopId, siteNo and shopType
            // filters.
            return _dao.getDiscountCountByShop(shopId,siteNo, shopType);
        }

        /// <summary>
        /// [连动塔]根据店铺获取折扣
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sp_discount> getDiscountByShop(int shopId, string siteNo, int shopType)
        {
            return _dao.getDiscountByShop(shopId, siteNo, shopType);
        }

        /// <summary>
        /// 功能 :获取所有本地图片
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllPicByLocal()
        {
            // The DataTable comes straight from the DAO, with no mapping to entities here.
            return _dao.GetAllPicByLocal();
        }

        /// <summary>
        /// 功能 :更新图片
        /// </summary>
        /// <returns></returns>
        public void UpdateLocalToWebPic(string localPicUrl, string onlinePicUrl)
        {
            // The local URL comes first and the online URL second; swapping them changes which
            // value the DAO matches on.
            _dao.UpdateLocalToWebPic(localPicUrl,onlinePicUrl);
        }

        /// <summary>
        /// 功能 :上传失败图片 添加
        /// </summary>
        /// <returns></returns>
        public void InsertFailLocalPic(Sp_FailLocalPic failLocalPic)
        {
            _dao.InsertFailLocalPic(failLocalPic);
        }
    }
}
