/*
 * Builds DefaultPDDClientExtend clients for a stored shop and keeps the shop's PDD access token
 * current. GetShopById loads the shop and, once OrderDeadLine has passed, refreshes its
 * subscription fields through a login. GetSession then returns the shop's Appkey, first fetching a
 * new token from the OAuth token endpoint when needed. New tokens are saved through the shop DAO
 * and reported to the AuthCodeUrl service with method=Set, and GetPDDClientFromSSFX reads them
 * back with method=Get. Static _lockObj serializes shop loading and token refresh, while _isWait
 * and _waitCount, guarded by _lockCount, let callers that queued behind a refresh reuse its
 * result.
 */
using System;
using System.Text;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using System.Windows.Forms;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Request.Login;

using Renrafen.ApiClient.Service;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using Renrafen.ToolBox.Business.Service.ToolServer.PDD;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.Common;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renrafen.ToolBox.Business.IService.ToolServer.PDD {
    internal static class DefaultPDDClientExtendFactory {
        /// <summary>
        /// Created on first use inside GetShopById; GetSession and GetPDDClientFromSSFX use it
        /// afterwards and depend on GetShopById having run first on their call path.
        /// </summary>
        private static IShopSetDao _shopSetDao = null;
        private static IShopDataDao _shopDataDao = null;
        /// <summary>
        /// Guards shop loading and the token refresh; GetPDDClientFromSSFX holds it while calling
        /// GetPDDClient, which re-enters it on the same thread.
        /// </summary>
        private static object _lockObj = new object();
        /// <summary>
        /// Set by the caller that performs a refresh and cleared only once _waitCount is back to
        /// zero, so callers queued behind that refresh skip their own.
        /// </summary>
        private static bool _isWait = false;
        private static object _lockCount = new object();
        /// <summary>
        /// Counts callers currently inside GetSession's refresh branch, including those still
        /// waiting for _lockObj.
        /// </summary>
        private static int _waitCount = 0;

        /// <summary>
        /// 获取店铺信息
        /// </summary>
        /// <returns></returns>
        private static Sys_shop GetShopById(int shopId) {
            if (_shopSetDao == null) {
                _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
            }
            Sys_shop shop = _shopSetDao.GetShopById(shopId);
            // When the DAO finds no shop, ReGetAuthCode is called with null, but shop stays null
            // afterwards, so the caller gets null whatever that call returns.
            if (shop == null) {
                if (ReGetAuthCode(shop)) {
                    return shop;
                }
            }
            else {
                // Subscription fields are refreshed only after the deadline has passed; for
                // example, a deadline of yesterday triggers DownloadOrderInfo, which also saves
                // the shop.
                if (shop.OrderDeadLine <= DateTime.Now) {
                    DownloadOrderInfo(shop);
                }
            }
            return shop;
        }

        public static DefaultPDDClientExtend GetPDDClient(int shopId) {

            DefaultPDDClientExtend client = null;
            if (shopId > 0) {
                Sys_shop shop = null;

                // Only the load is locked here; GetSession takes _lockObj again for the refresh
                // itself.
                lock (_lockObj) {
                    shop = GetShopById(shopId);
                }

                // Only shops with Sysid 26 get a client; any other shop, an unknown shop or a
                // shopId of 0 or less returns null.
                if (shop != null &&shop.Sysid==26) {
                    string session = GetSession(shop);
                    client = new DefaultPDDClientExtend(PddAppInfo.RequestUrl, "YOUR_PDD_CLIENT_ID",
                        PddAppInfo.appSecret, session);
                }
            }
            return client;

        }
        /// <summary>
        /// 获取PDD对象是批发
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public static DefaultPDDClientExtend GetPDDClientFromSSFX(int shopId)
        {

            Sys_shop shop = null;

            lock (_lockObj)
            {
                shop = GetShopById(shopId);

                if (shop != null && shop.Sysid == 26)
                {
                    // Asks the AuthCodeUrl service for the tokens stored under this shop's
                    // Username and Sszgusername.
                    var urlpip = PddAppInfo.AuthCodeUrl + "?renrafenPassword=" + PddAppInfo.GetSszgpassword() + "&method=Get&PddID=" + shop.Username + "&renrafenUsername=" + shop.Sszgusername;

                    var loadRetCode = doGet(urlpip);

                    // doGet returns an empty string on failure, which fails this prefix test and
                    // ends in null.
                    if (loadRetCode.StartsWith("ADDACCABB"))
                    {
                        // Stripping the prefix leaves JSON that must carry all three keys
                        // Access_token, ExpireTime and Refresh_token, or null is returned.
                        string authcode = loadRetCode.Trim().Replace("ADDACCABB", "");

                        JObject jobject_authcode = (JObject)JsonConvert.DeserializeObject(authcode);
                        if (jobject_authcode != null)
                        {
                            // If the service's access token equals the local Appkey, nothing has
                            // changed and a refresh is forced; otherwise the service's tokens are
                            // stored and the normal path refreshes them only near expiry.
                            if (jobject_authcode["Access_token"] != null && jobject_authcode["ExpireTime"] != null && jobject_authcode["Refresh_token"] != null)
                            {
                                //判断数据是否发生修改
                                if (shop.Appkey == RijndaelCrypt.DecryptTo(DataConvert.ToString(jobject_authcode["Access_token"])))
                                {
                                    //表示并没有修改 重新获取Auth
                                    return GetPDDClient(shopId, true);
                                }
                                else
                                {
                                    //数据发生修改 重新保存授权信息
                                    shop.Appkey = RijndaelCrypt.DecryptTo(DataConvert.ToString(jobject_authcode["Access_token"]));
                                    // Refresh_token is kept as received, still encrypted, matching
                                    // how GetAuthcode stores Appsecret; only the access token is
                                    // decrypted into Appkey.
                                    shop.Appsecret = DataConvert.ToString(jobject_authcode["Refresh_token"]);
                                    shop.R2_expires_in = DataConvert.ToDateTime(DataConvert.ToString(jobject_authcode["ExpireTime"]));
                                    _shopSetDao.InsertOrUpdateShop(shop, false);
                                    // Re-enters _lockObj on the same thread; Monitor locks are
                                    // re-entrant, so this does not block.
                                    return GetPDDClient(shopId);
                                }
                            }
                        }
                    }
                }

                return null;
            }
        }




        public static DefaultPDDClientExtend GetPDDClient(int shopId, bool needRefresh) {

            DefaultPDDClientExtend client = null;
            if (shopId > 0) {
                // Unlike the one-argument overload, this one does not take _lockObj around the
                // load itself.
                Sys_shop shop = GetShopById(shopId);
                if (shop != null && shop.Sysid==26) {
                    // needRefresh set to true bypasses GetSession's expiry test, so a new token is
                    // always requested.
                    string session = GetSession(shop, needRefresh);
                    client = new DefaultPDDClientExtend(PddAppInfo.RequestUrl, "YOUR_PDD_CLIENT_ID",
                        PddAppInfo.appSecret, session);
                }
            }
            return client;
        }

        private static string LoginDomainName {
            get { return AppConfig.GetConfig("AppConfig", "Domain", "Login"); }
        }

        private static string CCTServiceCode {
            get { return "ORDER_PDD"; }
        }

        private static string GetSession(Sys_shop shop) {
            return GetSession(shop, false);
        }

        //重新获取Token方法
        //是否强制重新获取
        private static string GetSession(Sys_shop shop, bool needRefresh) {
            string token = null;
            if (shop == null) {

                var _shopTaobaoPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopTaobaoPresenter>();
                bool result = _shopTaobaoPresenter.EditShop(shop);
                if (result) {
                    return shop.Appkey;
                }
                return token;
            }

            //如果授权码超过一小时则重新获取
            if ((!string.IsNullOrEmpty(shop.Appkey)) && (shop.R2_expires_in != DateTime.MinValue) &&
                (shop.R2_expires_in > DateTime.Now.AddHours(1)) && (!needRefresh)) {

            }
            else {

                //待处理量锁
                lock (_lockCount) {
                    // This branch runs when Appkey is empty, the expiry is unset, it falls within
                    // the next hour, or a refresh is forced; for example, a token expiring in 50
                    // minutes is refreshed, while one expiring in 2 hours is kept.
                    _waitCount++;
                }

                lock (_lockObj) {
                    // The first caller performs the refresh; callers that queued behind it find
                    // _isWait still set and only reload the shop to pick up the token it saved.
                    if (!_isWait) {
                        try {
                            _isWait = true;
                            string clientId = "YOUR_PDD_CLIENT_ID";
                            string clientSecret = PddAppInfo.appSecret;
                            string url = @"http://open-api.pinduoduo.com/oauth/token";
                            // The refresh token is stored encrypted in Appsecret and is decrypted
                            // only to build this request body.
                            string param = "{\"client_id\": \"" + clientId + "\",\"refresh_token\": \"" + RijndaelCrypt.DecryptTo(shop.Appsecret) + "\",\"grant_type\": \"refresh_token\",\"client_secret\": \"" + clientSecret + "\"}";
                            int i = 0;
                            System.Net.HttpWebRequest myReq = null;
                            WebResponse response = null;
                            Stream newStream = null;
                            StreamReader streamReader = null;
                            // Each pass resets the handles, and the loop repeats only while no
                            // response object was obtained: i starts at 0 and ++i <= 3, so there
                            // are at most four passes.
                            do {
                                myReq = null;
                                response = null;
                                newStream = null;
                                streamReader = null;
                                try {
                                    string responseContent = string.Empty;
                                    // Posts up to three times, stopping at the first non-empty
                                    // reply without the busy text and sleeping one second between
                                    // tries.
                                    for (int j = 1; j <= 3; j++) {

                                        myReq = (HttpWebRequest)WebRequest.Create(url);

                                        myReq.Method = "POST";
                                        myReq.ContentType = "application/json";
                                        byte[] bs = System.Text.Encoding.UTF8.GetBytes(param);
                                        newStream = myReq.GetRequestStream();
                                        newStream.Write(bs, 0, bs.Length);
                                        newStream.Close();
                                        newStream.Dispose();

                                        using (response = myReq.GetResponse()) {
                                            streamReader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding("utf-8"));
                                            responseContent = streamReader.ReadToEnd();
                                        }

                                        if (!string.IsNullOrEmpty(responseContent) &&
                                            responseContent.IndexOf("请稍等系统繁忙") < 0) {
                                            break;
                                        }
                                        Thread.Sleep(1000);
                                    }

                                    // Any non-empty reply, including a last one that still holds
                                    // the busy text, goes to GetAuthcode, which judges success
                                    // only by error_response.
                                    if (!string.IsNullOrEmpty(responseContent)) {
                                        bool isSuccess = GetAuthcode(responseContent, ref shop);
                                        if (isSuccess) {
                                            // Persists the Appkey, Appsecret and R2_expires_in
                                            // values that GetAuthcode wrote into shop.
                                            _shopSetDao.InsertOrUpdateShop(shop, false);
                                        }
                                        else {
                                            // When the reply carries an error message, the shop is
                                            // handed to the presenter's EditShop instead of being
                                            // saved.
                                            var _shopTaobaoPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopTaobaoPresenter>();
                                            bool result = _shopTaobaoPresenter.EditShop(shop);
                                        }
                                    }
                                }
                                catch (Exception ex) {
                                    // Logs and swallows the error, so the outer catch only sees
                                    // exceptions raised before this loop starts.
                                    Log.WriteLog(ex);
                                }
                                finally {
                                    if (streamReader != null) {
                                        streamReader.Close();
                                        streamReader.Dispose();
                                    }

                                    if (newStream != null) {
                                        newStream.Close();
                                        newStream.Dispose();
                                    }

                                    if (response != null) {
                                        response.Close();
                                    }
                                }
                            } while (response == null && (++i) <= 3);
                        }
                        catch (Exception ex) {
                            var _shopTaobaoPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopTaobaoPresenter>();
                            bool result = _shopTaobaoPresenter.EditShop(shop);


                            Log.WriteLog("自动获取授权信息失败");
                            Log.WriteLog(ex);
                        }
                    }
                    else {
                        // Reloads the shop so that Appkey holds the token saved by the caller that
                        // did the refresh.
                        shop = _shopSetDao.GetShopById(shop.Id);
                    }
                }

                //待处理量锁
                lock (_lockCount) {
                    _waitCount--;
                }
            }

            // Runs on every path, including the one with no refresh, and clears _isWait once no
            // caller is left in the refresh branch.
            lock (_lockCount) {
                if (_waitCount == 0) {
                    _isWait = false;
                }
            }

            // Returns whatever Appkey the shop now holds, which is the previous token if the
            // refresh failed, and null when it is empty.
            if (!string.IsNullOrEmpty(shop.Appkey)) {
                return shop.Appkey;
            }
            return token;

        }

        private static bool GetAuthcode(string responseContent, ref Sys_shop shop) {
            bool isSuccess = true;
            // An error_response object carrying error_msg marks failure and is logged; otherwise
            // the token fields present in the reply are copied onto shop.
            JObject jObject = (JObject)JsonConvert.DeserializeObject(responseContent);

            JToken temp = jObject["error_response"];
            if (temp != null) {
                JValue error_content = (JValue)jObject["error_response"]["error_msg"];
                if (error_content != null) {
                    Log.WriteLog(DataConvert.ToString(error_content.Value));
                    isSuccess = false;
                }
            }
            if (isSuccess) {
                JValue access_token = (JValue)jObject["access_token"];
                if (access_token != null) {
                    shop.Appkey = DataConvert.ToString(access_token.Value);
                }

                JValue expires_in = (JValue)jObject["expires_in"];
                if (expires_in != null) {
                    // The expiry is TaobaoTime plus expires_in seconds; for example, expires_in
                    // 86400 gives one day after TaobaoTime.
                    shop.R2_expires_in = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.AddSeconds(DataConvert.ToDouble(DataConvert.ToInt(expires_in.Value)));
                }

                JValue refresh_token = (JValue)jObject["refresh_token"];
                if (refresh_token != null) {
                    // Stored encrypted, the form that GetSession decrypts before use and that is
                    // sent to the service below.
                    shop.Appsecret = RijndaelCrypt.EncryptTo(DataConvert.ToString(refresh_token.Value));
                }

                // Reports the new tokens to the AuthCodeUrl service with method=Set, the
                // counterpart of the Get call; any reply other than "true" is only logged, and
                // isSuccess stays true.
                string url = PddAppInfo.AuthCodeUrl + "?renrafenPassword=" + PddAppInfo.GetSszgpassword() + "&method=Set&PddID=" + shop.Username + "&ExpireTime=" + shop.R2_expires_in + "&Refresh_token=" + shop.Appsecret + "&Access_token=" + RijndaelCrypt.EncryptTo(shop.Appkey) + "&renrafenUsername=" + shop.Sszgusername + "&Ucode=" + shop.UserId;
                string result = doGet(url);
                if (result != "true") {
                    Log.WriteLog("提交失败:" + PddAppInfo.AuthCodeUrl);
                }
            }
            return isSuccess;
        }


        #region 订购

        private static void DownloadOrderInfo(Sys_shop shop) {
            //通过登录获取Sequence
            LoginRequest request = new LoginRequest(LoginDomainName);
            request.UserName = shop.Sszgusername;
            // The stored password is decrypted and then MD5-hashed for the login request.
            request.Password = MD5Crypt.Encrypt(RijndaelCrypt.DecryptTo(shop.Password));
            var loginResponse = request.GetResponse();

            if ((loginResponse != null) && loginResponse.IsOk) {
                string sequence = loginResponse.Sequence;
                // The login Sequence identifies the user in the subscription lookup for service
                // code ORDER_PDD.
                var response = UserService.GetUserService(sequence, CCTServiceCode, string.Empty, false);
                if (response != null && response.IsError) {
                    // Any error, 1006 included, leaves the shop's order fields unchanged.
                    if (response.ErrorCode == "1006") {
                        //服务器忙.
                    }
                }
                else if (response != null) {
                    shop.OrderDeadLine = DataConvert.ToDateTime(response.ExpiryDate);
                    // State 2 applies when three days or fewer remain, a past deadline included;
                    // for example, 2 days left gives 2 and 10 days gives 1.
                    if ((shop.OrderDeadLine - DateTime.Now).TotalDays <= 3) {
                        shop.OrderState = 2;
                    }
                    else if (shop.OrderDeadLine > DateTime.Now) {
                        shop.OrderState = 1;
                    }
                    else {
                        shop.OrderState = 0;
                    }
                    shop.OrderVerNum = DataConvert.ToInt(response.VersionNum);
                    // A version number of 0 is stored as trial version 1.
                    if (shop.OrderVerNum == 0) {
                        shop.OrderVer = "试用版";
                        shop.OrderVerNum = 1;
                    }
                    else {
                        shop.OrderVer = "标准版";
                    }
                }
            }
            else if (loginResponse != null && loginResponse.IsError) {
                //账户信息有误.
            }
            if (_shopDataDao == null) {
                _shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
            }
            // Runs on every path, so the shop is written back even when the login or the lookup
            // failed.
            _shopDataDao.InsertOrUpdateShop(shop);//保存订购信息
        }
        #endregion

        #region 重新获取授权信息

        private static bool ReGetAuthCode(Sys_shop shop) {

            var _shopTaobaoPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopTaobaoPresenter>();

            // Passes the shop straight to the presenter's EditShop and returns its result.
            bool result = _shopTaobaoPresenter.EditShop(shop);

            return result;
        }
        #endregion

        private static string doGet(string url) {
            try {
                HttpWebRequest webRequest = GetWebRequest(url, "GET");
                webRequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // This 15-second timeout replaces the longer one that GetWebRequest set.
                webRequest.Timeout = 15000;
                HttpWebResponse webReponse = (HttpWebResponse)webRequest.GetResponse();
                string encoding = webReponse.CharacterSet;
                // Falls back to UTF-8 when the response names no charset.
                if (string.IsNullOrEmpty(encoding)) {
                    encoding = "UTF-8";
                }
                Encoding responseEncoding = Encoding.GetEncoding(encoding);
                return GetResponseAsString(webReponse, responseEncoding);
            }
            catch (Exception ex) {
                Log.WriteLog(ex);
                // Any failure, a timeout included, yields an empty string, which callers read as
                // no data.
                return "";
            }
        }
        /// <summary>
        /// 构造HTTP请求对象。
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static HttpWebRequest GetWebRequest(string url, string method) {
            HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;
            webRequest.Method = method;
            webRequest.KeepAlive = true;
            webRequest.UserAgent = "Top4Net";
            webRequest.Timeout = 3000000;
            return webRequest;
        }

        /// <summary>
        /// 读取HTTP响应内容。
        /// </summary>
        /// <param name="rsp"></param>
        /// <returns></returns>
        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding) {
            Stream result = null;
            StreamReader reader = null;
            try {
                result = rsp.GetResponseStream();
                reader = new StreamReader(result, encoding);
                return reader.ReadToEnd();
            }
            finally {
                if (reader != null) {
                    reader.Close();
                    reader.Dispose();
                }
                if (result != null) {
                    result.Close();
                    result.Dispose();
                }
                // Also closes the response, so the caller must not use rsp after this returns.
                if (rsp != null) rsp.Close();
            }
        }
    }
}
