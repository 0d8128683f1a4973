/*
 * Supplies a valid Alibaba session token per shop and caches it in a dictionary keyed by shop id.
 * GetAlibabaSession first lets NeedReGetAuthCode renew an expired token with the stored refresh
 * token. If no renewal is needed, it returns the cached token. Otherwise it decrypts the stored
 * code and verifies it with a probe call in AuthCodeIsRight. If that also fails, GetToken queues
 * one pending authorization in _currentGetSession. A WinForms timer then picks up the pending
 * request and runs ReGetAuthCode through the shop presenter. The caller polls until InExc turns
 * false and reads the result from the cache. Only one shop can be authorized at a time; a caller
 * for another shop waits and then retries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alibaba.Api.Request;
using Alibaba.Api;
using Alibaba.Api.Response;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using CatchUtil.subView;
using ExcuteDelegate = CatchUtil.subView.ExcuteDelegate;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.Service.Cache;
using Alibaba.Api.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IPresenter.Shop;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    /// <summary>
    /// All state is static and shared by every caller.
    /// </summary>
    internal static class AlibabaSessionGetter
    {
        
        #region 字段声明
        /// <summary>
        /// 阿里巴巴Sesion获取者初始化器
        /// </summary>
        private delegate void InitialDelegate();
        /// <summary>
        /// Guards Initial so that repeated calls do not create a second timer.
        /// </summary>
        private static bool _isInitialed = false;
        /// <summary>
        /// 用于阿里巴巴Sesion获取者初始化器(将网店与其对于从授权码刷新获得Session保存
        /// </summary>
        private static Dictionary<int,string> _dicAlibabaSession = null;
        /// <summary>
        /// A System.Windows.Forms timer, so its Tick runs only on the thread that created it. That
        /// thread must be free for pending authorizations to start.
        /// </summary>
        private static Timer _timer = null;
        private static DateTime _lastResreshTime = DateTime.Now;

        /// <summary>
        /// The single authorization in progress. While it is non-null, other shops queue behind it
        /// in GetToken.
        /// </summary>
        private static CurrentGetSession _currentGetSession = null;

        private static IShopDataDao _shopDataDao = null;

        /// <summary>
        /// Serializes the token refresh and each decrypt-verify-cache block. Monitor locks are
        /// reentrant, so nested entry on one thread does not deadlock.
        /// </summary>
        private static object _lockObj = new object();

        #endregion


        #region Public Methods

        /// <summary>
        /// Resolves the shop DAO once. NeedReGetAuthCode uses it to persist refreshed or cleared
        /// tokens.
        /// </summary>
        static AlibabaSessionGetter()
        {
            _dicAlibabaSession = new Dictionary<int, string>();
            _lastResreshTime = DateTime.Now;
            _isInitialed = false;
            _currentGetSession = null;
            _shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
        }

        /// <summary>
        /// Polls every 200 ms so that a request queued by GetToken starts almost at once.
        /// </summary>
        private static void Initial()
        {
            if (_isInitialed)
            {
                return;
            }

            _timer = new Timer();
            _timer.Interval = 200;
            _timer.Tick += new EventHandler(timer_Tick);
            _timer.Enabled = true;
            _isInitialed = true;
        }

        /// <summary>
        /// Dropping the entry makes the next GetAlibabaSession verify the stored code again instead
        /// of trusting the cache.
        /// </summary>
        public static void RemoveFromCache(int shopId)
        {
            if (_dicAlibabaSession.ContainsKey(shopId))
            {
                _dicAlibabaSession.Remove(shopId);
            }
        }

        /// <summary>
        /// Creates the timer through InvokeLabel when called off its thread, so the timer belongs
        /// to the thread where Tick must fire.
        /// </summary>
        private static void InitialSafe()
        {
            if (InvokeLabel.InvokeRequired)
            {
                InitialDelegate d = new InitialDelegate(Initial);
                InvokeLabel.Invoke(d);
            }
            else
            {
                Initial();
            }
        }

        /// <summary>
        /// Returns true when interactive authorization is needed and false when the shop's token is
        /// usable. When it can, it renews the token and saves the shop. A null shop returns false.
        /// An empty Authcode or an unexpired R2_expires_in decides the result at once. A missing,
        /// undecryptable or expired refresh token (W2_expires_in) returns true without any network
        /// call.
        /// </summary>
        private static bool NeedReGetAuthCode(Sys_shop shop)
        {
            if (shop == null)
            {
                return false;
            }

            string session = shop.Authcode;
            if (string.IsNullOrEmpty(session))
            {
                return true;
            }

            DateTime endTime = shop.R2_expires_in;

            if (DateTime.Now < endTime)
            {
                return false;
            }

            string refreshToken = shop.Password;
            if (string.IsNullOrEmpty(refreshToken))
            {
                return true;
            }

            refreshToken = RijndaelCrypt.DecryptTo(refreshToken);
            if (string.IsNullOrEmpty(refreshToken))
            {
                return true;
            }

            DateTime refRExpiresIn = shop.W2_expires_in;
            if (DateTime.Now >= refRExpiresIn)
            {
                return true;
            }

            string userName = string.Empty;
            string renrafenName = string.Empty;
            DateTime refEndTime = DateTime.Now;
            // Exceptions from the refresh request are rethrown there and pass through this method
            // to GetAlibabaSession's caller.
            session = GetTokenFromRefreshToken(refreshToken,shop,out refEndTime,out userName,out renrafenName);

            // A failed refresh clears both tokens and their expiry times in storage. Later calls
            // then skip the refresh and go straight to interactive authorization.
            if (string.IsNullOrEmpty(session))
            {
                shop.Authcode = string.Empty;
                shop.R2_expires_in = DateTime.Now;
                shop.Password = string.Empty;
                shop.W2_expires_in = DateTime.Now;
                _shopDataDao.InsertOrUpdateShop(shop);
                return true;
            }

            // Storage keeps the encrypted token while the dictionary keeps the plain one. The
            // dictionary is only updated when the shop is already present; otherwise
            // GetAlibabaSession adds it after verification.
            shop.Authcode = RijndaelCrypt.EncryptTo(session);
            if (_dicAlibabaSession.ContainsKey(shop.Id))
            {
                _dicAlibabaSession[shop.Id] = session;
            }
            // Example: expires_in 7200 returned at 10:00 makes R2_expires_in 12:00, so calls
            // before then return false without contacting the server.
            shop.R2_expires_in = refEndTime;
            shop.Username = userName;
            shop.Sszgusername = renrafenName;
            _shopDataDao.InsertOrUpdateShop(shop);
            return false;
        }

        /// <summary>
        /// 通过阿里巴巴Sesision刷新码获取token
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        private static string GetTokenFromRefreshToken(string refreshToken,Sys_shop shop,out DateTime endTime, out string userName, out string userNick)
        {
            // Posts a refresh_token grant with the app key and secret for this shop. It reads
            // memberId into userName, access_token as the result, resource_owner into userNick and
            // expires_in seconds into endTime. An empty reply, or any reply text containing
            // "error", yields an empty string.
            lock (_lockObj)
            {
                string result = string.Empty;
                endTime = DateTime.Now;
                userName = string.Empty;
                userNick = string.Empty;
                System.Net.SecurityProtocolType securityProtocol = System.Net.ServicePointManager.SecurityProtocol;
                try
                {
                    string url = "https://gw.open.1688.com/openapi/param2/1/system.oauth2/getToken/" + AlibabaAppInfo.GetAliAppKey(shop);

                    IDictionary<string, string> dicParm = new Dictionary<string, string>();
                    dicParm["grant_type"] = "refresh_token";
                    dicParm["client_id"] = AlibabaAppInfo.GetAliAppKey(shop);
                    dicParm["client_secret"] = AlibabaAppInfo.GetAliSeckey(shop);
                    dicParm["refresh_token"] = refreshToken;

                    // The process-wide protocol is forced to TLS for this post only. The finally
                    // block restores the previous value, even when the request throws.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls;
                    string tokenResult = new WebUtils().DoPost(url, dicParm);
                    if (string.IsNullOrEmpty(tokenResult) || tokenResult.IndexOf("error") >= 0)
                    {
                        return string.Empty;
                    }

                    // A missing field makes the cast or .Value throw. The catch logs it and
                    // rethrows instead of returning an empty token.
                    JObject jObj = (JObject)JsonConvert.DeserializeObject(tokenResult);
                    JValue jValue = (JValue)jObj["memberId"];
                    userName = DataConvert.ToString(jValue.Value);
                    jValue = (JValue)jObj["access_token"];
                    result = DataConvert.ToString(jValue.Value);

                    jValue = (JValue)jObj["resource_owner"];
                    userNick = DataConvert.ToString(jValue.Value);

                    jValue = (JValue)jObj["expires_in"];
                    endTime = DateTime.Now.AddSeconds(DataConvert.ToDouble(jValue.Value));  
                    
                }
                catch (Exception ex)
                {
                    Log.WriteLog("通过阿里巴巴刷新授权码获取token时出错", ex);
                    throw;
                }
                finally
                {
                    System.Net.ServicePointManager.SecurityProtocol = securityProtocol;
                }

                return result;
            }
        }

        /// <summary>
        /// 获取阿里巴巴session
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        internal static string GetAlibabaSession(Sys_shop shop)
        {
            if (shop.Sysid != 7)
            {
                throw new Exception("必须是阿里巴巴网店，才能使用阿里巴巴接口");
            }
            int shopId = shop.Id;

            // Runs first so that an expired token is renewed, or cleared, before the cache is
            // consulted.
            bool needReAuthCode = AlibabaSessionGetter.NeedReGetAuthCode(shop);
          
            // A true from NeedReGetAuthCode only bypasses the cache. A stored code is still
            // verified below before falling back to interactive authorization.
            if ((!needReAuthCode) && _dicAlibabaSession != null && _dicAlibabaSession.ContainsKey(shopId))
            {
                return _dicAlibabaSession[shopId];
            }

            //缓存中读取授权，并直接返回授权码
            string session = shop.Authcode;
            if (!string.IsNullOrEmpty(session))
            {
                lock (_lockObj)
                {
                    int errCode = 0;
                    session = RijndaelCrypt.DecryptTo(session);
                    // A probe call decides validity. On success the token is cached and the shop's
                    // base data is downloaded before returning.
                    bool authRight = AuthCodeIsRight(session, out errCode,shop);
                    if (authRight)
                    {
                        _dicAlibabaSession[shopId] = session;
                        AlibabaBaseDataService.Singleton().DownloadBaseData(shop);
                        return session;

                    }
                }
            }

            // The timer must exist before GetToken waits, or the queued request would never start.
            InitialSafe();
            return GetToken(shop);

        }

        /// <summary>
        /// 通过Invike方式，等待AuthCode获取完毕
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        private static object WaitAuthCodeGetFinish(params object[] parms)
        {
            // Adapter with the ExcuteDelegate signature. It uses the first parameter as the shop
            // id, or the pending shop's id when no parameter is given. An id of 0 returns at once.
            // It always returns null.
            if (parms != null && parms.Length > 0)
            {
                WaitAuthCodeGetFinish(DataConvert.ToInt(parms[0]));
            }
            else
            {
                if (_currentGetSession != null && _currentGetSession.Shop.Id > 0)
                {
                    WaitAuthCodeGetFinish(_currentGetSession.Shop.Id);
                }
                else
                {
                    WaitAuthCodeGetFinish(0);
                }
            }

            return null;
        }

        /// <summary>
        /// Blocks, checking once per second, until the pending authorization clears InExc. It then
        /// clears _currentGetSession so that the next shop can start. The error is thrown only to
        /// the caller whose shop id matches the pending one; a caller waiting for a different shop
        /// just sees the slot freed.
        /// </summary>
        private static void WaitAuthCodeGetFinish(int shopId)
        {
            if (shopId <= 0)
            {
                return;
            }
            while (_currentGetSession != null && _currentGetSession.InExc)
            {
                System.Threading.Thread.Sleep(1000);
            }

            if (_currentGetSession != null && shopId == _currentGetSession.Shop.Id)
            {
                if (_currentGetSession != null && !string.IsNullOrEmpty(_currentGetSession.Error))
                {
                    string msg = _currentGetSession.Error;
                    _currentGetSession = null;
                    throw new Exception("阿里巴巴接口授权失败，" + msg);
                }
                else
                {
                    _currentGetSession = null;
                }
            }
            else
            {
                _currentGetSession = null;
            }
            
        }

        /// <summary>
        /// 获取阿里巴巴Token值
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private static string GetToken(Sys_shop shop)
        {
            // When a request is already pending, waitShopId records whose it is. If that shop
            // differs from this one, this call waits for it and then recurses to queue its own
            // request. Example: shop 5 pending, shop 8 calls, so 8 waits for 5's result and then
            // starts its own.
            int waitShopId = 0;
            if (_currentGetSession == null)
            {
                _currentGetSession = new CurrentGetSession()
                {
                    Shop = shop,
                    HasSart = false,
                    Error = string.Empty,
                    InExc = true
                };

                // Drops any old cached token, so the cache lookup after the wait only finds a
                // token written by this authorization.
                if (_dicAlibabaSession != null && _dicAlibabaSession.ContainsKey(shop.Id))
                {
                    _dicAlibabaSession.Remove(shop.Id);
                }
            }
            else if (_currentGetSession.Shop != null)
            {
                waitShopId = _currentGetSession.Shop.Id;
            }

            // On the timer's thread the wait is handed to ExcuteUseProgessBar.Excute rather than
            // sleeping here. A sleeping thread there would keep timer_Tick from ever running.
            if (!InvokeLabel.InvokeRequired)
            {
                ExcuteUseProgessBar.Excute("阿里巴巴接口授权", new ExcuteDelegate(WaitAuthCodeGetFinish), new object[] { shop.Id });
              
            }
            else
            {
                WaitAuthCodeGetFinish(shop.Id);
            }
            if (waitShopId > 0 && shop.Id != waitShopId)
            {
                return GetToken(shop);
            }
            else
            {
                // An empty string means the authorization finished without an error but left no
                // verified token in the cache.
                if (_dicAlibabaSession.ContainsKey(shop.Id))
                {
                    return _dicAlibabaSession[shop.Id];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// HasSart is set before the work starts, so the following ticks do not start the same
        /// request again. An exception is recorded as the error and ends the wait by clearing
        /// InExc.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            if (_currentGetSession != null && _currentGetSession.Shop != null && !_currentGetSession.HasSart)
            {
                _currentGetSession.HasSart = true;

                Sys_shop shop = _currentGetSession.Shop;
                try
                {
                    ReGetAuthCode(shop);
                }
                catch (Exception ex)
                {
                    Log.WriteLog("启动阿里巴巴接口授权失败", ex);
                    _currentGetSession.InExc = false;
                    _currentGetSession.Error = ex.Message;
                   
                }

            }
        }

        /// <summary>
        /// State of the one pending authorization. InExc is true until a result is recorded,
        /// HasSart is set once the timer has picked the request up, and Error is empty on success.
        /// </summary>
        sealed class CurrentGetSession
        {
                private Sys_shop _shop;
                public Sys_shop Shop
                {
                    get { return _shop; }
                    set { _shop = value; }
                }


                private bool _inExc;

                public bool InExc
                {
                    get { return _inExc; }
                    set { _inExc = value; }
                }

                private bool _hasSart;

                public bool HasSart
                {
                    get { return _hasSart; }
                    set { _hasSart = value; }
                }

                private string _error;

                public string Error
                {
                    get { return _error; }
                    set { _error = value; }
                }
        }


        /// <summary>
        /// 判断当前授权码是否正确
        /// </summary>
        /// <param name="authCode"></param>
        /// <param name="errCode"></param>
        /// <returns></returns>
        internal static bool AuthCodeIsRight(string authCode, out int errCode,Sys_shop shop)
        {
            errCode = 0;
            bool result = false;
            try
            {
                OfferGetPublishOfferListRequest request = new OfferGetPublishOfferListRequest();
                DefaultAlibabaClient client = new DefaultAlibabaClient(AlibabaAppInfo.RequestUrl,AlibabaAppInfo.GetAliAppKey(shop), AlibabaAppInfo.GetAliSeckey(shop), "<client-password>");
                OfferGetPublishOfferListResponse response = client.Execute(request, authCode);
                if (response.IsError)
                {
                    if (response.Status != null)
                    {
                        errCode = DataConvert.ToInt(response.Status.Code);
                    }
                    else
                    {
                        errCode = 101;
                    }
                    Log.WriteLog("校验阿里巴巴授权码失败，" + response.Body);
                }
                else
                {
                    // Here Status is read without a null check, so a response with no entries and
                    // no Status throws, which the catch turns into false.
                    if (response.Responses == null || response.Responses.Count <= 0)
                    {
                        errCode = DataConvert.ToInt(response.Status.Code);
                        Log.WriteLog("校验阿里巴巴授权码失败，" + response.Body);
                    }
                    else
                    {
                        result = false;
                        for (int i = 0; i < response.Responses.Count; i++)
                        {
                            if (response.Responses[i].Status == null || response.Responses[i].Status.Code != "200" || response.Responses[i].Result == null || response.Responses[i].Result.Result == null)
                            {
                                Log.WriteLog("校验阿里巴巴授权码失败，" + response.Body);
                            }
                            else
                            {
                                result = true;
                            }
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            return result;
        }

        /// <summary>
        /// Clears Authcode and lets the shop presenter's EditShop obtain a new one. It then reloads
        /// the shop and verifies the new code. If EditShop succeeds, a success result is recorded
        /// even when the reloaded code is empty or fails verification; in that case GetToken finds
        /// nothing cached and returns an empty string.
        /// </summary>
        private static void ReGetAuthCode(Sys_shop shop)
        {
            IShopAlibabaPresenter presenter = ObjectGetter.GetPresenter<IShopAlibabaPresenter>();
            shop.Authcode = string.Empty;
            bool result =presenter.EditShop(shop);
            if (result)
            {
                int shopId = shop.Id;
                // The shop is reread because the presenter saved the new code to storage, not
                // necessarily onto this object.
                shop = ShopData.GetShopById(shopId);
                if (shop == null)
                {
                    SetGetAuthCodeRs(shopId, "网店不存在");
                    return;
                }
                string session = shop.Authcode;
                if (!string.IsNullOrEmpty(session))
                {
                    lock (_lockObj)
                    {
                        session = RijndaelCrypt.DecryptTo(session);
                        int errCode = 0;
                        bool authRight = AlibabaSessionGetter.AuthCodeIsRight(session, out errCode, shop);
                        if (authRight)
                        {
                            _dicAlibabaSession[shop.Id] = session;
                            AlibabaBaseDataService.Singleton().DownloadBaseData(shop);
                        }
                    }
                }
                AlibabaSessionGetter.SetGetAuthCodeRs(shop.Id, string.Empty);
            }
            else
            {
                SetGetAuthCodeRs(shop.Id, "授权码不正确");
            }
        }

        /// <summary>
        /// Records the outcome and releases waiters. A result for any shop other than the pending
        /// one is dropped.
        /// </summary>
        private static void SetGetAuthCodeRs(int shopId,string error)
        {
            if (_currentGetSession != null && _currentGetSession.Shop != null)
            {
                if (shopId == _currentGetSession.Shop.Id)
                {
                    _currentGetSession.Error = error;
                    _currentGetSession.InExc = false;
                }
            }
        }
        #endregion
    }
}
