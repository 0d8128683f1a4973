/*
 * Wraps calls to the PDD open API for one shop at a time. It adds rate-limit retries and a token
 * recovery path on top of the DefaultPDDClientExtend clients handed out by
 * DefaultPDDClientExtendFactory. Each public endpoint method runs its request, then sleeps and
 * retries while the error text says the call was too frequent. On a token error it hands the same
 * request to GetResponse, which fetches the shop's current token over HTTP through doGet, writes a
 * changed token back to the shop record, and, if the call still fails on authorization, opens a
 * re-authorization prompt. A ten-second Windows Forms timer clears the per-shop prompted flags,
 * and one lock object guards those flags and the shop lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.Threading;

using Renrafen.CommonUtil;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using PDDZHULISDK;
using PDDSDK.Request;
using PDDZHULISDK.Request;
using PDDZHULISDK.Response;
using PDDSDK.Response;
using System.IO;

using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Business.IService.ToolServer.PDD;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;

namespace Renrafen.ToolBox.Business.Service.ToolServer.PDD
{
    /// <summary>
    /// The only shared state is the prompt bookkeeping, the busy flag and the lazily fetched shop
    /// DAO. Requests and responses are never stored, so each public method works only on the
    /// request and shop id passed to it.
    /// </summary>
    public class APIPDDItemService : IAPIPDDItemService
    {
        /// <summary>
        ///  店铺接口
        /// </summary>
        private IShopSetDao _shopSetDao = null;
        /// <summary>
        /// Taken by timer_Tick, by the shop lookup in GetResponse and around the whole prompt
        /// block. A tick therefore cannot clear flags while GetResponse is checking or setting
        /// them.
        /// </summary>
        object _lockObj = new object();

        /// <summary>
        /// 上一次是否弹窗授权过，想有需要的时候直接弹窗
        /// </summary>
        private Dictionary<int, bool> _shopAndShowAuthCodeDic = new Dictionary<int, bool>();
        /// <summary>
        /// 授权的店铺
        /// </summary>
        private List<int> _shopIdList = new List<int>();

        bool _isInitialed = false;

        /// <summary>
        /// 用于定时刷新授权
        /// </summary>
        System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 1000 * 10, Enabled = true };
        /// <summary>
        /// 是否正在授权
        /// </summary>
        bool _isAuthing = false;

        /// <summary>
        /// Only subscribes the tick handler. The timer is already enabled by its field initializer,
        /// so resets start every 10,000 ms (10 s) once the form message loop delivers ticks, with
        /// no start call needed from outside.
        /// </summary>
        public APIPDDItemService()
        {
            // _shopAndShowAuthCodeDic maps a shop id to true once a prompt has been shown for it,
            // and _shopIdList holds the same ids so timer_Tick can find them. This class adds
            // entries to both and never removes any.
            this._timer.Tick += new EventHandler(this.timer_Tick);
        }

        /// <summary>
        /// 根据ID获取店铺信息
        /// </summary>
        /// <returns></returns>
        private Sys_shop GetShopById(int shopId)
        {
            // The DAO is fetched on first lookup and then reused. GetResponse later calls
            // InsertOrUpdateShop on this same field, which only works because GetShopById has
            // already run by then.
            if (_shopSetDao == null)
            {
                _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
            }
            // Whatever the DAO returns is passed through. A null shop makes GetResponse skip all
            // work and return null.
            Sys_shop shop = _shopSetDao.GetShopById(shopId);
            return shop;
        }

        /// <summary>
        /// Clears the prompted flag of every shop in _shopIdList so that it can be prompted again.
        /// Example: shop 7 is prompted at 0 s, and a second token error at 4 s retries with a new
        /// client and shows no dialog. After the next tick the flag is false, so a later token
        /// error prompts again.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            lock (_lockObj)
            {
                // The reset is skipped while a prompt is open (_isAuthing) and when no shop has
                // been prompted yet, so a tick that fires during a dialog leaves the flags alone.
                if (_shopAndShowAuthCodeDic != null && _shopAndShowAuthCodeDic.Count > 0 && !_isAuthing)
                {
                    for (int i = 0; i < _shopIdList.Count; i++)
                    {
                        // The key check covers an id that is in the list but has no dictionary
                        // entry, although GetResponse adds both together.
                        if (_shopAndShowAuthCodeDic.ContainsKey(_shopIdList[i]))
                        {
                            // The entry is set to false rather than removed, so ContainsKey stays
                            // true and only the value decides whether GetResponse prompts.
                            _shopAndShowAuthCodeDic[_shopIdList[i]] = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  Get请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string doGet(string url)
        {
            // Any failure is logged and turned into an empty string, for example a timeout, a
            // WebException from a non-success status, or an unknown charset. GetResponse treats
            // that empty string like an answer without the expected prefix.
            try
            {
                HttpWebRequest _request = this.GetWebRequest(url, "GET");
                _request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                // Replaces the 3,000,000 ms timeout set in GetWebRequest with 15,000 ms, bounding
                // how long a stalled token service holds the caller before the catch runs.
                _request.Timeout = 15000;
                HttpWebResponse _response = (HttpWebResponse)_request.GetResponse();
                string charset = _response.CharacterSet;
                // The response charset picks the decoder, and an empty one falls back to UTF-8.
                // For example, charset=ISO-8859-1 decodes as Latin-1, and a missing charset
                // decodes as UTF-8.
                if (string.IsNullOrEmpty(charset))
                {
                    charset = "UTF-8";
                }
                Encoding encoding = Encoding.GetEncoding(charset);
                return this.GetResponseAsString(_response, encoding);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return "";
            }
        }

        /// <summary>
        /// Builds the common request shape: the method as given, keep-alive on, a fixed user agent,
        /// and a 3,000,000 ms timeout that callers may override, as doGet does.
        /// </summary>
        private HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(url);
            _request.Method = method;
            _request.KeepAlive = true;
            _request.UserAgent = "Top4Net";
            _request.Timeout = 3000000;
            return _request;
        }
        /// <summary>
        /// Reads the whole body as text in the given encoding. The finally block closes the reader,
        /// the stream and the response even when reading throws, and the exception then reaches
        /// doGet's catch.
        /// </summary>
        private string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream _stream = null;
            StreamReader _reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                _stream = rsp.GetResponseStream();
                _reader = new StreamReader(_stream, encoding);
                return _reader.ReadToEnd();
            }
            finally
            {
                // 释放资源
                if (_reader != null) { _reader.Close(); _reader.Dispose(); }
                if (_stream != null) { _stream.Close(); _stream.Dispose(); }
                if (rsp != null) rsp.Close();
            }
        }

       
        /// <summary>
        /// The recovery path that every endpoint method uses after a token error. It asks the token
        /// service for the shop's current token, updates the stored shop if the token changed, and
        /// runs the request once. If the reply still names an authorization problem, it either
        /// retries with a new client (when a prompt was already shown in this timer window) or
        /// opens the re-authorization prompt. It returns null when the shop id is unknown.
        /// </summary>
        public T GetResponse<T>(IPDDRequest<T> request,
            int shopId) where T : PDDResponse
        {
            PDDResponse _response = null;

            DefaultPDDClientExtend _defaultClient = null;
            Sys_shop _shop = null;
            // Runs under the lock because the lookup may create the shared _shopSetDao field on
            // first use.
            lock (_lockObj)
            {
                _shop = this.GetShopById(shopId);
            }

            if (_shop != null)
            {
                bool isAddShop = false;
                // The query string carries the service password, the shop's Username as PddID and
                // its Sszgusername, appended as they are.
                string _url = PddAppInfo.AuthCodeUrl + "?renrafenPassword=" + PddAppInfo.GetSszgpassword() +
                      "&method=Get&PddID="
                      + _shop.Username + "&renrafenUsername=" + _shop.Sszgusername;
                // On failure doGet returns an empty string, which lands in the else branch. A
                // network error therefore falls back to the stored credentials instead of aborting
                // the call.
                string result = doGet(_url);
                // Only a body that starts with the fixed prefix counts as token data. The prefix
                // is stripped and the rest is parsed as a JSON object.
                if (result.StartsWith("ADDACCABB"))
                {
                    string jsn = result.Trim().Replace("ADDACCABB", "");
                    JObject _jobj = (JObject)JsonConvert.DeserializeObject(jsn);
                    if (_jobj != null)
                    {
                        // All three fields must be present before the stored shop is compared or
                        // changed.
                        if (_jobj["Access_token"] != null
                              && _jobj["ExpireTime"] != null && _jobj["Refresh_token"] != null)
                        {
                            // Access_token arrives encrypted and is compared with the stored
                            // Appkey after RijndaelCrypt.DecryptTo. A match means the local record
                            // is already current, so nothing is written and the factory is called
                            // with true as its second argument.
                            if (_shop.Appkey == RijndaelCrypt.DecryptTo(DataConvert.ToString(_jobj["Access_token"])))
                            {
                                _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId, true);
                            }
                            else
                            {
                                // A changed token is written back. Appkey gets the decrypted
                                // access token, Appsecret gets the refresh token as received, and
                                // R2_expires_in gets the parsed ExpireTime.
                                _shop.Appkey = RijndaelCrypt.DecryptTo(DataConvert.ToString(_jobj["Access_token"]));
                                _shop.Appsecret = DataConvert.ToString(_jobj["Refresh_token"]);
                                _shop.R2_expires_in = DataConvert.ToDateTime(DataConvert.ToString(_jobj["ExpireTime"]));
                                // The shop is persisted before the client is requested, and the
                                // factory is then called without the second argument.
                                _shopSetDao.InsertOrUpdateShop(_shop, false);
                                _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
                            }
                        }
                    }
                }
                else
                {
                    // No token data was returned, so the client is taken for the stored
                    // credentials with true as the second argument.
                    _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId, true);
                    isAddShop = false;
                }

                // isAddShop is still false here, so the request is always executed exactly once at
                // this point.
                if (!isAddShop)
                {
                    _response = (PDDResponse)_defaultClient.ExecuteWithRetryTime(request);
                }

                // The same three substrings as in the endpoint methods mark the reply for
                // re-authorization: 授权已被取消 (authorization cancelled), 已过期 (expired) and
                // access_token. Any other error is only logged.
                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(_response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        isAddShop = true;

                    }
                }
                // The lock is held for the whole prompt, so another caller for any shop waits here
                // and then finds this shop's flag already set.
                if (isAddShop)
                {
                    // 如果授权过了，不弹窗授权，需要授权的时候直接弹窗授权
                    lock (_lockObj)
                    {
                        // A prompt was already shown for this shop since the last tick. The dialog
                        // is skipped and a retry with a new client is returned, whatever its
                        // outcome.
                        if (_shopAndShowAuthCodeDic.ContainsKey(shopId) && _shopAndShowAuthCodeDic[shopId])
                        {
                            _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
                            return _defaultClient.ExecuteWithRetryTime(request);
                        }
                        //弹窗授权
                        _isAuthing = true;
                        // EditNewPDDShop returns whether re-authorization succeeded.
                        IShopTaobaoPresenter _shopPr = ObjectGetter.GetPresenter<IShopTaobaoPresenter>();
                        bool isAddSuc = _shopPr.EditNewPDDShop(_shop);
                        // The flag and list entry are set whatever the outcome, so a cancelled
                        // prompt is not reopened until the timer clears the flag.
                        _shopAndShowAuthCodeDic[shopId] = true;
                        if (!_shopIdList.Contains(shopId))
                        {
                            _shopIdList.Add(shopId);
                        }
                        _isAuthing = false;
                        // On success the request runs again with a new client, and that reply is
                        // returned unchanged.
                        if (isAddSuc)
                        {
                            _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
                            return _defaultClient.ExecuteWithRetryTime(request);
                        }
                        // On the failure path a response object is needed to carry the error, so
                        // one more call is made if none exists yet.
                        if (_response == null)
                        {
                            _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
                            _response = (PDDResponse)_defaultClient.ExecuteWithRetryTime(request);
                        }
                        // Any error already on the response is replaced with code 001 and a fixed
                        // message meaning that authorization was cancelled or failed. Callers
                        // always see the same failure here.
                        _response.errorResponse = new errorResponse();
                        _response.errorResponse.error_code = "001";
                        _response.errorResponse.error_msg = "授权取消或失败！";
                        return (T)_response;
                    }
                }
                else
                {
                    // No token error, so the reply from the single call is returned as is.
                    return (T)_response;
                }
            }
            // Reached only when the shop id is unknown, because every branch inside the shop check
            // returns; _response is still null here.
            return (T)_response;
        }


        #region 获取商品列表
        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetGoodsResponse GetGoods(GetGoodsRequest request,
            int shopId)
        {
            // Unlike the other endpoint methods, this one has no rate-limit retry, and the first
            // error goes straight to the token check.
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            GetGoodsResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                if (_response.errorResponse != null)
                {

                    // The API name is logged with the message so the failing endpoint can be told
                    // apart in the log.
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // Token errors are handed to GetResponse. A null result from it falls back
                        // to the original error reply below.
                        GetGoodsResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }
        #endregion

        #region 发布商品接口
        /// <summary>
        /// 发布商品
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public pddGoodsAddResponse pddGoodsAdd(pddGoodsAddRequest request,
            int shopId)
        {
            // Publishing a product uses the same client for the first call and for every
            // rate-limit retry.
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsAddResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                // Up to three retries, each after a 2,000 ms pause, and only while the message
                // contains 频繁 (too frequent). Any other error breaks out at once. Example: two
                // rate-limit replies followed by success means two sleeps (4 s) and an exit at the
                // null-error check.
                for (int i = 0; i < 3; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0)
                    {
                        System.Threading.Thread.Sleep(2000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    else
                    {
                        break;
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }
                // Only a non-null errorResponse is required here, while most other methods also
                // require a non-empty message before logging.
                if (_response != null && _response.errorResponse != null)
                {

                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // The same publish request goes through GetResponse, so it may run again
                        // after a token refresh or after the prompt.
                        pddGoodsAddResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }

        #endregion

        #region 获取类目
        /// <summary>
        /// Category lookups wait the longest: up to 60 rounds at 1,100 ms, about 66 s of sleeping
        /// in the worst case.
        /// </summary>
        public pddGoodsCatsGetResponse pddGoodsCatsGet(pddGoodsCatsGetRequest request,
            int shopId)
        {
             DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsCatsGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 60; i++)
                {
                    // No round breaks on other errors. A reply that is not rate-limited runs
                    // through the remaining rounds with no sleep and no call, and leaves with the
                    // same reply.
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0)
                    {
                        System.Threading.Thread.Sleep(1100);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }

                    // The loop ends early only when a reply has no error object at all.
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                // Checked again because the loop may have ended with the error cleared.
                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        pddGoodsCatsGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }
        #endregion


        #region 商品国家列表拉取
        /// <summary>
        /// Country lists follow the common pattern: up to five rate-limit retries, one second
        /// apart, then the token check.
        /// </summary>
        public pddGoodsCountryGetResponse pddGoodsCountryGet(
            pddGoodsCountryGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsCountryGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    // The rate-limit text is searched in both the parsed message and the raw Body,
                    // so a limit reported only in the body still triggers a retry.
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0 || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    // A reply whose error is not a rate limit keeps the loop going without calls
                    // until all five rounds pass.
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                // Logging and the token check use the last reply, which after retries may differ
                // from the first.
                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        pddGoodsCountryGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }

        #endregion

        #region 上传图片
        /// <summary>
        /// Each retry executes the same upload request object again, so a rate-limited upload runs
        /// up to six times in all (one first call plus five retries).
        /// </summary>
        public pddGoodsPictureUploadResponse pddGoodsPictureUpload(
            pddGoodsPictureUploadRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsPictureUploadResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    // A rate-limit hint in either the message or the Body triggers the one-second
                    // pause and a new call.
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0
                        || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // A token error hands the upload to GetResponse, which may run it again
                        // once or twice more.
                        pddGoodsPictureUploadResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }
        #endregion

        #region 商品规格列表拉取
        /// <summary>
        /// Spec lists use five rate-limit retries at 1,000 ms, up to about 5 s of waiting before
        /// the token check.
        /// </summary>
        public pddGoodsSpecGetResponse pddGoodsSpecGet(
            pddGoodsSpecGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsSpecGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0
                        || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    // Exits as soon as a retry returns no error object. An empty message with a
                    // non-null error object does not end the loop.
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                    
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // GetResponse receives the original request unchanged, so the spec query
                        // is repeated with the refreshed or re-authorized client.
                        pddGoodsSpecGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }

        #endregion

        #region 商品规格id列表拉取
        /// <summary>
        /// Spec-id lookups follow the same pattern as the spec list above: five retries on
        /// rate-limit text, then the token check.
        /// </summary>
        public pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(
            pddGoodsSpecIdGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsSpecIdGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0
                        || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // A null reply from GetResponse leaves this method returning the last
                        // rate-limit or error reply instead.
                        pddGoodsSpecIdGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }
        #endregion

        #region 获取物流模版
        /// <summary>
        /// Logistics template lookups retry up to five times on rate-limit text before any token
        /// recovery.
        /// </summary>
        public pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(
            pddLogisticsTemplateGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddLogisticsTemplateGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0 || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // Template requests recovered through GetResponse return its reply
                        // directly, including its uniform 001 failure when the prompt fails.
                        pddLogisticsTemplateGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }

        #endregion

        #region 拼多多获取商品信息
        /// <summary>
        /// Product information retrieval follows the five-retry, one-second pattern and then the
        /// token check.
        /// </summary>
        public GoodsInformationGetResponse GoodsInformationGet(
            GoodsInformationGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            GoodsInformationGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0 || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // The reply from GetResponse replaces the local one whenever it is
                        // non-null.
                        GoodsInformationGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }

        #endregion

        #region 根据货品ID查询具备相同商品通用属性的平台类目ID列表
        /// <summary>
        /// Only one rate-limit retry, after a 10,000 ms pause. A reply with no error, or an empty
        /// message, is returned directly and nothing is logged.
        /// </summary>
        public pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(
            pddGoodsAuthorizationCatsRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsAuthorizationCatsResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0)
                {
                    // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                    System.Threading.Thread.Sleep(10000);
                    _response = _defaultClient.ExecuteWithRetryTime(request);
                    if (_response == null || _response.errorResponse == null || string.IsNullOrEmpty(_response.errorResponse.error_msg))
                    {
                        return _response;
                    }
                }
                // Reached either for an error that is not a rate limit or when the single retry
                // failed again, and the message checked is the latest one.
                Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                {
                    // Token errors on this category query go through GetResponse like every other
                    // endpoint method.
                    pddGoodsAuthorizationCatsResponse _accessTokenResponse = GetResponse(request, shopId);
                    if (_accessTokenResponse != null)
                    {
                        return _accessTokenResponse;
                    }
                }
            }
            return _response;
        }
        #endregion

        #region 创建关联信息接口
        /// <summary>
        /// Relation creation has the same single ten-second retry as the category query above.
        /// </summary>
        public GoodsRelationAddResponse GoodsRelationAdd(
            GoodsRelationAddRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            GoodsRelationAddResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0)
                {
                    // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                    System.Threading.Thread.Sleep(10000);
                    _response = _defaultClient.ExecuteWithRetryTime(request);
                    // A cleared reply is returned before logging, so only errors that remain are
                    // written to the log.
                    if (_response == null || _response.errorResponse == null || string.IsNullOrEmpty(_response.errorResponse.error_msg))
                    {
                        return _response;
                    }
                }
                Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                {
                    // A token error repeats the relation request through GetResponse.
                    GoodsRelationAddResponse _accessTokenResponse = GetResponse(request, shopId);
                    if (_accessTokenResponse != null)
                    {
                        return _accessTokenResponse;
                    }
                }
            }
            return _response;
        }
        #endregion

        #region 商家获取商城信息接口
        /// <summary>
        /// Mall information uses the five-retry pattern and checks both the message and the Body
        /// for rate-limit text.
        /// </summary>
        public mallInfoGetResponse mallInfoGet(
            mallInfoGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            mallInfoGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0
                        || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);

                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // Recovery through GetResponse returns its reply whenever that reply is
                        // non-null.
                        mallInfoGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }

        #endregion


        #region 修改商品提交接口

        /// <summary>
        ///  修改商品提交接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(
            GoodsEditGoodsCommitRequest request, int shopId)
        {
            // A rate-limited edit commit sends the same edit request again on each retry, up to
            // six executions before the token check.
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            GoodsEditGoodsCommitResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0
                        || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);

                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // A token error submits the commit once more through GetResponse, and
                        // again if the prompt succeeds.
                        GoodsEditGoodsCommitResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }
        #endregion

        #region 发布商品获取商品商城分类规则
        /// <summary>
        /// Mall template rules follow the same five-retry, one-second pattern as the other lookups.
        /// </summary>
        public pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(
            pddGoodsMallTemplateGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsMallTemplateGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0
                        || _response.Body.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0)
                    {
                        // GetResponse handles token recovery for the template request.
                        pddGoodsMallTemplateGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            return _response;
        }
        #endregion


        #region 商品批量详情
        /// <summary>
        /// Batch detail retries look for rate-limit text only in error_msg, not in Body.
        /// </summary>
        public pddGoodsDetailGetResponse pddGoodsDetailGet(
            pddGoodsDetailGetRequest request, int shopId)
        {
            DefaultPDDClientExtend _defaultClient = DefaultPDDClientExtendFactory.GetPDDClient(shopId);
            pddGoodsDetailGetResponse _response = _defaultClient.ExecuteWithRetryTime(request);

            if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
            {
                for (int i = 0; i < 5; i++)
                {
                    if (_response.errorResponse.error_msg.IndexOf("频繁") >= 0)
                    {
                        // 接口调用超出了限制，向消息队列发送速率，请联系开放平台运营处理。
                        System.Threading.Thread.Sleep(1000);
                        _response = _defaultClient.ExecuteWithRetryTime(request);
                    }
                    if (_response == null || _response.errorResponse == null)
                    {
                        break;
                    }
                }

                if (_response != null && _response.errorResponse != null && !string.IsNullOrEmpty(_response.errorResponse.error_msg))
                {
                    Log.WriteLog(request.GetApiName() + "111:" + _response.errorResponse.error_msg);

                    // Besides the usual three substrings, a message containing 签名 (signature) is
                    // also sent to GetResponse, so a signature failure gets the same refresh and
                    // prompt handling.
                    if (_response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0
                        || _response.errorResponse.error_msg.IndexOf("已过期") >= 0
                        || _response.errorResponse.error_msg.IndexOf("access_token") >= 0 || _response.errorResponse.error_msg.IndexOf("签名") >= 0)
                    {
                        pddGoodsDetailGetResponse _accessTokenResponse = GetResponse(request, shopId);
                        if (_accessTokenResponse != null)
                        {
                            return _accessTokenResponse;
                        }
                    }
                }
            }
            // Returns the last local reply when there is no error, when the error is not a token
            // problem, or when GetResponse returned null.
            return _response;
        }
        #endregion     

    }
}
