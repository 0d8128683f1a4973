/*
 * Forwards marketplace API calls for a given shop id: each public wrapper asks
 * DefaultShopeeClientExtendFactory for a client and hands the request to that client's
 * ExecuteWithRetryTime, returning the typed response. The older-style wrappers (names without a V2
 * or V21 prefix) return null without sending anything when no client is produced; the V2 and V21
 * wrappers use GetShopeeV2Client with an integer second argument of 1, 2 or 3 and use the client
 * with no null check. Three V2 wrappers inspect the response message and, on an invalid-token
 * error, refresh and persist the shop's token through GetShopToken, fetch a new client and resend
 * the same request once. Separately, a Windows Forms timer resets per-shop flags every 10 seconds
 * under a lock, and doGet with its two helpers performs a plain HTTP GET that yields the body text
 * or an empty string.
 */
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.CommonUtil;
using DorteZa;
using DorteZa.Request;
using DorteZa.Response;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Renrafen.ToolBox.Business.IService.ToolServer.Shopee;
using Renrafen.ToolBox.Service;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Shopee
{
    /// <summary>
    /// Implements IAPIShopeeItemService as a set of independent wrappers; no wrapper reads or
    /// writes the fields below, which serve only the timer, the lazily fetched DAO and the HTTP
    /// helpers.
    /// </summary>
    public class APIShopeeItemService : IAPIShopeeItemService
    {
        /// <summary>
        /// Stays null until GetShopById first needs it, then is reused for later lookups;
        /// GetShopToken does not use this field and resolves its own DAO instead.
        /// </summary>
        IShopSetDao _shopSetDao = null;

        /// <summary>
        /// Serialises the timer's pass over _shopAndShowAuthCodeDic and _shopIdList. Code on
        /// another thread that edits either collection needs to take this same lock so the pass
        /// never sees one collection changed halfway through.
        /// </summary>
        Object _lockObj = new object();

        /// <summary>
        /// Per-shop boolean keyed by shop id. The timer pass only ever writes false, only into keys
        /// that already exist, and only for ids that are also in _shopIdList; other entries keep
        /// their value.
        /// </summary>
        Dictionary<int, bool> _shopAndShowAuthCodeDic = new Dictionary<int, bool>();

        /// <summary>
        /// Shop ids the timer walks in list order. An id with no matching dictionary key is
        /// skipped, and a repeated id just writes false to the same key again, so duplicates are
        /// harmless.
        /// </summary>
        List<int> _shopIdList = new List<int>();

        bool _isInitialed = false;
        /// <summary>
        /// Resolves to System.Windows.Forms.Timer, because that namespace is imported and no other
        /// Timer namespace is. Tick is therefore raised through the owning thread's message loop
        /// and only while one runs. The interval is 10000 ms, one tick every 10 seconds. Enabled =
        /// true starts it as soon as the field initialiser runs.
        /// </summary>
        Timer _timer = new Timer() { Interval = 10000, Enabled = true };
        /// <summary>
        /// While true, timer_Tick leaves every flag as it is for that tick; the flag is read inside
        /// the lock together with the dictionary checks.
        /// </summary>
        bool _isAuthing = false;
        public APIShopeeItemService()
        {
            // Field initialisers run before this body, so the timer is already enabled when the
            // handler is attached; the first tick can arrive roughly 10 seconds after
            // construction, once the message loop gets to it.
            _timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Returns the shop record exactly as the DAO yields it, with no null handling or caching
        /// of the record itself. Only the DAO instance is cached, resolved from ObjectGetter on the
        /// first call.
        /// </summary>
        private Sys_shop GetShopById(int shopId)
        {

            if (_shopSetDao == null)
            {
                _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
            }
            Sys_shop shop = _shopSetDao.GetShopById(shopId);
            return shop;
        }
        /// <summary>
        /// Tick handler: under _lockObj it sets the flag to false for every listed shop id that has
        /// a dictionary entry, unless an authorisation is in progress or the dictionary is null or
        /// empty. Because the interval is 10 seconds, a flag set to true elsewhere stays true for
        /// at most about one interval.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            lock (_lockObj)
            {
                // All three conditions must hold. With an empty dictionary the list is not walked
                // at all, and the null check comes first so Count is never read on a null
                // reference.
                if (_shopAndShowAuthCodeDic != null && _shopAndShowAuthCodeDic.Count > 0 && !_isAuthing)
                {
                    for (int i = 0; i < _shopIdList.Count; i++)
                    {
                        // The ContainsKey guard matters because the indexer setter below would
                        // otherwise add a new key for an unknown id. Example: dictionary {5: true,
                        // 7: true} and list [5, 9] end as {5: false, 7: true}, with 9 never added.
                        if (_shopAndShowAuthCodeDic.ContainsKey(_shopIdList[i]))
                        {
                            _shopAndShowAuthCodeDic[_shopIdList[i]] = false;

                        }
                    }


                }
            }
            
        }
        /// <summary>
        /// Performs a GET and decodes the body with the response's declared charset, falling back
        /// to UTF-8. Any exception along the way is logged and turned into an empty string, so a
        /// caller cannot tell a failed request from an empty body.
        /// </summary>
        private string doGet(string url)
        {
            try
            {
                System.Net.HttpWebRequest req = GetWebRequest(url, "GET");
                req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // Replaces the 3,000,000 ms set in GetWebRequest with 15 seconds.
                // HttpWebRequest.Timeout covers obtaining the response; reading the body is
                // governed separately by ReadWriteTimeout, which this code leaves at its default.
                req.Timeout = 15000;
                // For error HTTP statuses such as 404 or 500, HttpWebRequest.GetResponse throws
                // WebException instead of returning, so those cases go to the catch block and
                // yield "".
                System.Net.HttpWebResponse rsp = (System.Net.HttpWebResponse)req.GetResponse();
                string resCharSet = rsp.CharacterSet;
                // CharacterSet comes back empty when the server names no charset; in that case
                // UTF-8 is assumed so decoding can still proceed.
                if (string.IsNullOrEmpty(resCharSet))
                {
                    resCharSet = "UTF-8";
                }
                // Encoding.GetEncoding throws for a charset name the runtime does not know, which
                // again ends in the catch block with an empty result.
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(resCharSet);
                return GetResponseAsString(rsp, encoding);
            }
            catch (Exception ex)
            {
                // Every failure, from request creation through decoding, ends here; only the log
                // keeps the cause.
                Log.WriteLog(ex);
                return "";
            }
        }

        /// <summary>
        /// Builds a request for the given method with keep-alive, a fixed user-agent and a very
        /// long timeout; the caller is expected to adjust the timeout, as doGet does.
        /// </summary>
        private System.Net.HttpWebRequest GetWebRequest(string url, string method)
        {
            // WebRequest.Create returns the scheme's own request class, so the cast succeeds only
            // for http and https URLs; any other scheme throws InvalidCastException, which doGet
            // catches.
            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            req.Method = method;
            // Keep-alive lets successive requests to the same host reuse a pooled connection,
            // which only works because GetResponseAsString always closes the response.
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            // 3,000,000 ms is 50 minutes; doGet overwrites it with 15000 right after creation.
            req.Timeout = 3000000;
            return req;
        }
        /// <summary>
        /// Reads the whole response body as text with the given encoding and, whatever happens,
        /// disposes the reader and stream and closes the response in the finally block, so the
        /// connection is released even when reading throws.
        /// </summary>
        private string GetResponseAsString(System.Net.HttpWebResponse rsp, System.Text.Encoding encoding)
        {
            System.IO.Stream stream = null;
            System.IO.StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应  
                stream = rsp.GetResponseStream();
                // This StreamReader constructor still honours a byte order mark at the start of
                // the body, so a BOM can override the encoding passed in.
                reader = new System.IO.StreamReader(stream, encoding);

                // ReadToEnd buffers the entire body in memory; the finally block runs before the
                // string reaches the caller.
                return reader.ReadToEnd();
            }
            finally
            {
                // 释放资源  
                if (reader != null)
                {
                    // Closing the reader also closes the underlying stream, so the stream's own
                    // Close below matters only when the StreamReader constructor threw and reader
                    // stayed null.
                    reader.Close();
                    reader.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                // The response is closed last and on every path, returning the connection to the
                // keep-alive pool.
                if (rsp != null)
                    rsp.Close();
            }
        }

        #region br_item核心API

        /// <summary>
        /// 根据店铺ID查询虾皮二级类目
        /// </summary>
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId)
        {
            // Single-argument overload: the factory chooses the client from the shop id alone.
            // When it yields null the method returns null without sending anything, so callers
            // must null-check the result and cannot tell that case from a null coming back from
            // ExecuteWithRetryTime.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                // Any retrying happens inside ExecuteWithRetryTime; this wrapper adds none of its
                // own and passes the typed response through unchanged.
                return shopeeClient.ExecuteWithRetryTime<GetCategoriesResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID查询虾皮二级类目
        /// 包括泰国1.5站的服装
        /// </summary>
        public GetCategoriesResponse GetCategories(GetCategoriesRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware overload: site and allStation go straight to the factory, which picks the
            // client; nothing here validates or normalises them, and a null client again means a
            // null result with no request sent.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetCategoriesResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID、类目ID查询类目属性
        /// </summary>
        public GetAttributesResponse GetAttributes(DorteZa.GetAttributesRequest request, int shopId)
        {
            // The parameter is written as DorteZa.GetAttributesRequest, so callers must pass that
            // exact type or a subclass of it; otherwise the shop-id client and null-on-no-client
            // handling match the other older-style wrappers.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetAttributesResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID、类目ID查询类目属性
        /// </summary>
        public GetAttributesResponse GetAttributes(DorteZa.GetAttributesRequest request, int shopId, string site, bool allStation)
        {
            // Same as the overload above, except the factory also receives site and allStation, so
            // the request may go through a different client for the same shop id.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetAttributesResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID、类目ID查询物流属性
        /// </summary>
        public GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId)
        {
            // Sends the logistics request through the shop's default client; a null return means
            // either no client or a null response from ExecuteWithRetryTime.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetLogisticsResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID、类目ID查询物流属性
        /// </summary>
        public GetLogisticsResponse GetLogistics(GetLogisticsRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware variant of GetLogistics; the request object is forwarded untouched, so
            // any site-specific fields must already be set by the caller.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetLogisticsResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID发布商品
        /// </summary>
        public ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId)
        {
            // Publishing returns ItemAdd2Response, whereas UpdateItem further down returns
            // ItemAdd3Response; code handling both results works with two different response
            // types.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<ItemAdd2Response>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID发布商品
        /// </summary>
        public ItemAdd2Response ItemAdd(ItemAddRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware publishing; as with every older-style wrapper, when the factory returns
            // no client the item is not sent and null comes back.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<ItemAdd2Response>(request);
            }
            return null;
        }


        /// <summary>
        /// 根据店铺ID、国家查询类目
        /// </summary>
        public DorteZa.GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId)
        {
            // The request is GetCategoriesByCountryRequest, but the response type is the same
            // GetCategoriesResponse that GetCategories yields, so both results can be processed by
            // the same code.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetCategoriesResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID、国家查询类目
        /// </summary>
        public DorteZa.GetCategoriesResponse GetCategoriesByCountry(GetCategoriesByCountryRequest request, int shopId, string site, bool allStation)
        {
            // Country-based category lookup through the site-aware client; site and allStation
            // affect only which client the factory hands back.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetCategoriesResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID查询商品列表
        /// </summary>
        public GetItemListResponse GetItemList(GetItemsListRequest request, int shopId)
        {
            // Request and response names differ slightly (GetItemsListRequest in,
            // GetItemListResponse out); the pairing is fixed by the generic argument given to
            // ExecuteWithRetryTime.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetItemListResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID查询商品列表
        /// 包括泰国1.5站的服装
        /// </summary>
        public GetItemListResponse GetItemList(GetItemsListRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware item listing; paging or filtering lives entirely in the request object,
            // and this wrapper makes exactly one ExecuteWithRetryTime call.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetItemListResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID删除商品
        /// </summary>
        public DelItemResponse DelItem(DelItemRequest request, int shopId)
        {
            // Deletion goes through the shop's default client; a null result does not tell the
            // caller whether the item was removed.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<DelItemResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID删除商品
        /// 包括泰国1.5站的服装
        /// </summary>
        public DelItemResponse DelItem(DelItemRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware deletion; the factory arguments decide which client carries the request,
            // and nothing here checks the response for success.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<DelItemResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品款式设置
        /// </summary>
        public InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId)
        {
            // Sends the tier-variation setup through the default client and returns the response
            // as is; no follow-up calls are chained.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<InitTierVariationResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品款式设置
        /// 包括泰国1.5站的服装
        /// </summary>
        public InitTierVariationResponse InitTierVariation(InitTierVariationRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware tier-variation setup, otherwise identical to the overload above.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<InitTierVariationResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID上传图片
        /// </summary>
        public ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId)
        {
            // Image upload through the default client; the image data travels inside the request
            // object prepared by the caller.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<ImageUploadResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID上传图片
        /// 包括泰国1.5站的服装
        /// </summary>
        public ImageUploadResponse ImageUpload(ImageUploadRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware image upload; null is returned with nothing uploaded when the factory has
            // no client for these arguments.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<ImageUploadResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品图片添加
        /// </summary>
        public AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId)
        {
            // Adds images to an item via the default client; ordering or position data, if any, is
            // carried by the request.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<AddItemImgResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品图片添加
        /// 包括泰国1.5站的服装
        /// </summary>
        public AddItemImgResponse AddItemImg(AddItemImgRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware variant of AddItemImg with the same null-on-no-client rule.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<AddItemImgResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品图片插入
        /// </summary>
        public InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId)
        {
            // Inserts item images via the default client; compared with AddItemImg only the
            // request and response types differ.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<InsertItemImgResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品图片插入
        /// 包括泰国1.5站的服装
        /// </summary>
        public InsertItemImgResponse InsertItemImg(InsertItemImgRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware variant of InsertItemImg; site and allStation are used only to choose the
            // client.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<InsertItemImgResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品下架
        /// </summary>
        public ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId)
        {
            // Unlisting through the default client; the request object alone decides which items
            // and state are sent.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<ItemUnlistResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID商品下架
        /// 包括泰国1.5站的服装
        /// </summary>
        public ItemUnlistResponse ItemUnList(ItemUnlistRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware unlisting; the response is passed back without inspecting its content.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<ItemUnlistResponse>(request);
            }
            return null;
        }
        #endregion

        #region 店铺信息
        /// <summary>
        /// 根据店铺ID查询店铺信息
        /// </summary>
        public GetShopInfoResponse GetShopInfo(GetShopInfoRequest request, int shopId)
        {
            // Shop-information lookup through the default client for this shop id.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetShopInfoResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID查询店铺信息
        /// </summary>
        public GetShopInfoResponse GetShopInfo(GetShopInfoRequest request, int shopId, string site, bool allStation)
        {
            // Site-aware shop-information lookup; the same shop id can yield a different client
            // depending on site and allStation.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId, site, allStation);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetShopInfoResponse>(request);
            }
            return null;
        }

        #endregion

        #region br_item扩充API

        /// <summary>
        /// 根据店铺ID修改商品
        /// </summary>
        public ItemAdd3Response UpdateItem(UpdateItemRequest request, int shopId)
        {
            // Update has only this shop-id overload in the class; there is no site/allStation
            // variant, so it always uses the factory's default client for the shop.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<ItemAdd3Response>(request);
            }
            return null;
        }
        #endregion

        #region br_item_promotion API
        /// <summary>
        /// 根据店铺Id促销商品发布
        /// </summary>
        public AddDiscountItemResponse AddDiscountItem(AddDiscountItemRequest request, int shopId)
        {
            // The older-style discount wrappers from here on take only a shop id, and each returns
            // null without sending when no client is available.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<AddDiscountItemResponse>(request);
            }
            return null;
        }

        /// <summary>
        ///  根据店铺Id促销发布
        /// </summary>
        public AddDiscountResponse AddDiscount(AddDiscountRequest request, int shopId)
        {
            // Creates a discount through the default client; the response is returned as is.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<AddDiscountResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺ID删除促销商品
        /// </summary>
        public DeleteDiscountItemResponse DeleteDiscountItem(DeleteDiscountItemRequest request, int shopId)
        {
            // Removes items from a discount via the default client; a null result may mean no
            // client was found.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<DeleteDiscountItemResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺Id查询促销商品信息
        /// </summary>
        public GetDiscountDetailResponse GetDiscountDetail(GetDiscountDetailRequest request, int shopId)
        {
            // Discount detail lookup; any paging is carried by the request object.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetDiscountDetailResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺Id删除促销
        /// </summary>
        public DeleteDiscountResponse DeleteDiscount(DeleteDiscountRequest request, int shopId)
        {
            // Deletes a discount via the default client, with the same null-on-no-client behaviour
            // as its neighbours.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<DeleteDiscountResponse>(request);
            }
            return null;
        }

        /// <summary>
        /// 根据店铺查询促销商品信息
        /// </summary>
        public GetDiscountsListResponse GetDiscountsList(GetDiscountsListRequest request, int shopId)
        {
            // Lists discounts through the default client and returns the typed response.
            DefaultShopeeClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeClient(shopId);
            if (shopeeClient != null)
            {
                return shopeeClient.ExecuteWithRetryTime<GetDiscountsListResponse>(request);
            }
            return null;
        }
        #endregion

        #region v2

        /// <summary>
        /// v2获取店铺信息
        /// </summary>
        /// <param name="request">V2_Get_shop_infoRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_shop_infoResponse V2_Get_shop_info(V2_Get_shop_infoRequest request, int shopId)
        {

            // The V2 factory call takes an integer second argument, here 1. Unlike the older-style
            // wrappers the client is used without a null check, and unlike V2_Get_channel_list
            // below, an invalid-token message is not retried here.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Get_shop_infoResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_shop_infoResponse>(request);
            return res;
        }
        /// <summary>
        /// V2物流属性列表
        /// </summary>
        /// <param name="request">V2_Get_channel_listRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_channel_listResponse V2_Get_channel_list(V2_Get_channel_listRequest request, int shopId)
        {

            // Fetches the channel list with client argument 1, then retries once when the message
            // reports an invalid access token and GetShopToken manages to refresh it.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Get_channel_listResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_channel_listResponse>(request);

            // Message is null-checked first because GetShopToken calls Contains on it; a response
            // without a message is returned with no token handling.
            if (res != null && res.Message != null)
            {
                // GetShopToken returns true only when the message contains the exact text "Invalid
                // access_token" and the refresh succeeds; any other message, or a failed refresh,
                // leaves the first response as the result.
                bool isHandle = GetShopToken(shopId, res.Message);
                if (isHandle)
                {
                    // A new client is requested after the refresh so the retry does not go through
                    // the client obtained before the token changed. The retry happens at most
                    // once, and its response replaces the first whether or not it succeeds.
                    shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
                    res = shopeeClient.ExecuteWithRetryTime<V2_Get_channel_listResponse>(request);

                }
            }
            // Returns the retry's response when a refresh happened, otherwise the original one.
            return res;

        }

        /// <summary>
        /// v2（视频上传）
        /// </summary>
        /// <param name="request">V2_Cancel_video_uploadRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Cancel_video_uploadResponse V2_Cancel_video_upload(V2_Cancel_video_uploadRequest request, int shopId)
        {

            // Video wrappers pass 2 to the V2 factory; this one forwards the cancel request with
            // no token retry.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Cancel_video_uploadResponse res = shopeeClient.ExecuteWithRetryTime<V2_Cancel_video_uploadResponse>(request);
            return res;
        }

        /// <summary>
        /// v2（视频上传）
        /// </summary>
        /// <param name="request">V2_Complete_video_uploadRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Complete_video_uploadResponse V2_Complete_video_upload(V2_Complete_video_uploadRequest request, int shopId)
        {

            // Completes a video upload using client argument 2; the upload identifier is expected
            // inside the request.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Complete_video_uploadResponse res = shopeeClient.ExecuteWithRetryTime<V2_Complete_video_uploadResponse>(request);
            return res;
        }

        /// <summary>
        /// v2（视频上传）
        /// </summary>
        /// <param name="request">V2_Get_video_upload_resultRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_video_upload_resultResponse V2_Get_video_upload_result(V2_Get_video_upload_resultRequest request, int shopId)
        {

            // Polls the result of a video upload with client argument 2; repeated polling, if
            // needed, is up to the caller.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_video_upload_resultResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_video_upload_resultResponse>(request);
            return res;
        }

        /// <summary>
        /// v2（视频上传）
        /// </summary>
        /// <param name="request">V2_Init_video_uploadRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Init_video_uploadResponse V2_Init_video_upload(V2_Init_video_uploadRequest request, int shopId)
        {

            // Starts a video upload with client argument 2; the response is returned untouched for
            // the caller to use in later parts.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Init_video_uploadResponse res = shopeeClient.ExecuteWithRetryTime<V2_Init_video_uploadResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 图片上传
        /// </summary>
        /// <param name="request">V2_Upload_imageRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Upload_imageResponse V2_Upload_image(V2_Upload_imageRequest request, int shopId)
        {

            // This is the only wrapper that passes 3 to GetShopeeV2Client; the rest pass 1 or 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 3);
            V2_Upload_imageResponse res = shopeeClient.ExecuteWithRetryTime<V2_Upload_imageResponse>(request);
            return res;
        }
        /// <summary>
        /// v2（视频上传）
        /// </summary>
        /// <param name="request">V2_Upload_video_partRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Upload_video_partResponse V2_Upload_video_part(V2_Upload_video_partRequest request, int shopId)
        {

            // Uploads one video part with client argument 2; part ordering is the caller's
            // responsibility.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Upload_video_partResponse res = shopeeClient.ExecuteWithRetryTime<V2_Upload_video_partResponse>(request);
            return res;
        }




        #region global_item发布
        /// <summary>
        /// 全球商品发布
        /// </summary>
        public V2_Add_global_itemResponse V2_Add_global_item(V2_Add_global_itemRequest request, int shopId)
        {
            // Global item creation uses client argument 2 and has no token retry, so an
            // invalid-token response is returned to the caller as is.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Add_global_itemResponse res = shopeeClient.ExecuteWithRetryTime<V2_Add_global_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2添加全球型款式
        /// </summary>
        /// <param name="request">V2_Add_global_modelRequest</param>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public V2_Add_global_modelResponse V2_Add_global_model(V2_Add_global_modelRequest request, int shopId)
        {
            // Adds global models with client argument 2 and returns the response unchanged.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Add_global_modelResponse res = shopeeClient.ExecuteWithRetryTime<V2_Add_global_modelResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 获取二级类目的属性信息
        /// </summary>
        /// <param name="request">V2_Get_attributesRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_attributesResponse V2_Get_attributes(V2_Get_attributesRequest request, int shopId)
        {
            // Global attribute lookup with client argument 2; V21_Get_attributes below returns the
            // same response type but passes 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_attributesResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_attributesResponse>(request);
            return res;
        }

        /// <summary>
        /// V2 获取品牌列表(已废弃）
        /// </summary>
        /// <param name="request">V2_Get_brand_listRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_brand_listResponse V2_Get_brand_list(V2_Get_brand_listRequest request, int shopId)
        {
            // Brand list with client argument 2; V21_Get_brand_list returns the same response type
            // using argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_brand_listResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_brand_listResponse>(request);
            return res;
        }
        /// <summary>
        /// V2获取二级类目列表（废弃)
        /// 获取全球商城二级类目(返回数据格式和v1一致)
        /// </summary>
        /// <param name="request">V2_Get_categoryRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_categoryResponse V2_Get_category(V2_Get_categoryRequest request, int shopId)
        {
            // Global category lookup with client argument 2; V21_Get_category returns this same
            // response type with argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_categoryResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_categoryResponse>(request);

            return res;
        }

        /// <summary>
        /// v2 查询商品重量修改限制
        /// </summary>
        /// <param name="request">V2_Get_dts_limitRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_dts_limitResponse V2_Get_dts_limit(V2_Get_dts_limitRequest request, int shopId)
        {
            // Weight-limit lookup with client argument 2; the V21 counterpart has its own response
            // type, V21_Get_dts_limitResponse.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_dts_limitResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_dts_limitResponse>(request);
            return res;
        }

        /// <summary>
        /// v2查询全球商品款式
        /// </summary>
        public V2_Get_global_model_listResponse V2_Get_global_model_list(V2_Get_global_model_listRequest request, int shopId)
        {
            // Model list for a global item, client argument 2, no retry.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_global_model_listResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_global_model_listResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 商品初始化款式
        /// </summary>
        /// <param name="request">V2_Init_tier_variationRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Init_tier_variationResponse V2_Init_tier_variation(V2_Init_tier_variationRequest request, int shopId)
        {
            // Global tier-variation setup with client argument 2; V21_Init_tier_variation does the
            // same with argument 1 and its own types.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Init_tier_variationResponse res = shopeeClient.ExecuteWithRetryTime<V2_Init_tier_variationResponse>(request);
            return res;
        }

        /// <summary>
        /// V2 判断商品类目是否支持尺码表
        /// </summary>
        /// <param name="request">V2_Support_size_chartRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Support_size_chartResponse V2_Support_size_chart(V2_Support_size_chartRequest request, int shopId)
        {
            // Size-chart support check with client argument 2, retried once after a successful
            // token refresh, as in V2_Get_channel_list.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Support_size_chartResponse res = shopeeClient.ExecuteWithRetryTime<V2_Support_size_chartResponse>(request);

            // This response exposes the text as lowercase message, unlike the Message property
            // checked in the other two retrying wrappers.
            if (res != null && res.message != null)
            {
                // Refresh is attempted only for the invalid-token marker; any other error text
                // passes straight through.
                bool isHandle = GetShopToken(shopId, res.message);
                if (isHandle)
                {
                    // A fresh client argument-2 client is fetched before resending, so the
                    // refreshed token is used.
                    shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
                    res = shopeeClient.ExecuteWithRetryTime<V2_Support_size_chartResponse>(request);

                }
            }

            // After a retry this is the second response, otherwise the first.
            return res;
        }

        /// <summary>
        /// v2 上传/更新尺码表
        /// </summary>
        /// <param name="request">V2_Update_size_chartRequest</param>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public V2_Update_size_chartResponse V2_Update_size_chart(V2_Update_size_chartRequest request, int shopId)
        {
            // Size-chart upload or update with client argument 2 and no token retry.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Update_size_chartResponse res = shopeeClient.ExecuteWithRetryTime<V2_Update_size_chartResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 商品一键铺货功能（省略）
        /// </summary>
        /// <param name="request">V2_Create_publish_taskRequest</param>
        /// <param name="shopId">shopId</param>
        /// <returns></returns>
        public V2_Create_publish_taskResponse V2_Create_publish_task(V2_Create_publish_taskRequest request, int shopId)
        {
            // Creates a publish task with client argument 2; the task's progress is read
            // separately through V2_Get_publish_task_result.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Create_publish_taskResponse res = shopeeClient.ExecuteWithRetryTime<V2_Create_publish_taskResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 一键铺货任务状态（省略）
        /// </summary>
        /// <param name="request">V2_Get_publish_task_resultRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_publish_task_resultResponse V2_Get_publish_task_result(V2_Get_publish_task_resultRequest request, int shopId)
        {
            // Reads a publish task's result with client argument 2; identifying the task is left
            // to the request.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_publish_task_resultResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_publish_task_resultResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 查询可铺货店铺（省略）
        /// </summary>
        /// <param name="request">V2_Get_publishable_shopRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_publishable_shopResponse V2_Get_publishable_shop(V2_Get_publishable_shopRequest request, int shopId)
        {
            // Lists shops that can be published to, using client argument 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_publishable_shopResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_publishable_shopResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 查询商品已铺货店铺（省略）
        /// </summary>
        /// <param name="request">V2_Get_published_listRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_published_listResponse V2_Get_published_list(V2_Get_published_listRequest request, int shopId)
        {
            // Lists where an item is already published, using client argument 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_published_listResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_published_listResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 删除全球商品
        /// </summary>
        /// <param name="request">V2_Delete_global_itemRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Delete_global_itemResponse V2_Delete_global_item(V2_Delete_global_itemRequest request, int shopId)
        {
            // Deletes a global item with client argument 2; the response is not checked here.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Delete_global_itemResponse res = shopeeClient.ExecuteWithRetryTime<V2_Delete_global_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 删除全球商品款式
        /// </summary>
        /// <param name="request">V2_Delete_global_modelRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Delete_global_modelResponse V2_Delete_global_model(V2_Delete_global_modelRequest request, int shopId)
        {
            // Deletes global models with client argument 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Delete_global_modelResponse res = shopeeClient.ExecuteWithRetryTime<V2_Delete_global_modelResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 查询全球商品限制（省略）
        /// </summary>
        /// <param name="request">V2_Get_global_item_limitRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_global_item_limitResponse V2_Get_global_item_limit(V2_Get_global_item_limitRequest request, int shopId)
        {
            // Global item limit lookup with client argument 2, retried once on an invalid-token
            // message after a successful refresh.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_global_item_limitResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_global_item_limitResponse>(request);
            // Same null guard on Message as in V2_Get_channel_list, protecting the Contains call
            // inside GetShopToken.
            if (res != null && res.Message != null)
            {
                bool isHandle = GetShopToken(shopId, res.Message);
                if (isHandle)
                {
                    // Requests a new client with the same argument 2 after the refresh and resends
                    // the unchanged request once.
                    shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
                    res = shopeeClient.ExecuteWithRetryTime<V2_Get_global_item_limitResponse>(request);

                }
            }
            // Returns either the first or the retried response; a second failure is not retried
            // again.
            return res;

        }

        /// <summary>
        /// v2 全球商品编辑
        /// </summary>
        /// <param name="request">V2_Update_global_itemRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Update_global_itemResponse V2_Update_global_item(V2_Update_global_itemRequest request, int shopId)
        {
            // Edits a global item with client argument 2, no retry.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Update_global_itemResponse res = shopeeClient.ExecuteWithRetryTime<V2_Update_global_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 编辑全球商品款式
        /// </summary>
        /// <param name="request">V2_Update_global_modelRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Update_global_modelResponse V2_Update_global_model(V2_Update_global_modelRequest request, int shopId)
        {
            // Edits global models with client argument 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Update_global_modelResponse res = shopeeClient.ExecuteWithRetryTime<V2_Update_global_modelResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 更新全球商品款式(InitTierVariation)规格名称
        /// </summary>
        /// <param name="request">V2_Update_tier_variationRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Update_tier_variationResponse V2_Update_tier_variation(V2_Update_tier_variationRequest request, int shopId)
        {
            // Updates global tier-variation names with client argument 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Update_tier_variationResponse res = shopeeClient.ExecuteWithRetryTime<V2_Update_tier_variationResponse>(request);
            return res;
        }
        /// <summary>
        /// V2 查询商家信息
        /// </summary>
        /// <param name="request">V2_Get_merchant_infoRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_merchant_infoResponse V2_Get_merchant_info(V2_Get_merchant_infoRequest request, int shopId)
        {
            // Merchant information lookup, client argument 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_merchant_infoResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_merchant_infoResponse>(request);
            return res;
        }

        /// <summary>
        /// V2 查询商家名下的所有商店（省略）
        /// </summary>
        /// <param name="request">V2_Get_shop_list_by_merchantRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_shop_list_by_merchantResponse V2_Get_shop_list_by_merchant(V2_Get_shop_list_by_merchantRequest request, int shopId)
        {
            // Lists the merchant's shops with client argument 2; the shop id passed in only
            // selects the client.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 2);
            V2_Get_shop_list_by_merchantResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_shop_list_by_merchantResponse>(request);
            return res;
        }

        /// <summary>
        /// v2促销商品发布
        /// </summary>
        /// <param name="request">添加商品促销请求类</param>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public V2_Add_discount_itemResponse V2_Add_discount_item(V2_Add_discount_itemRequest request, int shopId)
        {
            // The V2 discount wrappers pass 1 to the factory, unlike the global-item wrappers
            // above, which pass 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Add_discount_itemResponse res = shopeeClient.ExecuteWithRetryTime<V2_Add_discount_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2促销发布
        /// </summary>
        /// <param name="request">添加促销请求类</param>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public V2_Add_discountResponse V2_Add_discount(V2_Add_discountRequest request, int shopId)
        {
            // Creates a discount with client argument 1; no token retry.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Add_discountResponse res = shopeeClient.ExecuteWithRetryTime<V2_Add_discountResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 删除促销商品
        /// </summary>
        public V2_Delete_discount_itemResponse V2_Delete_discount_item(V2_Delete_discount_itemRequest request, int shopId)
        {
            // Removes a discount item with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Delete_discount_itemResponse res = shopeeClient.ExecuteWithRetryTime<V2_Delete_discount_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 删除促销
        /// </summary>
        public V2_Delete_discountResponse V2_Delete_discount(V2_Delete_discountRequest request, int shopId)
        {
            // Deletes a discount with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Delete_discountResponse res = shopeeClient.ExecuteWithRetryTime<V2_Delete_discountResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 提前结束促销
        /// </summary>
        public V2_End_discountResponse V2_End_discount(V2_End_discountRequest request, int shopId)
        {
            // Ends a discount early with client argument 1; the response is returned as received.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_End_discountResponse res = shopeeClient.ExecuteWithRetryTime<V2_End_discountResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 查询促销列表
        /// </summary>
        public V2_Get_discount_listResponse V2_Get_discount_list(V2_Get_discount_listRequest request, int shopId)
        {
            // Lists discounts with client argument 1; paging is defined by the request.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Get_discount_listResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_discount_listResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 查询促销详情
        /// </summary>
        public V2_Get_discountResponse V2_Get_discount(V2_Get_discountRequest request, int shopId)
        {
            // Reads one discount's detail with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Get_discountResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_discountResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 编辑促销商品
        /// </summary>
        public V2_Update_discount_itemResponse V2_Update_discount_item(V2_Update_discount_itemRequest request, int shopId)
        {
            // Edits discount items with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Update_discount_itemResponse res = shopeeClient.ExecuteWithRetryTime<V2_Update_discount_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 编辑促销
        /// </summary>
        public V2_Update_discountResponse V2_Update_discount(V2_Update_discountRequest request, int shopId)
        {
            // Edits a discount with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Update_discountResponse res = shopeeClient.ExecuteWithRetryTime<V2_Update_discountResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 获取本地商品类目
        /// </summary>
        /// <param name="request">V21_Get_categoryRequest</param>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public V2_Get_categoryResponse V21_Get_category(V21_Get_categoryRequest request, int shopId)
        {
            // The V21 wrappers pass 1 to the factory. This one returns V2_Get_categoryResponse,
            // the same type as V2_Get_category, which uses argument 2 instead.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Get_categoryResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_categoryResponse>(request);
            return res;
        }
        /// <summary>
        /// V2 获取二级类目的属性信息
        /// </summary>
        /// <param name="request">V21_Get_attributesRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_attributesResponse V21_Get_attributes(V21_Get_attributesRequest request, int shopId)
        {
            // Returns V2_Get_attributesResponse, shared with V2_Get_attributes, but sends a V21
            // request through client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Get_attributesResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_attributesResponse>(request);
            return res;
        }

        /// <summary>
        /// V2 获取品牌列表（已废弃）
        /// </summary>
        /// <param name="request">V21_Get_brand_listRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V2_Get_brand_listResponse V21_Get_brand_list(V21_Get_brand_listRequest request, int shopId)
        {
            // Shares V2_Get_brand_listResponse with V2_Get_brand_list; only the request type and
            // client argument 1 differ.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V2_Get_brand_listResponse res = shopeeClient.ExecuteWithRetryTime<V2_Get_brand_listResponse>(request);
            return res;
        }
        /// <summary>
        ///  v2 查询商品重量修改限制
        /// </summary>
        /// <param name="request">V21_Get_dts_limitRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Get_dts_limitResponse V21_Get_dts_limit(V21_Get_dts_limitRequest request, int shopId)
        {
            // Weight-limit lookup for local items with client argument 1 and its own V21 response
            // type.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Get_dts_limitResponse res = shopeeClient.ExecuteWithRetryTime<V21_Get_dts_limitResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 查询店铺商品信息修改限制
        /// </summary>
        /// <param name="request">V21_Get_item_limitRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Get_item_limitResponse V21_Get_item_limit(V21_Get_item_limitRequest request, int shopId)
        {
            // Item-limit lookup with client argument 1, no retry.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Get_item_limitResponse res = shopeeClient.ExecuteWithRetryTime<V21_Get_item_limitResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 本地商品列表
        /// </summary>
        /// <param name="request">V21_Get_item_listRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Get_item_listResponse V21_Get_item_list(V21_Get_item_listRequest request, int shopId)
        {
            // Lists local items with client argument 1; item ids from here typically feed the
            // base-info and extra-info calls below.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Get_item_listResponse res = shopeeClient.ExecuteWithRetryTime<V21_Get_item_listResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 查询本地商品信息
        /// </summary>
        /// <param name="request">V21_Get_item_base_infoRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Get_item_base_infoResponse V21_Get_item_base_info(V21_Get_item_base_infoRequest request, int shopId)
        {
            // Base information for local items, client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Get_item_base_infoResponse res = shopeeClient.ExecuteWithRetryTime<V21_Get_item_base_infoResponse>(request);
            return res;
        }

        /// <summary>
        /// v2查询本地额外信息
        /// </summary>
        /// <param name="request">V21_Get_item_extra_infoRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Get_item_extra_infoResponse V21_Get_item_extra_info(V21_Get_item_extra_infoRequest request, int shopId)
        {
            // Extra information for local items, client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Get_item_extra_infoResponse res = shopeeClient.ExecuteWithRetryTime<V21_Get_item_extra_infoResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 本地商品添加
        /// </summary>
        /// <param name="request">V21_Add_itemRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Add_itemResponse V21_Add_item(V21_Add_itemRequest request, int shopId)
        {
            // Adds a local item with client argument 1; compare V2_Add_global_item, which uses 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Add_itemResponse res = shopeeClient.ExecuteWithRetryTime<V21_Add_itemResponse>(request);
            return res;
        }
        /// <summary>
        ///v2 本地商品编辑
        /// </summary>
        /// <param name="request">V21_Update_itemRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Update_itemResponse V21_Update_item(V21_Update_itemRequest request, int shopId)
        {
            // Edits a local item with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Update_itemResponse res = shopeeClient.ExecuteWithRetryTime<V21_Update_itemResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 刪除local商品
        /// </summary>
        /// <param name="request">V21_Delete_itemRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Delete_itemResponse V21_Delete_item(V21_Delete_itemRequest request, int shopId)
        {
            // Deletes a local item with client argument 1; the response is passed back unchecked.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Delete_itemResponse res = shopeeClient.ExecuteWithRetryTime<V21_Delete_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2  本地商品初始化款式
        /// </summary>
        /// <param name="request">V21_Init_tier_variationRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Init_tier_variationResponse V21_Init_tier_variation(V21_Init_tier_variationRequest request, int shopId)
        {
            // Local tier-variation setup with client argument 1; its global counterpart is
            // V2_Init_tier_variation with argument 2.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Init_tier_variationResponse res = shopeeClient.ExecuteWithRetryTime<V21_Init_tier_variationResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 更新本地商品规格名称
        /// </summary>
        /// <param name="request">V21_Update_tier_variationRequest</param>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public V21_Update_tier_variationResponse V21_Update_tier_variation(V21_Update_tier_variationRequest request, int shopId)
        {
            // Updates local tier-variation names with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Update_tier_variationResponse res = shopeeClient.ExecuteWithRetryTime<V21_Update_tier_variationResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 查询款式列表
        /// </summary>
        /// <param name="request">V21_Get_model_listRequest</param>
        ///<param name="shopId"></param>
        /// <returns></returns>
        public V21_Get_model_listResponse V21_Get_model_list(V21_Get_model_listRequest request, int shopId)
        {
            // Lists models of a local item with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Get_model_listResponse res = shopeeClient.ExecuteWithRetryTime<V21_Get_model_listResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 添加款式信息
        /// </summary>
        /// <param name="request">V21_Add_modelRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Add_modelResponse V21_Add_model(V21_Add_modelRequest request, int shopId)
        {
            // Adds models to a local item with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Add_modelResponse res = shopeeClient.ExecuteWithRetryTime<V21_Add_modelResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 编辑款式信息
        /// </summary>
        /// <param name="request">V21_Update_modelRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Update_modelResponse V21_Update_model(V21_Update_modelRequest request, int shopId)
        {
            // Edits local models with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Update_modelResponse res = shopeeClient.ExecuteWithRetryTime<V21_Update_modelResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 删除款式
        /// </summary>
        /// <param name="request">V21_Delete_modelRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Delete_modelResponse V21_Delete_model(V21_Delete_modelRequest request, int shopId)
        {
            // Deletes local models with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Delete_modelResponse res = shopeeClient.ExecuteWithRetryTime<V21_Delete_modelResponse>(request);
            return res;
        }
        /// <summary>
        /// v2 判断商品类目是否支持尺码表
        /// </summary>
        /// <param name="request">V21_Support_size_chartRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Support_size_chartResponse V21_Support_size_chart(V21_Support_size_chartRequest request, int shopId)
        {
            // Size-chart support check for local items with client argument 1; unlike
            // V2_Support_size_chart it makes no token-refresh retry.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Support_size_chartResponse res = shopeeClient.ExecuteWithRetryTime<V21_Support_size_chartResponse>(request);
            return res;
        }

        /// <summary>
        /// V2 上传/更新尺码表
        /// </summary>
        /// <param name="request">V21_Update_size_chartRequest</param>
        /// <param name="shopId">店铺Id</param>
        /// <returns></returns>
        public V21_Update_size_chartResponse V21_Update_size_chart(V21_Update_size_chartRequest request, int shopId)
        {
            // Size-chart upload or update for local items with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Update_size_chartResponse res = shopeeClient.ExecuteWithRetryTime<V21_Update_size_chartResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 商品下架
        /// </summary>
        /// <param name="request">V21_Unlist_itemRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Unlist_itemResponse V21_Unlist_item(V21_Unlist_itemRequest request, int shopId)
        {
            // Unlists local items with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Unlist_itemResponse res = shopeeClient.ExecuteWithRetryTime<V21_Unlist_itemResponse>(request);
            return res;
        }

        /// <summary>
        /// v2 商品编辑价格
        /// </summary>
        /// <param name="request">V21_Update_priceRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Update_priceResponse V21_Update_price(V21_Update_priceRequest request, int shopId)
        {
            // Price update with client argument 1; a single call carries whatever models and
            // prices the request holds.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Update_priceResponse res = shopeeClient.ExecuteWithRetryTime<V21_Update_priceResponse>(request);
            return res;
        }

        /// <summary>
        ///  v2  商品编辑库存
        /// </summary>
        /// <param name="request">V21_Update_stockRequest</param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Update_stockResponse V21_Update_stock(V21_Update_stockRequest request, int shopId)
        {
            // Stock update with client argument 1, mirroring V21_Update_price.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Update_stockResponse res = shopeeClient.ExecuteWithRetryTime<V21_Update_stockResponse>(request);
            return res;
        }


        /// <summary>
        ///  v2查询推荐类目（废弃)   
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Category_recommendResponse V21_Category_recommend(V21_Category_recommendRequest request, int shopId)
        {
            // Category recommendation with client argument 1, returned as received.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Category_recommendResponse res = shopeeClient.ExecuteWithRetryTime<V21_Category_recommendResponse>(request);
            return res;
        }
        /// <summary>
        /// V2 查询推荐类目必填属性(废弃)
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public V21_Get_recommend_attributeResponse V21_Get_recommend_attribute(V21_Get_recommend_attributeRequest request, int shopId)
        {
            // Recommended attribute lookup with client argument 1.
            DefaultShopeeV2ClientExtend shopeeClient = DefaultShopeeClientExtendFactory.GetShopeeV2Client(shopId, 1);
            V21_Get_recommend_attributeResponse res = shopeeClient.ExecuteWithRetryTime<V21_Get_recommend_attributeResponse>(request);
            return res;
        }



        #endregion

        /// <summary>
        /// Handles a V2 error message: only when it contains "Invalid access_token" does it load
        /// the shop, ask APIRequest for a new token and, on success, save the shop. It returns true
        /// only when a refresh succeeded, which is what makes the three retrying wrappers resend.
        /// </summary>
        private bool GetShopToken(int shopId, string message)
        {
            bool isHandle = false;
            // string.Contains is ordinal and case-sensitive, so "invalid access_token" in lower
            // case would not match; the caller has already ensured message is not null.
            if (message.Contains("Invalid access_token"))
            {
                // The shop is loaded through ToolServer.ShopData rather than through this class's
                // GetShopById, so the cached _shopSetDao plays no part in the refresh.
                var shopInfo = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
                // The refreshed token is expected to end up on shopInfo, because that same object
                // is what gets persisted below.
                isHandle = APIRequest.GetShopToken(shopInfo);
                if (isHandle)
                {
                    // The shop is saved only after a successful refresh, and before the caller
                    // fetches a new client for its retry; a failed refresh writes nothing.
                    IShopSetDao _shopDao = ObjectGetter.GetDao<IShopSetDao>();
                    _shopDao.InsertOrUpdateShop(shopInfo, false);
                }
            }
            // False covers both a message without the marker and a failed refresh; callers then
            // keep their first response.
            return isHandle;
        }
        #endregion

    }

}
