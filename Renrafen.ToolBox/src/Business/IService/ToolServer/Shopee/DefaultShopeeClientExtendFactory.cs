/*
 * Builds API client objects for marketplace shops whose Sysid is 26 and keeps the tokens stored on
 * each shop record current. The five client factories first load the shop through GetShopById,
 * which also re-downloads subscription data once OrderDeadLine has passed. They then take a token
 * from GetSession, GetSession2 or GetAccessToken. GetSession and GetAccessToken refresh expired
 * tokens over HTTP, write the new values onto the Sys_shop, persist them through the shop DAO and
 * fall back to a presenter's EditShop when refreshing fails. Refreshes share _lockObj, _isWait and
 * _waitCount, so one thread refreshes while threads queued behind it reload the shop instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DorteZa;
using DorteZa.Response;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Business.Service.ToolServer.Shopee;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.IPresenter;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.CommonUtil;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Response.Login;
using Renrafen.ApiClient.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net;

namespace Renrafen.ToolBox.Business.IService.ToolServer.Shopee
{
    /// <summary>
    /// Holds no instance state; the static DAO caches and the refresh gate fields are shared by
    /// every caller in the process.
    /// </summary>
    internal static class DefaultShopeeClientExtendFactory
    {
        /// <summary>
        /// Fetched lazily on the first GetShopById call and reused afterwards. GetSession writes
        /// through it directly, which works because every path into GetSession loads the shop with
        /// GetShopById first.
        /// </summary>
        private static IShopSetDao _shopSetDao = null;
        /// <summary>
        /// Fetched lazily by DownloadOrderInfo, the only member that uses it.
        /// </summary>
        private static IShopDataDao _shopDataDao = null;
        /// <summary>
        /// Guards shop loading in GetShopeeClient(int) and GetShopeeV2Client(int, int), and the
        /// token refresh sections in GetAccessToken and GetSession, so at most one refresh runs at
        /// a time.
        /// </summary>
        private static object _lockObj = new object();
        /// <summary>
        /// Guards only _waitCount and the reset of _isWait, so callers can register and leave while
        /// another thread holds _lockObj during a slow refresh.
        /// </summary>
        private static object _lockCount = new object();

        /// <summary>
        /// 等待开关
        /// </summary>
        private static bool _isWait = false;

        /// <summary>
        /// 等待计数器
        /// </summary>
        private static int _waitCount = 0;


        /// <summary>
        /// 通过shopId得到店铺
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private static Sys_shop GetShopById(int shopId)
        {
            if (_shopSetDao == null)
            {
                _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
            }
            Sys_shop shop = _shopSetDao.GetShopById(shopId);

            //授权
            if (shop == null)
            {
                bool isOk = ReGetAuthCode(shop);
                if (isOk) {
                    return shop;
                }
            }
            else if (shop.OrderDeadLine <= DateTime.Now)
            {
                // An expired subscription deadline triggers a re-download. It updates
                // OrderDeadLine, OrderState and the version fields on this same object before it
                // is returned.
                DownloadOrderInfo(shop);
            }
            return shop;
        }

        /// <summary>
        /// 得到ShopeeClient
        /// </summary>
        /// <returns></returns>
        public static DefaultShopeeClientExtend GetShopeeClient(int shopId) {
            DefaultShopeeClientExtend instance = null;

            // A non-positive id skips the lookup and returns null.
            if (shopId > 0)
            {
                Sys_shop shop = null;
                // Loading under _lockObj keeps it from overlapping a token refresh that another
                // thread is running.
                lock (_lockObj)
                {
                    shop = GetShopById(shopId);
                }

                // Only shops whose Sysid is 26 get a client; any other shop, or a missing one,
                // yields null.
                if (shop != null && shop.Sysid == 26)
                {
                    // GetSession refreshes and persists the access token when it is missing or
                    // within an hour of expiry. The client takes the Appkey returned by
                    // GetSession2 as its last argument.
                    var session = GetSession(shop); 
                    var shopee_shop_id = GetSession2(shop); 
                    instance = new DefaultShopeeClientExtend(ShopeeAppInfo.RequestUrl, ShopeeAppInfo.appkey, ShopeeAppInfo.appSecret, shopee_shop_id);
                }
            }

            return instance;
        }
        /// <summary>
        /// 得到ShopeeClient
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="needRefresh">是否强制刷新session</param>
        /// <returns></returns>
        public static DefaultShopeeClientExtend GetShopeeClient(int shopId, bool needRefresh)
        {
            DefaultShopeeClientExtend instance = null;

            if (shopId > 0)
            {
                // Unlike the single-argument overload, this one loads the shop without taking
                // _lockObj.
                Sys_shop shop = GetShopById(shopId);

                if (shop != null && shop.Sysid == 26)
                {
                    // A needRefresh value of true forces the refresh path in GetSession even when
                    // R2_expires_in is still far off.
                    var session = GetSession(shop, needRefresh);
                    instance = new DefaultShopeeClientExtend(ShopeeAppInfo.RequestUrl, ShopeeAppInfo.appkey, ShopeeAppInfo.appSecret, session);
                }
            }

            return instance;
        }

        /// <summary>
        /// 得到ShopeeClient
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="site">站点</param>
        /// <param name="allStation">是否全站</param>
        /// <returns></returns>
        public static DefaultShopeeClientExtend GetShopeeClient(int shopId, string site, bool allStation)
        {
            DefaultShopeeClientExtend instance = null;

            if (shopId > 0)
            {
                Sys_shop shop = GetShopById(shopId);

                if (shop != null && shop.Sysid == 26)
                {
                    string session = string.Empty;

                    // The site is lower-cased before the test, so LOCALSHOP and localshop both
                    // choose the refreshing GetSession path.
                    if (!string.IsNullOrEmpty(site) && site.ToLower() == "localshop")
                    {
                        session = GetSession(shop);
                        // An empty session yields null rather than a client without credentials.
                        if (!string.IsNullOrEmpty(session))
                        {
                            instance = new DefaultShopeeClientExtend(ShopeeAppInfo.RequestUrl, ShopeeAppInfo.appkey, ShopeeAppInfo.appSecret, session);
                        }
                    }
                    else {
                        // Any other site, including null or empty, uses the shop's UserId as the
                        // session string.
                        session = GetSession(shop, site, allStation);
                        if (!string.IsNullOrEmpty(session))
                        {
                            instance = new DefaultShopeeClientExtend(ShopeeAppInfo.RequestUrl, ShopeeAppInfo.appkey, ShopeeAppInfo.appSecret, session);
                        }
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Builds a V2 client for shop type 2 (the default), 1 or 3. The shop id given to the
        /// client comes from GetShopUId, which returns an empty string for type 3. Type 3 also
        /// skips the token lookup, so that client gets an empty access token.
        /// </summary>
        public static DefaultShopeeV2ClientExtend GetShopeeV2Client(int shopId, int shopType = 2)
        {
            DefaultShopeeV2ClientExtend instance = null;
            if (shopId > 0)
            {
                Sys_shop shop = null;
                lock (_lockObj)
                {
                    shop = GetShopById(shopId);
                }
                if (shop != null && shop.Sysid == 26)
                {
                    var shopUId = GetShopUId(shop, shopType);
                    var accessToken = "";
                    if(shopType != 3)
                    {
                        // GetAccessToken may refresh and persist tokens before returning, and it
                        // returns an empty string when re-authorization fails.
                        accessToken = GetAccessToken(shop, shopType, false);
                    } 
                    instance = new DefaultShopeeV2ClientExtend(ShopeeAppInfo.RequestUrl, ShopeeAppInfo.appkey, ShopeeAppInfo.appSecret, shopUId, accessToken, shopType); 
                }
            }
            return instance;
        }

        /// <summary>
        /// 得到ShopeeClient
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="needRefresh">是否强制刷新session</param>
        /// <returns></returns>
        public static DefaultShopeeV2ClientExtend GetShopeeV2Client(int shopId, bool needRefresh)
        {
            DefaultShopeeV2ClientExtend instance = null;

            if (shopId > 0)
            {
                Sys_shop shop = GetShopById(shopId);

                if (shop != null && shop.Sysid == 26)
                {
                    // This overload builds the V2 client from the single session string that
                    // GetSession returns, using the four-argument constructor.
                    var session = GetSession(shop, needRefresh);
                    instance = new DefaultShopeeV2ClientExtend(ShopeeAppInfo.RequestUrl, ShopeeAppInfo.appkey, ShopeeAppInfo.appSecret, session);
                }
            }

            return instance;
        }



        /// <summary>
        /// 得到AccessToken
        /// </summary>
        /// <param name="shop"></param>
        /// <param name="shopType">店铺类型 2 主店铺 1 子店铺</param>
        /// <param name="needRefresh"></param>
        /// <returns></returns>
        public static string GetAccessToken(Sys_shop shop, int shopType, bool needRefresh)
        {
            string result = "";
            // For type 2 the uid is the merchant number held in UseApi; for type 1 it is the
            // Appkey.
            var ucode = GetShopUId(shop, shopType);
            int errortype = 1;//0 重新授权 1 有刷新token 2 更新保存成功
            // Step one checks the long-lived window. An unset W2_expires_in, or one within five
            // days, sends the shop through the presenter's EditShop. For example, a value three
            // days ahead qualifies and one ten days ahead does not.
            if (shop.W2_expires_in == DateTime.MinValue || shop.W2_expires_in <= DateTime.Now.AddDays(5))
            {
                var ipresenter = ObjectGetter.GetPresenter<IShopAuthCodePresenter>();

                bool isOk = ipresenter.EditShop(shop);
                if (isOk)
                {
                    errortype = 2;
                }
                else
                {
                    errortype = 0;
                }
            }
            // A failed EditShop ends the call with an empty token. A successful one only sets
            // errortype to 2 and continues to the short-lived check below.
            if (errortype == 0)
            {
                return result;
            }

            bool sze = false;
            try
            {
                // When the merchant refresh token and the shop refresh token hold the same value,
                // sze is set if the minute part of the gap between Modifydate and now exceeds 10.
                // TimeSpan.Minutes is the 0 to 59 component, so a gap of 1 hour 5 minutes gives 5
                // and leaves sze false. Any exception here is swallowed.
                if(shop.Appsecret == shop.Refresh_token_shop)
                {
                    var sjc = (shop.Modifydate).Subtract(DateTime.Now);
                    var zfq = sjc.Minutes;
                    zfq = Math.Abs(zfq);
                    if (zfq > 10)
                    {
                        sze = true;
                    }
                }
            }
            catch (Exception)
            {

            }

            // Step two refreshes when R2_expires_in is unset or within one hour, when the caller
            // forces it, or when sze is set. Otherwise the stored token is returned directly.
            if (shop.R2_expires_in == DateTime.MinValue || shop.R2_expires_in <= DateTime.Now.AddHours(1) || needRefresh || sze)
            {
                // The counter is raised before waiting on _lockObj, so _isWait cannot be reset
                // while any caller is still queued for the refresh section.
                lock (_lockCount)
                {
                    _waitCount += 1;
                }

                lock (_lockObj)
                {
                    // Only the first thread in sets _isWait and refreshes. Threads that get the
                    // lock afterwards, while the counter is still above zero, take the else branch
                    // and reload the shop instead.
                    if (!_isWait)
                    {
                        int count = 0;
                        try
                        {
                            _isWait = true;

                            bool isok = false;

                            do
                            {
                                #region 刷新Token
                                try
                                {
                                    int i = 1;
                                    // The refresh client is built with an empty shop id and token;
                                    // the request carries the identity and the refresh token.
                                    var client = new ShopeeV2Client(ShopeeAppInfo.RequestUrl, ShopeeAppInfo.appkey, ShopeeAppInfo.appSecret, "", "", shopType);

                                    V2_RefreshAccessTokenRequest request = new V2_RefreshAccessTokenRequest();
                                    // Type 2 refreshes at merchant level with the refresh token
                                    // kept in Appsecret. Type 1 refreshes at shop level with
                                    // Refresh_token_shop. Any other type leaves the request
                                    // without an id.
                                    if (shopType == 2)
                                    {
                                        request.merchant_id = ucode;
                                        request.refresh_token = shop.Appsecret;
                                    }
                                    else if (shopType == 1)
                                    {
                                        request.shop_id = ucode;
                                        request.refresh_token = shop.Refresh_token_shop;
                                    }

                                    // Makes up to two attempts, pausing one second after each
                                    // failure. A response counts only when it carries an
                                    // access_token.
                                    while (i <= 2)
                                    {
                                        var response = client.Execute(request);
                                        if (response != null && !string.IsNullOrEmpty(response.access_token))
                                        {
                                            if (shopType == 2)
                                            {
                                                shop.Appsecret = response.refresh_token;
                                                shop.Awssecret = response.access_token;
                                            }
                                            else if (shopType == 1)
                                            {
                                                shop.Refresh_token_shop = response.refresh_token;
                                                shop.Access_token_shop = response.access_token;
                                            }
                                            // R2_expires_in becomes now plus expire_in seconds;
                                            // for example, 14400 gives four hours. W2_expires_in
                                            // moves a month ahead, which keeps the five-day check
                                            // above from firing until then.
                                            shop.R2_expires_in = DateTime.Now.AddSeconds(response.expire_in);
                                            shop.W2_expires_in = DateTime.Now.AddMonths(1);
                                            isok = true;
                                            break;
                                        }
                                        i++;
                                        System.Threading.Thread.Sleep(1000);
                                    }

                                    if (isok)
                                    {
                                        // Gathers the shops whose UseApi equals the request's
                                        // merchant_id after conversion with DataConvert.ToInt.
                                        IList<Sys_shop> Shops = GetShopListByMerchantId(DataConvert.ToInt(request.merchant_id));
                                        // With more than one shop under the merchant, each shop
                                        // that has its own refresh token is refreshed at shop
                                        // level. Every listed shop then receives the merchant
                                        // tokens and expiry times and is saved. A single match, or
                                        // none, saves only this shop.
                                        if (Shops.Count > 1)
                                        {
                                            for (int j = 0; j < Shops.Count; j++)
                                            {
                                                if (!string.IsNullOrEmpty(Shops[j].Refresh_token_shop))
                                                {
                                                    // The same request object is reused and switched to
                                                    // shop level by clearing merchant_id and setting
                                                    // shop_id to that shop's Appkey.
                                                    request.merchant_id = "";
                                                    request.shop_id = Shops[j].Appkey;
                                                    request.refresh_token = Shops[j].Refresh_token_shop;

                                                    var tresponse = client.Execute(request);
                                                    if (tresponse != null && !string.IsNullOrEmpty(tresponse.access_token))
                                                    {
                                                        // Copies the new shop token onto the caller's object
                                                        // when it is the same shop by Id, so the value
                                                        // returned below reflects it.
                                                        if (shop.Id == Shops[j].Id)
                                                        {
                                                            shop.Access_token_shop = tresponse.access_token;
                                                        }
                                                        Shops[j].Refresh_token_shop = tresponse.refresh_token;
                                                        Shops[j].Access_token_shop = tresponse.access_token;
                                                        Shops[j].R2_expires_in_shop = DateTime.Now.AddSeconds(tresponse.expire_in);
                                                    }
                                                }
                                                // Merchant-level fields are copied to every listed
                                                // shop, whether or not that shop's own refresh
                                                // succeeded.
                                                Shops[j].Appsecret = shop.Appsecret;
                                                Shops[j].Awssecret = shop.Awssecret;
                                                Shops[j].R2_expires_in = shop.R2_expires_in;
                                                Shops[j].W2_expires_in = shop.W2_expires_in;
                                                ObjectGetter.GetDao<IShopSetDao>().InsertOrUpdateShop(Shops[j], true);
                                            }
                                        }
                                        else
                                        {
                                            ObjectGetter.GetDao<IShopSetDao>().InsertOrUpdateShop(shop, true);
                                        }

                                        result = GetShopAccessToken(shop, shopType);
                                    }
                                    else
                                    {
                                        // When both refresh attempts fail, APIRequest.GetShopToken
                                        // is tried on the shop. On success the shop is saved with
                                        // the flag false, unlike the true used after a direct
                                        // refresh.
                                        var isok2 = Renrafen.ToolBox.Service.APIRequest.GetShopToken(shop);
                                        if (isok2)
                                        {
                                            var shopdao = ObjectGetter.GetDao<IShopSetDao>();
                                            shopdao.InsertOrUpdateShop(shop, false);
                                            result = GetShopAccessToken(shop, shopType);
                                        }
                                        else
                                        {
                                            // Both token paths failed, so the shop goes to the
                                            // auth-code presenter and result stays empty.
                                            IShopAuthCodePresenter ipre = ObjectGetter.GetPresenter<IShopAuthCodePresenter>();
                                            bool is2 = ipre.EditShop(shop);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Exceptions inside the refresh are logged and swallowed. The
                                    // loop condition ++count < 1 is false at its first check, so
                                    // this block runs once per call.
                                    Log.WriteLog(ex);
                                }
                                #endregion
                            } while ((!isok) && (++count) < 1);
                        }

                        catch (Exception ex)
                        {
                            var ipresenter = ObjectGetter.GetPresenter<IShopTaobaoPresenter>();

                            bool isTrue = ipresenter.EditShop(shop);

                            Log.WriteLog("自动获取授权信息失败");

                            Log.WriteLog(ex);
                        }
                    }
                    else
                    {
                        // A queued thread reloads the shop from the DAO after the first thread's
                        // refresh. The reloaded object stays in the local variable, and result is
                        // left empty on this path.
                        shop = ObjectGetter.GetDao<IShopSetDao>().GetShopById(shop.Id);
                    }
                }

                // Each caller that raised the counter lowers it after leaving the lock.
                lock (_lockCount)
                {
                    _waitCount -= 1;
                }
            }
            else
            {
                // Tokens valid for more than an hour are read straight from the shop: Awssecret
                // for type 2, Access_token_shop for type 1.
                result = GetShopAccessToken(shop, shopType);
            }

            // The gate reopens only when no caller is counted, so the last thread out of a refresh
            // burst clears _isWait. Callers that skipped the refresh also pass through here.
            lock (_lockCount)
            {
                if (_waitCount == 0)
                {
                    _isWait = false;
                }
            }
            return result;
        }

        

        //通过UID取店铺类表
        private static IList<Sys_shop> GetShopListByMerchantId(int merchant_id)
        {
            // Works on the shop list from ShopData rather than on the DAO.
            IList<Sys_shop> result = ShopData.GetShops();
            IList<Sys_shop> Shops = new List<Sys_shop>();
            // Walks the list backwards, so matches come out in reverse of the source order. Shops
            // whose Isdelete is not 0 are left out.
            for (var i = result.Count - 1; i > -1; i--)
            {
                if (result[i].UseApi == merchant_id && result[i].Isdelete == 0)
                {
                    Shops.Add(result[i]);
                }
            }
            return Shops;
        }

        /// <summary>
        /// Classifies a shop by UseApi. Exactly 100 gives 1, above 100 gives 2 and anything lower
        /// gives 0; for example, 150 gives 2, 100 gives 1 and 5 gives 0.
        /// </summary>
        public static int GetShopType(Sys_shop shop)
        {
            int shopType = -1;
            if (shop.UseApi == 100)
            {
                shopType = 1;
            }
            else if (shop.UseApi > 100)
            {
                shopType = 2;
            }
            else
            {
                shopType = 0;
            }
            return shopType;
        }

        /// <summary>
        /// Derives the type itself. Type 2 returns UseApi as text, and every other type, including
        /// 0, returns the Appkey.
        /// </summary>
        public static string GetShopUId(Sys_shop shop)
        {
            string Uid = "";
            int shopType = GetShopType(shop);
            if (shopType == 2)
            {
                Uid = DataConvert.ToString(shop.UseApi);
            }
            else if (shopType == 1)
            {
                Uid = DataConvert.ToString(shop.Appkey);
            }
            else
            {
                Uid = DataConvert.ToString(shop.Appkey);
            }
            return Uid;
        }

        /// <summary>
        /// Takes the type from the caller and returns an empty string for any type other than 1 or
        /// 2.
        /// </summary>
        public static string GetShopUId(Sys_shop shop, int shopType)
        {
            string Uid = "";
            if (shopType == 2)
            {
                Uid = DataConvert.ToString(shop.UseApi);
            }
            else if (shopType == 1)
            {
                Uid = DataConvert.ToString(shop.Appkey);
            }
            return Uid;
        }

        /// <summary>
        /// Reads the stored access token without checking expiry; types other than 1 or 2 give an
        /// empty string.
        /// </summary>
        public static string GetShopAccessToken(Sys_shop shop, int shopType)
        {
            string AccessToken = "";
            if (shopType == 2)
            {
                AccessToken = shop.Awssecret;
            }
            else if (shopType == 1)
            {
                AccessToken = shop.Access_token_shop;
            }
            return AccessToken;
        }

        private static string LoginDomainName
        {
            get
            {
                // Read from configuration on every access.
                return AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }
        }

        private static string CCTServiceCode
        {
            get
            {
                // Service code passed to UserService.GetUserService when the subscription is read
                // in DownloadOrderInfo.
                return "ORDER_Shopee";
            }
        }

        /// <summary>
        /// 得到Session
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private static string GetSession(Sys_shop shop, string site, bool allStation)
        {
            string result = null;

            // Returns the shop's UserId as text; this path does no refresh.
            result = DataConvert.ToString(shop.UserId);

            return result;
        }

        private static string GetSession(Sys_shop shop)
        {
            // Delegates with needRefresh false, so a refresh happens only when the stored token is
            // missing or near expiry.
            return GetSession(shop, false);
        }


        private static string GetSession2(Sys_shop shop)
        {
            // Returns the Appkey as stored, without the expiry check that GetSession performs.
            return shop.Appkey;
        }

        /// <summary>
        /// 得到Session
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private static string GetSession(Sys_shop shop, bool needRefresh)
        {
            string result = null;


            if (shop == null)
            {
                IShopTaobaoPresenter ipresenter = ObjectGetter.GetPresenter<IShopTaobaoPresenter>();

                bool isOk = ipresenter.EditShop(shop);

                if (isOk)
                {
                    return shop.Appkey;
                }

                return result;
            }
            // In this token scheme Appkey holds the access token and Appsecret the encrypted
            // refresh token. An empty Appkey, an unset R2_expires_in or one within one hour, or
            // needRefresh triggers the refresh.
            if (string.IsNullOrEmpty(shop.Appkey) ||
                 shop.R2_expires_in == DateTime.MinValue ||
                 shop.R2_expires_in <= DateTime.Now.AddHours(1) || needRefresh)
            {
                // Uses the same counter and gate as GetAccessToken, so refreshes from both methods
                // exclude each other.
                lock (_lockCount)
                {
                    _waitCount += 1;
                }

                lock (_lockObj)
                {
                    if (!_isWait)
                    {
                        try
                        {
                            _isWait = true;

                            string id = "YOUR_PDD_CLIENT_ID";
                            string secret = PddAppInfo.appSecret;

                            var requestUrl = "https://open-api.pinduoduo.com/oauth/token";

                            // The request body is JSON built by concatenation. It carries the
                            // client id, the refresh token decrypted from Appsecret, the refresh
                            // grant type and the app secret.
                            var healthInfo = "{\"client_id\": \"" + id + "\",\"refresh_token\": \"" + RijndaelCrypt.DecryptTo(shop.Appsecret) + "\",\"grant_type\": \"refresh_token\",\"client_secret\": \"" + secret + "\"}";
                            int count = 0;
                            HttpWebRequest req = null;
                            WebResponse response = null;
                            Stream reqStream = null;
                            StreamReader stream = null;

                            // The outer loop repeats while no response object was obtained and
                            // ++count stays at or below 3. Count runs 0, 1, 2, 3 across passes, so
                            // there are at most four passes, each with up to three POSTs.
                            do
                            {
                                req = null;
                                response = null;
                                reqStream = null;
                                stream = null;

                                try
                                {

                                    string responseContent = string.Empty;
                                    // Makes up to three POSTs per pass. A non-empty body without
                                    // the busy text ends them; otherwise the loop sleeps one
                                    // second and posts again.
                                    for (int j = 1; j <= 3; j++)
                                    {
                                        req = (HttpWebRequest)WebRequest.Create(requestUrl);
                                        req.Method = "POST";
                                        req.ContentType = "application/json";
                                        byte[] data1 = Encoding.UTF8.GetBytes(healthInfo);
                                        Stream stream2 = req.GetRequestStream();
                                        stream2.Write(data1, 0, data1.Length);
                                        stream2.Close();
                                        stream2.Dispose();

                                        using (WebResponse webResponse = req.GetResponse())
                                        {
                                            response = webResponse;
                                            stream = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding("UTF-8"));
                                            responseContent = stream.ReadToEnd();
                                        }
                                        // If all three replies carry the busy text, the last one
                                        // still reaches GetAuthcode below.
                                        if (!string.IsNullOrEmpty(responseContent) && responseContent.IndexOf("请稍等系统繁忙") < 0)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(1000);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(responseContent))
                                    {
                                        // GetAuthcode writes the new tokens onto shop. Only a
                                        // successful parse is saved, with the flag false.
                                        bool isok = GetAuthcode(responseContent, ref shop);
                                        if (isok)
                                        {
                                            _shopSetDao.InsertOrUpdateShop(shop, false);
                                        }
                                        else
                                        {
                                            // An error reply hands the shop to the presenter's
                                            // EditShop.
                                            IShopTaobaoPresenter ipresenter = ObjectGetter.GetPresenter<IShopTaobaoPresenter>();

                                            bool isTrue = ipresenter.EditShop(shop);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed POST or parse is logged. The response stays null
                                    // only when no response was obtained, so a parse failure after
                                    // a reply ends the outer loop.
                                    Log.WriteLog(ex);
                                }
                                finally
                                {
                                    // Releases the reader and response after every pass, including
                                    // passes that threw.
                                    if (stream != null)
                                    {
                                        stream.Close();
                                        stream.Dispose();
                                    }
                                    if (reqStream != null)
                                    {
                                        reqStream.Close();
                                        reqStream.Dispose();
                                    }
                                    if (response != null)
                                    {
                                        response.Close();
                                    }
                                }

                            } while (response == null && (++count) <= 3);
                        }
                        catch (Exception ex)
                        {
                            IShopTaobaoPresenter ipresenter = ObjectGetter.GetPresenter<IShopTaobaoPresenter>();

                            bool isTrue = ipresenter.EditShop(shop);

                            Log.WriteLog("自动获取授权信息失败");

                            Log.WriteLog(ex);
                        }
                    }
                    else
                    {
                        // A queued thread rereads the shop, so the Appkey check below sees what
                        // the refreshing thread saved.
                        shop = _shopSetDao.GetShopById(shop.Id);
                    }
                }

                lock (_lockCount)
                {
                    _waitCount -= 1;
                }
            }

            lock (_lockCount)
            {
                if (_waitCount == 0)
                {
                    _isWait = false;
                }
            }

            // Returns the current access token from Appkey, or null when none is stored.
            if (!string.IsNullOrEmpty(shop.Appkey))
            {
                return shop.Appkey;
            }

            return result;
        }

        /// <summary>
        /// Parses the token reply into shop and pushes the new values to AuthCodeUrl. It returns
        /// false only when error_response contains error_msg, and the push's outcome does not
        /// change the return value.
        /// </summary>
        private static bool GetAuthcode(string responseContent, ref Sys_shop shop)
        {
            bool result = true;

            // The cast expects a JSON object; any other JSON throws, and GetSession's catch logs
            // it.
            JObject jobj = (JObject)JsonConvert.DeserializeObject(responseContent);

            JToken jv1 = jobj["error_response"];

            // An error_response without error_msg leaves result true, so the token fields are
            // still read.
            if (jv1 != null)
            {
                JValue jvtime = (JValue)jobj["error_response"]["error_msg"];
                if (jvtime != null)
                {
                    Log.WriteLog(DataConvert.ToString(jvtime.Value));
                    result = false;
                }
            }

            if (result)
            {
                JValue jv = (JValue)jobj["access_token"];

                // Each field is copied only when present, so a reply missing a field keeps the old
                // value on the shop.
                if (jv != null)
                {
                    shop.Appkey = DataConvert.ToString(jv.Value);
                }

                JValue jvt = (JValue)jobj["expires_in"];//几秒后

                if (jvt != null)
                {
                    // The expiry is counted from Tool.ToolServer.Taobao.TaobaoTime rather than
                    // DateTime.Now, plus expires_in seconds; for example, 86400 adds one day.
                    shop.R2_expires_in = Tool.ToolServer.Taobao.TaobaoTime.AddSeconds(DataConvert.ToDouble(DataConvert.ToInt(jvt.Value)));
                }

                JValue jvf = (JValue)jobj["refresh_token"];

                if (jvf != null)
                {
                    // The refresh token is stored encrypted, matching the DecryptTo call that
                    // GetSession uses when it builds the next request.
                    shop.Appsecret = RijndaelCrypt.EncryptTo(DataConvert.ToString(jvf.Value));
                }

                /////////////////////////////更新到服务器

                string url = PddAppInfo.AuthCodeUrl + "?renrafenPassword=" + PddAppInfo.GetSszgpassword() + "&method=Set&PddID=" + shop.Username + "&ExpireTime=" + shop.R2_expires_in +
                                                     "&Refresh_token=" + shop.Appsecret + "&Access_token=" + RijndaelCrypt.EncryptTo(shop.Appkey)
                                                     + "&renrafenUsername=" + shop.Sszgusername + "&Ucode=" + shop.UserId;
                // The query carries Appsecret as stored (already encrypted) and the access token
                // encrypted. Any reply other than the literal true is logged as a failure,
                // including the empty string that doGet returns on error.
                string resultVal = doGet(url);

                if (resultVal != "true")
                {
                    Log.WriteLog("提交失败:" + PddAppInfo.AuthCodeUrl);
                }
            }

            return result;
        }

        /// <summary>
        /// 重新下载订购信息
        /// </summary>
        /// <param name="shop"></param>
        private static void DownloadOrderInfo(Sys_shop shop)
        {
            // Logs in with the shop's account, using the MD5 of the decrypted stored password, to
            // obtain the sequence the service query needs.
            LoginRequest request = new LoginRequest(LoginDomainName);

            request.UserName = shop.Sszgusername;
            request.Password = MD5Crypt.Encrypt(RijndaelCrypt.DecryptTo(shop.Password));

            LoginResponse response = request.GetResponse();

            if (response != null && response.IsOk)
            {
                string sequence = response.Sequence;

                // Reads the subscription for CCTServiceCode under the login sequence; a failed
                // login or query leaves the order fields untouched.
                GetUserServiceResponse backResponse = UserService.GetUserService(sequence, CCTServiceCode, string.Empty, false);

                if (backResponse != null && !backResponse.IsError)
                {
                    shop.OrderDeadLine = DataConvert.ToDateTime(backResponse.ExpiryDate);

                    // OrderState is 2 when the deadline is three days or less away, which includes
                    // deadlines already past because the difference is then negative. It is 1 when
                    // the deadline is further off. For example, 2.5 days ahead gives 2, 10 days
                    // ahead gives 1 and yesterday gives 2.
                    if ((shop.OrderDeadLine - DateTime.Now).TotalDays <= 3.0)
                    {
                        shop.OrderState = 2;
                    }
                    else if (shop.OrderDeadLine > DateTime.Now)
                    {
                        shop.OrderState = 1;
                    }
                    else
                    {
                        shop.OrderState = 0;
                    }

                    shop.OrderVerNum = DataConvert.ToInt(backResponse.VersionNum);
                    // A version number of 0 gets the trial label and is stored as 1; any other
                    // number gets the standard label.
                    if (shop.OrderVerNum == 0)
                    {
                        shop.OrderVer = "试用版";
                        shop.OrderVerNum = 1;
                    }
                    else
                    {
                        shop.OrderVer = "标准版";
                    }
                }
            }

            //插入数据库
            if (_shopDataDao == null)
            {
                _shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
            }

            // Saves through the shop-data DAO on every call, even when login or the query failed.
            _shopDataDao.InsertOrUpdateShop(shop);
        }

        /// <summary>
        /// 重新授权
        /// </summary>
        /// <returns></returns>
        private static bool ReGetAuthCode(Sys_shop shop)
        {
            IShopTaobaoPresenter shopPresenter = ObjectGetter.GetPresenter<IShopTaobaoPresenter>();

            // Reports the presenter's EditShop result unchanged.
            bool isOk = shopPresenter.EditShop(shop);

            return isOk;
        }


        /// <summary>执行HTTP　GET请求。</summary>
        /// <param name="url">请求地址。</param>
        /// <returns>HTTP响应。</returns>
        private static string doGet(string url)
        {
            // Any failure is logged and turned into an empty string. This includes a timeout or an
            // error status that makes GetResponse throw.
            try
            {

                HttpWebRequest req = GetWebRequest(url, "GET");
                req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // Replaces the 3,000,000 ms timeout set by GetWebRequest with 15 seconds for this
                // GET.
                req.Timeout = 15000;

                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                // Uses the charset the response declares and falls back to UTF-8 when none is
                // given.
                string charset = rsp.CharacterSet;

                if (string.IsNullOrEmpty(charset))
                {
                    charset = "UTF-8";
                }

                Encoding encoding = Encoding.GetEncoding(charset);

                return GetResponseAsString(rsp, encoding);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return "";
            }
        }

        /// <summary>
        /// 获取WebRequest 对象
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        private static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            // 3,000,000 ms is 50 minutes; doGet overrides it.
            req.Timeout = 3000000;

            return req;
        }

        /// <summary>
        /// 以字符串形式获取HTTP 响应
        /// </summary>
        /// <param name="rsp"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                // The finally block closes the reader, the stream and rsp itself, so the response
                // is released whether reading succeeds or throws, and the caller must not use rsp
                // afterwards.
                reader = new StreamReader(stream, encoding);

                return reader.ReadToEnd();
            }
            finally
            {
                // 释放资源
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }

                if (rsp != null) rsp.Close();
            }
        }
    }
}
