/*
 * Backs the item list screen. It keeps paging state, fetches pages through the injected list
 * service, and forwards most save and lookup calls to that service unchanged. Catching is spread
 * over per-site presenters obtained from ObjectGetter, with links grouped by a substring test on
 * the address. Template and category refreshes call the shop platform through ToolServer.Shopee
 * with the local shop id, then hand the lists they build to the service for storage. The view
 * comes from the partial methods in OrderListPresenter.View.cs, so Start must run before search
 * results can appear on screen.
 */
using System;
using System.Collections.Generic;
using DorteZa;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 商品列表：查询分页、保存商品、按站点抓取、模板、类目、属性和虾皮接口
    /// </summary>
    public partial class OrderListPresenter : IOrderListPresenter, IPresenterBase
    {
        /// <summary>
        /// Set once in the constructor; item, template and category storage calls go through it.
        /// </summary>
        private IOrderListService _service;

        public OrderListPresenter(IOrderListService service)
        {
            _service = service;
            // Defaults to the first page with 50 rows per page, until the view changes them.
            PageIndex = 1;
            PageSize = 50;
        }

        #region 列表
        /// <summary>
        /// Stays null until Start runs CreateView.
        /// </summary>
        public object View { get; private set; }

        /// <summary>
        /// 建商品列表界面（界面的文件在 OrderListPresenter.View.cs）
        /// </summary>
        partial void CreateView();

        /// <summary>
        /// 查询后刷新界面
        /// </summary>
        partial void ShowItems();

        public void Start()
        {
            // Calling Start again replaces View with a new view.
            CreateView();
        }

        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; private set; }
        public int TotalCount { get; private set; }
        public IList<Sp_pddItem> ItemList { get; private set; }

        public void Search(int shopId, int state, string searchCondition)
        {
            int count;
            // The count comes first because PageIndex must be clamped against it before a page is
            // fetched. A null search condition is sent as an empty string.
            PageCount = _service.GetItemsPageCount(shopId, state, searchCondition ?? "", PageSize, out count);
            TotalCount = count;
            // Clamp to the last page first, then to 1, in that order. If PageCount comes back 0,
            // the first test sets PageIndex to 0 and the second lifts it to 1. For example,
            // PageIndex 5 with PageCount 3 becomes 3.
            if (PageIndex > PageCount)
            {
                PageIndex = PageCount;
            }
            if (PageIndex < 1)
            {
                PageIndex = 1;
            }
            ItemList = _service.GetItems(shopId, state, searchCondition ?? "", PageIndex, PageSize);
            // Pushes the page into the view; before Start there is no view, so this does nothing.
            ShowItems();
        }

        public Sp_pddItem GetSpItem(int id)
        {
            return _service.GetSpItem(id);
        }

        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return _service.getSkuByItemId(itemId);
        }
        #endregion

        #region 保存
        public void SaveItem(Sp_pddItem item)
        {
            _service.SaveItem(item);
        }

        public void SaveSkuList(IList<Sp_sku> skuList)
        {
            _service.SaveSkuList(skuList);
        }

        public void SaveImgList(IList<Sp_img> imgList)
        {
            _service.SaveImgList(imgList);
        }

        public Sp_pddItem Insert(Sp_pddItem item)
        {
            return _service.Insert(item);
        }

        public Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item)
        {
            return _service.InsertOrUpdateSpItem(item);
        }

        public void InsertSkuList(IList<Sp_sku> skuList)
        {
            _service.InsertSkuList(skuList);
        }

        public void InsertImgList(IList<Sp_img> imgList)
        {
            _service.InsertImgList(imgList);
        }

        public void InsertPropertyList(IList<Sp_property> propertyList)
        {
            _service.InsertPropertyList(propertyList);
        }

        public IList<Sp_property> GetPropertyLast(string cateId, string siteNo)
        {
            return _service.GetPropertyLast(cateId, siteNo);
        }

        /// <summary>
        /// 批量设置是否支持退货（"1" 支持，"0" 不支持）
        /// </summary>
        public void BatchEditIsRefundable(List<int> itemIds, bool isRefundable)
        {
            foreach (Sp_pddItem item in _service.getItemByIds(itemIds))
            {
                item.Is_refundable = isRefundable ? "1" : "0";
                // There is one SaveItem call per item; an exception stops the loop after the
                // earlier items' calls have been made.
                _service.SaveItem(item);
            }
        }
        #endregion

        #region 抓取
        /// <summary>
        /// 按链接所属站点分给各站点的抓取保存
        /// </summary>
        public void CatchUrls(string urls, PDDCommonProperty commonProperty, Dictionary<int, Sp_pddItem> uploadMoreShopList)
        {
            Dictionary<string, List<string>> sites = new Dictionary<string, List<string>>();
            // Links may be separated by spaces or line breaks, and empty pieces are dropped. A
            // null string yields no links, so no site presenter is called.
            foreach (string url in (urls ?? "").Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Links are grouped per site so each site presenter gets one batch. For example,
                // two 1688 links and one JD link make two calls.
                string site = GetSite(url);
                if (!sites.ContainsKey(site))
                {
                    sites[site] = new List<string>();
                }
                sites[site].Add(url);
            }
            foreach (string site in sites.Keys)
            {
                // Arguments follow the order the site presenters expect: newline-joined links, the
                // catch settings, then the multi-shop map. A non-null map is passed to every site
                // in turn, and a null one is replaced by a fresh empty map per site.
                object[] parms = new object[] { string.Join("\n", sites[site].ToArray()), commonProperty, uploadMoreShopList ?? new Dictionary<int, Sp_pddItem>() };
                // The site presenters' return values are discarded here.
                switch (site)
                {
                    case "1688": ObjectGetter.GetPresenter<ISaveAliPresenter>().CatchAndSaveAliUrls(parms); break;
                    case "pifa": ObjectGetter.GetPresenter<ISavePDDPifaPresenter>().CatchAndSavePDDPifaUrls(parms); break;
                    case "pdd": ObjectGetter.GetPresenter<ISavePDDPresenter>().CatchAndSavePDDUrls(parms); break;
                    case "jd": ObjectGetter.GetPresenter<ISaveJDPresenter>().CatchAndSaveJDUrls(parms); break;
                    case "vvic": ObjectGetter.GetPresenter<ISaveVVICPresenter>().CatchAndSaveVVICUrls(parms); break;
                    case "17": ObjectGetter.GetPresenter<ISaveZWD17Presenter>().CatchAndSaveZWD17Urls(parms); break;
                    case "aliexpress": ObjectGetter.GetPresenter<ISaveAliExpressPresenter>().CatchAndSaveAliExpressUrls(parms); break;
                    case "shopee": ObjectGetter.GetPresenter<ISaveShopeePresenter>().CatchAndSaveShopeeUrls(parms); break;
                    // Anything GetSite does not recognise, shown by its "tb" result, goes to the
                    // Taobao presenter.
                    default: ObjectGetter.GetPresenter<ISaveTaobaoPresenter>().CatchAndSaveTaobaoUrls(parms); break;
                }
            }
        }

        /// <summary>
        /// Runs case-sensitive substring tests in a fixed order, and the first hit wins. The order
        /// matters: a pifa.pinduoduo.com link also contains pinduoduo.com, so the pifa test must
        /// run before the general pdd test.
        /// </summary>
        private static string GetSite(string url)
        {
            if (url.Contains("1688.com") || url.Contains("china.alibaba.com")) return "1688";
            if (url.Contains("pifa.pinduoduo.com")) return "pifa";
            if (url.Contains("yangkeduo.com") || url.Contains("pinduoduo.com")) return "pdd";
            if (url.Contains("jd.com")) return "jd";
            if (url.Contains("vvic")) return "vvic";
            if (url.Contains("17zwd")) return "17";
            if (url.Contains("aliexpress")) return "aliexpress";
            if (url.Contains("shopee") || url.Contains("xiapibuy")) return "shopee";
            return "tb";
        }

        public int CatchJDUrls(string urls, PDDCommonProperty commonProperty, Dictionary<int, Sp_pddItem> uploadMoreShopList)
        {
            // Sends the text straight to the JD presenter without any site check, and converts its
            // untyped failure count with DataConvert.ToInt.
            return DataConvert.ToInt(ObjectGetter.GetPresenter<ISaveJDPresenter>().CatchAndSaveJDUrls(urls, commonProperty, uploadMoreShopList ?? new Dictionary<int, Sp_pddItem>()));
        }

        public int CatchVVICUrls(string urls, PDDCommonProperty commonProperty, Dictionary<int, Sp_pddItem> uploadMoreShopList)
        {
            // Same as CatchJDUrls, but for the VVIC presenter.
            return DataConvert.ToInt(ObjectGetter.GetPresenter<ISaveVVICPresenter>().CatchAndSaveVVICUrls(urls, commonProperty, uploadMoreShopList ?? new Dictionary<int, Sp_pddItem>()));
        }

        public int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemonlinekeyAndCommon)
        {
            return ObjectGetter.GetPresenter<ICopyTBShopPresenter>().CopyTBShop(dicItemonlinekeyAndCommon);
        }

        /// <summary>
        /// 淘宝店铺在售宝贝：宝贝编号 → 标题（从店铺的宝贝列表页读取）
        /// </summary>
        public Dictionary<string, string> GetTBItemDic(string shopId)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // shopId arrives as text and is converted with DataConvert.ToInt before the lookup.
            Sys_shop shop = ToolServer.ShopData.GetShopById(DataConvert.ToInt(shopId));
            if (shop == null || string.IsNullOrEmpty(shop.Shopshowurl))
            {
                return dic;
            }
            // TrimEnd('/') stops a trailing slash in the shop address from doubling before
            // /search.htm; a null reply is treated as an empty page.
            string content = new CommonApiClient().Invoke(shop.Shopshowurl.TrimEnd('/') + "/search.htm", System.Text.Encoding.UTF8, "GET") ?? "";
            // Captures the digits after item.htm?id= and the link text up to the next '<'. For
            // example, ...item.htm?id=123" class="t">Red dress </a> yields key 123 with title Red
            // dress. Link text containing tags does not match, and a repeated id keeps the last
            // title.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(content, "item\\.htm\\?id=(\\d+)[^>]*>([^<]+)</a>"))
            {
                dic[m.Groups[1].Value] = m.Groups[2].Value.Trim();
            }
            return dic;
        }

        /// <summary>
        /// 货源商品库关键字查询（服务地址：设置文件 Tool/ItemStore/ServerUrl）
        /// </summary>
        public ISSDK.Response.ItemListQueryResponse GetItemStoreByQuaroVo(string keyWord, int sysId, int page)
        {
            try
            {
                // A new client is built on every call.
                return new ISSDK.ItemStoreClient(AppConfig.GetConfig("Tool", "ItemStore", "ServerUrl")).ItemListQuery(keyWord, sysId, page);
            }
            catch (Exception ex)
            {
                Log.WriteLog("货源查询失败", ex);
                // On failure an empty list is returned instead of null or the exception, so
                // callers can iterate without checks; the error appears only in the log.
                ISSDK.Response.ItemListQueryResponse response = new ISSDK.Response.ItemListQueryResponse();
                response.itemList = new List<ISSDK.Response.ItemInfo>();
                return response;
            }
        }
        #endregion

        #region 模板
        public IList<Pdd_template> GetTemplateListByShopId(int shopId)
        {
            return _service.GetTemplateListByShopId(shopId);
        }

        public Pdd_template GetTemplateByTemplateId(string templateId)
        {
            return _service.GetTemplateByTemplateId(templateId);
        }

        public void reflushCastTemplate(int shopId)
        {
            _service.reflushCastTemplate(shopId);
        }

        /// <summary>
        /// 从虾皮取店铺的物流渠道存为模板（按店铺自己的类型存，调用方按它读），返回店铺的模板数；
        /// isDel 为 0 且已存有模板时不再去取
        /// </summary>
        public int RefreshTemplate(Sys_shop shop, int isDel, int shopType)
        {
            string siteNo = APIRequest.GetShopSiteNo(shop);
            // Templates are stored under the platform shop id taken from the shop's app key, while
            // the platform call below uses the local shop.Id.
            int shopeeShopId = DataConvert.ToInt(APIRequest.GetShopAppkey(shop));
            shopType = APIRequest.GetShopType(shop);
            int count = _service.getTemplateCountByShop(shopeeShopId, siteNo, shopType);
            // With isDel nonzero the platform is always asked, even when templates are already
            // stored.
            if (isDel == 0 && count > 0)
            {
                return count;
            }
            GetLogisticsResponse response = ToolServer.Shopee.Item.GetLogistics(new GetLogisticsRequest(), shop.Id);
            IList<Pdd_template> list = new List<Pdd_template>();
            // A null response or logistics list still reaches getTemplate, just with an empty
            // list.
            if (response != null && response.logistics != null)
            {
                foreach (GetLogisticsResponse_Logistics logistics in response.logistics)
                {
                    Pdd_template template = new Pdd_template();
                    template.Shopid = shopeeShopId;
                    // The logistics id is stored as text.
                    template.Templateid = DataConvert.ToString(logistics.logistic_id);
                    template.Templatename = logistics.logistic_name;
                    template.Remark = siteNo;
                    template.ShopType = shopType;
                    template.Enabled = DataConvert.ToBoolean(logistics.enabled);
                    template.Cod_enabled = logistics.has_cod;
                    list.Add(template);
                }
            }
            _service.getTemplate(list, isDel, siteNo, shopType);
            // Counted again after the write, so the return value reflects what was stored.
            return _service.getTemplateCountByShop(shopeeShopId, siteNo, shopType);
        }

        public void getTemplate(IList<Pdd_template> templateList, int isDel, string siteNo, int shopType)
        {
            _service.getTemplate(templateList, isDel, siteNo, shopType);
        }

        public IList<Pdd_template> getTemplateByShop(int shopId, string siteNo, int shopType)
        {
            return _service.getTemplateByShop(shopId, siteNo, shopType);
        }

        public int getTemplateCountByShop(int shopId, string siteNo, int shopType)
        {
            return _service.getTemplateCountByShop(shopId, siteNo, shopType);
        }
        #endregion

        #region 类目
        /// <summary>
        /// 从虾皮取店铺所在站点的类目，换掉本地该站点的类目；isDel 为 0 时本地已有类目就不再取
        /// </summary>
        public void RefreshCate(string siteNo, int shopId, int isDel)
        {
            // An unknown local shop id ends the refresh with nothing changed.
            Sys_shop shop = ToolServer.ShopData.GetShopById(shopId);
            if (shop == null)
            {
                return;
            }
            int shopType = APIRequest.GetShopType(shop);
            // parentKey 0 selects the top-level categories; here it tests whether the site has any
            // categories stored.
            if (isDel == 0 && _service.getCategoryCountByParentKey(0, siteNo, shopType) > 0)
            {
                return;
            }
            // 全球商品店铺取全球商品类目，其它店铺取店铺站点的类目
            V2_Get_categoryResponse response;
            // Type 2 uses the V2 call and every other type uses the V21 call; both ask for
            // simplified Chinese names and fill the same response type.
            if (shopType == 2)
            {
                V2_Get_categoryRequest request = new V2_Get_categoryRequest();
                request.language = "zh-hans";
                response = ToolServer.Shopee.Item.V2_Get_category(request, shop.Id);
            }
            else
            {
                V21_Get_categoryRequest request = new V21_Get_categoryRequest();
                request.language = "zh-hans";
                response = ToolServer.Shopee.Item.V21_Get_category(request, shop.Id);
            }
            // No response or no category list leaves the stored categories untouched.
            if (response == null || response.Response == null || response.Response.Category_list == null)
            {
                return;
            }
            IList<Sp_pddCategory> list = new List<Sp_pddCategory>();
            foreach (V2_Get_category_Category_list category in response.Response.Category_list)
            {
                Sp_pddCategory item = new Sp_pddCategory();
                item.keys = (int)category.Category_id;
                item.parentKey = (int)category.Parent_category_id;
                // parentKey and parentId both take the platform parent id.
                item.parentId = (int)category.Parent_category_id;
                item.name = category.Display_category_name;
                item.nameSource = category.Original_category_name;
                item.hasChildren = category.Has_children;
                // remark holds the site number, which scopes the stored categories per site.
                item.remark = siteNo;
                item.shopType = shopType;
                item.modifyTime = DateTime.Now;
                list.Add(item);
            }
            // isDel is always 1 here, whatever the caller passed; TranslateCategroyByStep writes
            // back with 0 instead.
            _service.GetCategory(list, 1, siteNo, shopType);
        }

        public IList<Sp_pddCategory> getCategoryItemByParentKey(int parentKey, string siteNo, int shopType)
        {
            return _service.getCategoryItemByParentKey(parentKey, siteNo, shopType);
        }

        /// <summary>
        /// 把类目名称翻成中文存起来（已翻过的同名类目直接取用）
        /// </summary>
        public void TranslateCategroy(IList<Sp_pddCategory> categoryList, string siteNo)
        {
            TranslateCategroyByStep(categoryList, siteNo);
        }

        public void TranslateCategroyByStep(IList<Sp_pddCategory> categoryList, string siteNo)
        {
            // Returns early for null or empty input, which also keeps categoryList[0] below from
            // failing.
            if (categoryList == null || categoryList.Count == 0)
            {
                return;
            }
            GoogleTranslate translate = new GoogleTranslate();
            // The source language comes from the site number; the target is always zh-CN.
            string from = APIRequest.DictionToLanguageCategory(siteNo);
            foreach (Sp_pddCategory category in categoryList)
            {
                // Categories that already have a translation are left as they are and need no
                // lookup.
                if (!string.IsNullOrEmpty(category.nameTranslate))
                {
                    continue;
                }
                // A stored category with the same name supplies its translation from the first
                // match. Only names not found go to the translator, one request each.
                IList<Sp_pddCategory> done = _service.getCategoryItemByName(category.name);
                category.nameTranslate = done.Count > 0 ? done[0].nameTranslate : translate.translateString(category.name, from, "zh-CN");
            }
            // The whole list, skipped entries included, is written back with isDel 0, and every
            // entry is written under the first entry's shop type.
            _service.GetCategory(categoryList, 0, siteNo, categoryList[0].shopType);
        }

        /// <summary>
        /// 记下店铺最近选的类目路径和叶子类目（用户设置 PddCatch/Attributes/店铺）
        /// </summary>
        public void SaveAttributes(string allValue, string lastValue, string shopId)
        {
            // Stored as the two values joined by '|', with the shop id as key. For example, a path
            // A>B>C with leaf C becomes A>B>C|C.
            ToolServer.ConfigData.SetUserConfig("PddCatch", "Attributes", shopId, allValue + "|" + lastValue);
        }
        #endregion

        #region 虾皮接口（经宿主的 ToolServer.Shopee，按店铺取授权）
        public V2_Get_attributesResponse V2_Get_attributes(int shopId, int categoryId, string language)
        {
            // 全球店铺（类型 2）取商户的全球商品属性，其它店铺取店铺自己的
            if (APIRequest.GetShopType(ToolServer.ShopData.GetShopById(shopId)) < 2)
            {
                return V21_Get_attributes(new V21_Get_attributesRequest { category_id = categoryId, language = language }, shopId);
            }
            V2_Get_attributesRequest request = new V2_Get_attributesRequest();
            request.category_id = categoryId;
            request.language = language;
            return ToolServer.Shopee.Item.V2_Get_attributes(request, shopId);
        }

        public V2_Get_attributesResponse V21_Get_attributes(V21_Get_attributesRequest request, int shopId)
        {
            return ToolServer.Shopee.Item.V21_Get_attributes(request, shopId);
        }

        public V2_Get_global_item_limitResponse V2_Get_global_item_limit(int shopId)
        {
            return ToolServer.Shopee.Item.V2_Get_global_item_limit(new V2_Get_global_item_limitRequest(), shopId);
        }

        public V21_Get_item_limitResponse V21_Get_item_limit(int shopId)
        {
            return ToolServer.Shopee.Item.V21_Get_item_limit(new V21_Get_item_limitRequest(), shopId);
        }

        public V2_Get_dts_limitResponse V2_Get_dts_limit(int shopId, int categoryId)
        {
            V2_Get_dts_limitRequest request = new V2_Get_dts_limitRequest();
            request.category_id = categoryId;
            return ToolServer.Shopee.Item.V2_Get_dts_limit(request, shopId);
        }

        public V2_Get_brand_listResponse V2_Get_brand_list(int shopId, int categoryId, int status)
        {
            V2_Get_brand_listRequest request = new V2_Get_brand_listRequest();
            request.category_id = categoryId;
            request.status = status;
            request.offset = 0;
            // Only the first page of up to 100 brands is requested; later pages are not fetched
            // here.
            request.page_size = 100;
            // Brand names are requested in simplified Chinese.
            request.language = "zh-hans";
            return ToolServer.Shopee.Item.V2_Get_brand_list(request, shopId);
        }

        public V2_Support_size_chartResponse V2_Support_size_chart(int shopId, int categoryId)
        {
            V2_Support_size_chartRequest request = new V2_Support_size_chartRequest();
            request.category_id = categoryId;
            return ToolServer.Shopee.Item.V2_Support_size_chart(request, shopId);
        }

        /// <summary>
        /// 上传本地图片，返回图片地址；失败时为空
        /// </summary>
        public string ImageUpload(string path, int shopId)
        {
            // Shares Upload with ImageUploadV2; a response without image info gives an empty
            // string.
            V2_Upload_imageResponse response = Upload(path, shopId);
            if (response == null || response.Response == null || response.Response.Image_info == null)
            {
                return "";
            }
            Sys_shop shop = ToolServer.ShopData.GetShopById(shopId);
            // The address is the site's image prefix plus the returned image id, so the shop is
            // looked up again for its site number.
            return APIRequest.DictionToImageUrl(APIRequest.GetShopSiteNo(shop)) + response.Response.Image_info.Image_id;
        }

        /// <summary>
        /// 上传本地图片，返回平台给的图片地址；失败时为空
        /// </summary>
        public string ImageUploadV2(string path, int shopId)
        {
            V2_Upload_imageResponse response = Upload(path, shopId);
            if (response == null || response.Response == null || response.Response.Image_info == null
                || response.Response.Image_info.Image_url_list == null || response.Response.Image_info.Image_url_list.Count == 0)
            {
                return "";
            }
            // Only the first address in the returned list is used.
            return response.Response.Image_info.Image_url_list[0].Image_url;
        }

        private V2_Upload_imageResponse Upload(string path, int shopId)
        {
            V2_Upload_imageRequest request = new V2_Upload_imageRequest();
            // The request carries the local file path itself.
            request.image = path;
            return ToolServer.Shopee.Item.V2_Upload_image(request, shopId);
        }
        #endregion
    }
}
