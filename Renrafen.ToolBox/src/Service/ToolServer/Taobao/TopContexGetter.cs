/*
 * Supplies a Taobao TOP context (app key, session key, user id, nick) for shops whose Sysid is 1
 * or 11, and caches one context per shop id. GetTopContext reuses a cached context first. Failing
 * that, it revalidates the shop's stored encrypted auth code against the server. Otherwise it
 * registers a single pending request in _currentGetContext. A Windows Forms timer, created once on
 * the UI thread, picks that request up on its next tick and shows the authorization dialog, whose
 * result is parsed, saved to the shop, cached and marked finished. Meanwhile the requesting caller
 * polls the pending request once per second, then reads the cache or raises the recorded error.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrafen.ToolBox.Business.Service.ToolServer.Taobao;
using System.Windows.Forms;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using CatchUtil.subView;
using ExcuteDelegate = CatchUtil.subView.ExcuteDelegate;

using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Service.Cache;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// 获取淘宝授权TOP上下文
    /// </summary>
    internal static class TopContexGetter
    {
        /// <summary>
        /// 是否已经初始化
        /// </summary>
        private static bool _isInitialed = false;

        /// <summary>
        /// 存放已经获取授权码对应的信息
        /// </summary>
        private static Dictionary<int, TopContext> _dicContext = null;

        /// <summary>
        /// 定时器
        /// </summary>
        private static Timer _timer = null;

        /// <summary>
        /// 正在获取的信息
        /// </summary>
        private static CurrentGetContext _currentGetContext=null;

        /// <summary>
        /// Data access used to persist shop changes made by revalidation and by new authorizations;
        /// resolved once in the static constructor.
        /// </summary>
        private static IShopSetDao _shopSetDao=null;

        /// <summary>
        /// 锁对象
        /// </summary>
        private static object _lockObj = new object();

        /// <summary>
        /// 构造函数，负责进行初始化工作
        /// </summary>
        static TopContexGetter()
        {
            // Only the cache and DAO are prepared here; the timer is created lazily by Initial, so
            // no UI object exists until an authorization is actually needed.
            _dicContext = new Dictionary<int, TopContext>();
            _isInitialed = false;
            _currentGetContext = null;
            _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
        }

        /// <summary>
        /// 初始化处理
        /// </summary>
        private static void Initial()
        {
            // Double-checked: the unlocked test skips the lock on later calls, and the test inside
            // the lock keeps two concurrent callers from each creating a timer.
            if (_isInitialed)
            {
                return;
            }

            lock (_lockObj)
            {
                if (_isInitialed)
                {
                    return;
                }

                // A Windows Forms timer raises Tick on the thread that created it, which is why
                // InitialSafe routes this method to the UI thread; ticking every 1000 ms,
                // timer_Tick is what actually opens the authorization dialog.
                _timer = new Timer();
                _timer.Interval = 1000;
                _timer.Tick += new EventHandler(timer_Tick);
                _timer.Enabled = true;
                _isInitialed = true;
            }
        }

        /// <summary>
        /// Parameterless delegate used to marshal Initial through Control.Invoke.
        /// </summary>
        private delegate void InitialDelegate();

        /// <summary>
        /// 初始化方法的封装，让其能够在主线程中执行
        /// </summary>
        private static void InitialSafe()
        {
            if (_isInitialed)
            {
                return;
            }

            // InvokeLabel serves as the UI-thread anchor: from another thread, Invoke runs Initial
            // synchronously on that control's thread so the timer is bound to the UI message loop.
            if (Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                InitialDelegate d = new InitialDelegate(Initial);
                Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.Invoke(d);
            }
            else
            {
                Initial();
            }
        }

        /// <summary>
        /// 判断是否需要重新获取授权码
        /// </summary>
        /// <param name="shop">当前要检查的店铺</param>
        /// <returns>需要重新获取返回 true; 无需重新获取返回 false</returns>
        private static bool NeedReGetAuthCode(Sys_shop shop, bool needR2Right, bool needW2Right)
        {
            if (shop == null)
            {
                return false;
            }

            string authCode = shop.Authcode;
            // A shop with no stored code always needs a new authorization.
            if (string.IsNullOrEmpty(authCode))
            {
                return true;
            }

            // Each right is checked only if requested, and it counts as expired once now reaches
            // its stored expiry; e.g. with needW2Right true and W2_expires_in at 10:00, a call at
            // 10:00 or later forces a new code even if R2 is still valid.
            DateTime dtNow = DateTime.Now;
            if (needW2Right)
            {
                if (dtNow >= shop.W2_expires_in)
                {
                    return true;
                }
            }

            if (needR2Right)
            {
                if (dtNow >= shop.R2_expires_in)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 当需要发起淘宝API接口调用时，调用本方法先获取其上下文
        /// <para>包括AppKey, SessionKey, ISV_AppSecret, Timestamp, 签名SignTopRequest </para>
        /// <para>除开签名需要再计算外, 其它各项参数都可以直接赋值设置请求时总控各项参数</para>
        /// <para>当未授权时，调用本方法将弹出淘宝授权码处理窗口，让用户处理</para>
        /// </summary>
        /// <param name="shop">店铺</param>
        /// <returns>淘宝上下文,当该值中对应内容为空时可知用户未输入淘宝授权码或者授权未成功</returns>
        internal static TopContext GetTopContext(Sys_shop shop, bool needR2Right, bool needW2Right)
        {
            // 目前淘宝的SDK仅用于与淘宝系的网店对接
            if (shop.Sysid != 1 && shop.Sysid != 11)
            {
                // Only Sysid 1 and 11 pass; IsValid then chooses its API request by Sysid, seller
                // info for 1 and distribution login info for the other.
                throw new Exception("必须是淘宝/天猫网店，才能使用本接口");
            }

            int shopId = shop.Id;
            bool reGet = NeedReGetAuthCode(shop, needR2Right, needW2Right);

            // Fast path: a cached context is reused without any server call, provided the stored
            // code has not expired for the requested rights.
            if (!reGet && _dicContext != null && _dicContext.ContainsKey(shopId))
            {
                return _dicContext[shopId];
            }

            string shopAuthCode = shop.Authcode;
            // With a stored, unexpired code, the code is decrypted and checked against the server
            // before a context is built from it; if the check fails, control falls through to
            // interactive authorization.
            if (!reGet && !string.IsNullOrEmpty(shopAuthCode))
            {
                // The lock serializes validation and the cache write with GetContext and
                // WaitAuthCodeGetFinish, which use the same lock object.
                lock (_lockObj)
                {
                    long userId = 0;
                    string authcode = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shopAuthCode);
                    bool isTmall = false;
                    int level = 0;
                    if (IsValid(shop.Sysid, authcode, shop.Username, out userId, out isTmall, out level))
                    {
                        bool needUpdate = false;
                        // User id is only filled in when unknown, and Istmall only switched from 0
                        // to 1; Credit is overwritten, but a credit change alone does not cause a
                        // save.
                        if (shop.UserId <= 0 && userId > 0)
                        {
                            shop.UserId = userId;
                            needUpdate = true;
                        }

                        if (isTmall && shop.Istmall == 0)
                        {
                            shop.Istmall = (isTmall ? 1 : 0);
                            needUpdate = true;
                        }

                        shop.Credit = level;

                        if (needUpdate)
                        {
                            shop.Modifydate = DateTime.Now;
                            _shopSetDao.InsertOrUpdateShop(shop, false);
                        }

                        // 创建TopContext对象返回
                        TopContext context = CreateTopContext(TaobaoAppInfo.TbAppKey,
                                                              authcode, string.Empty, userId, shop.Username);

                        // The cached context carries the decrypted code as its session key and an
                        // empty signature.
                        if (_dicContext == null)
                        {
                            _dicContext = new Dictionary<int, TopContext>();
                        }
                        _dicContext[shopId] = context;

                        return context;
                    }
                }
            }

            // Reaching here means the cache could not be used and revalidation failed or was
            // skipped, so the timer that drives the dialog is started if not already running.
            InitialSafe();

            return GetContext(shop);
        }

        /// <summary>
        /// 等待授权码获取完毕
        /// </summary>
        private static object WaitAuthCodeGetFinish(params object[] parms)
        {
            // Adapter with the ExcuteDelegate signature passed to ExcuteUseProgessBar.Excute: the
            // first argument is converted to a shop id; with no argument it falls back to the
            // pending request's shop, or 0, which makes the int overload return at once. Always
            // returns null.
            if (parms!=null && parms.Length>0)
            {
                WaitAuthCodeGetFinish(Renrafen.CommonUtil.DataConvert.ToInt(parms[0]));
            }
            else
            {
                if (_currentGetContext!=null && _currentGetContext.Shop!=null && _currentGetContext.Shop.Id>0)
                {
                    WaitAuthCodeGetFinish(_currentGetContext.Shop.Id);
                }
                else
                {
                    WaitAuthCodeGetFinish(0);
                }
            }

            return null;
        }

        /// <summary>
        /// 等待授权码获取完毕
        /// </summary>
        private static void WaitAuthCodeGetFinish(int shopId)
        {
            if (shopId<=0)
            {
                return;
            }

            // Polls once per second while the pending request runs. InExc is cleared by
            // SetGetAuthCodeRs or by timer_Tick on failure; the early exit also fires when
            // AfterGetAuthCode has already cached this shop, which happens just before the result
            // is set.
            while (_currentGetContext!=null && _currentGetContext.InExc)
            {
                if (_currentGetContext.Shop != null && _currentGetContext.Shop.Id == shopId && _dicContext.ContainsKey(shopId))
                {
                    _currentGetContext = null;
                    return;
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            // After the loop the pending request is reset to null on every path, so a later
            // GetContext can register a new one; when it belonged to this shop and recorded an
            // error, that error is thrown after the reset.
            lock (_lockObj)
            {
                if (_currentGetContext!=null && shopId==_currentGetContext.Shop.Id)
                {
                    if (_currentGetContext != null && !string.IsNullOrEmpty(_currentGetContext.Error))
                    {
                        string error = _currentGetContext.Error;
                        _currentGetContext = null;
                        throw new Exception("淘宝接口授权失败，" + error);
                    }
                    _currentGetContext = null;
                }
                else
                {
                    _currentGetContext = null;
                }
            }
        }

        /// <summary>
        /// 获取店铺授权码
        /// </summary>
        /// <param name="shop"></param>
        private static TopContext GetContext(Sys_shop shop)
        {
            // A null shop yields an empty context, the same shape returned when no code was
            // obtained.
            if (shop==null)
            {
                return CreateTopContext(null, null, null, 0, null);
            }

            // currentShopId stays 0 when this call registers the request itself; otherwise it
            // records the shop another caller is already authorizing.
            int currentShopId = 0;

            if (_currentGetContext == null)
            {
                lock (_lockObj)
                {
                    if (_currentGetContext == null)
                    {
                        // Any cached context for the shop is dropped, so the wait and the final
                        // lookup only succeed with the new result.
                        _currentGetContext = new CurrentGetContext() { Shop=shop, HasSart=false, Error=string.Empty, InExc=true};
                        if (_dicContext!=null && _dicContext.ContainsKey(shop.Id))
                        {
                            _dicContext.Remove(shop.Id);
                        }
                    }
                    else
                    {
                        currentShopId = _currentGetContext.Shop.Id;
                    }
                }
            }
            else if (_currentGetContext.Shop != null)
            {
                currentShopId = _currentGetContext.Shop.Id;
            }

            // On the UI thread the wait goes through ExcuteUseProgessBar.Excute with the shop id
            // as argument; a Sleep loop run directly on the UI thread would also block the Forms
            // timer whose Tick opens the dialog. Off the UI thread it simply blocks here.
            if (!Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                ExcuteUseProgessBar.Excute("淘宝接口授权", new ExcuteDelegate(WaitAuthCodeGetFinish), shop.Id);
            }
            else
            {
                WaitAuthCodeGetFinish(shop.Id);
            }

            // If another shop's request was pending, this call only waited it out and now retries,
            // this time registering its own. Example: shop 5 asks while shop 3 is being
            // authorized, so currentShopId is 3; the wait ends and GetContext runs again for 5.
            if (currentShopId>0 && shop.Id!=currentShopId)
            {
                return GetContext(shop);
            }
            else
            {
                // Success is detected only through the cache that AfterGetAuthCode fills; recorded
                // errors were already thrown by the wait, so a missing entry means the dialog
                // closed with OK but yielded no code, and an empty context is returned.
                if (_dicContext.ContainsKey(shop.Id))
                {
                    return _dicContext[shop.Id];
                }
                else
                {
                    return CreateTopContext(null, null, null, 0, null);
                }
            }
        }

        /// <summary>
        /// 定时检查并启动授权码获取
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            // HasSart is set before the dialog opens; ShowDialog runs a nested message loop, so
            // ticks keep arriving meanwhile and this flag stops them from opening a second dialog
            // for the same request.
            if (_currentGetContext != null && _currentGetContext.Shop!=null &&!_currentGetContext.HasSart)
            {
                _currentGetContext.HasSart = true;
                Sys_shop shop = _currentGetContext.Shop;

                try
                {
                    GetContextUseForm(shop);
                }
                catch (Exception ex)
                {
                    // Only failures escaping GetContextUseForm land here; recording the message
                    // and clearing InExc lets the waiting caller stop polling and throw it.
                    Renrafen.CommonUtil.Log.WriteLog("启动淘宝接口授权失败", ex);
                    _currentGetContext.InExc = false;
                    _currentGetContext.Error = ex.Message;
                    return;
                }
            }
        }

        /// <summary>
        /// 使用窗体获取授权码
        /// </summary>
        /// <param name="shop"></param>
        private static void GetContextUseForm(Sys_shop shop)
        {
            try
            {
                // The browser is preloaded with the TOP container page for the app key and handed
                // to the dialog, whose AuthCode, UserId, IsTMall and Level are read after it
                // closes with OK.
                Renrafen.ToolBox.Engine.MyWebBrowser curWebBrowser = new Renrafen.ToolBox.Engine.MyWebBrowser();
                curWebBrowser.DownloadJava = true;
                curWebBrowser.DownloadImages = true;
                curWebBrowser.DownloadFrames = true;
                curWebBrowser.DownloadScripts = true;
                string LoginUrl = "http://container.api.taobao.com/container?appkey=" + TaobaoAppInfo.TbAppKey; // Url

                curWebBrowser.Navigate2(LoginUrl);
                CheckTaobaoAuthCodeForm iform = new CheckTaobaoAuthCodeForm(curWebBrowser, shop, string.Empty);

                DialogResult result = iform.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string authCode = string.Empty;
                    string refresh_token = string.Empty;
                    string visitor_nick = string.Empty;
                    string w2_expires_in = string.Empty;
                    string r2_expires_in = string.Empty;
                    long visitor_id = 0;

                    // The dialog's AuthCode text may be a bare code or a callback string carrying
                    // top_session and top_parameters; GetParameters splits it.
                    GetParameters(iform.AuthCode, out authCode, out refresh_token, out visitor_nick, out w2_expires_in, out r2_expires_in, out visitor_id);

                    // The user id from the decoded parameters wins; the dialog's own value is used
                    // only when none was parsed.
                    if (visitor_id <= 0 && iform.UserId > 0)
                    {
                        visitor_id = iform.UserId;
                    }

                    bool isTamll = iform.IsTMall;
                    int level = iform.Level;
                    // 获取到授权码后处理
                    AfterGetAuthCode(authCode, refresh_token, visitor_nick, w2_expires_in, r2_expires_in, visitor_id, isTamll, level, shop);

                    // 存放获取信息处理结果
                    SetGetAuthCodeRs(shop.Id, string.Empty);
                }
                else
                {
                    SetGetAuthCodeRs(shop.Id, "用户未输入淘宝授权码");
                }

                // The browser is queued for later disposal instead of being disposed here, on both
                // the OK and the cancel path.
                Renrafen.ToolBox.Engine.WebBrowserDisposer.AddWebBrowserNeedDispose(curWebBrowser);
            }
            catch (Exception ex)
            {
                // Any failure while processing the result is recorded for the waiting caller
                // together with its message.
                Renrafen.CommonUtil.Log.WriteLog(ex);
                SetGetAuthCodeRs(shop.Id, "处理淘宝授权码获取结果失败，" + ex.Message);
            }
        }

        /// <summary>
        /// 存放获取信息处理结果
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="error"></param>
        private static void SetGetAuthCodeRs(int shopId,string error)
        {
            // A result is recorded only for the request still pending for that shop; if the
            // pending request was cleared or replaced, the result is dropped.
            if (_currentGetContext!=null && _currentGetContext.Shop!=null &&shopId==_currentGetContext.Shop.Id)
            {
                _currentGetContext.Error = error;
                _currentGetContext.InExc = false;
            }
        }

        /// <summary>
        /// 创建一个TopContext返回值
        /// </summary>
        /// <param name="appKey"></param>
        /// <param name="sessionKey"></param>
        /// <param name="signature"></param>
        /// <param name="userId"></param>
        /// <param name="userNick"></param>
        private static TopContext CreateTopContext(string appKey, string sessionKey, string signature, long userId, string userNick)
        {
            // Empty contexts are built with null strings and user id 0; callers recognise a failed
            // authorization from those empty values.
            return new TopContext()
            {
                AppKey = appKey,
                SessionKey = sessionKey,
                Signature = signature,
                UserId = userId,
                UserNick = userNick
            };
        }

        /// <summary>
        /// 验证是否有效的淘宝授权码
        /// <para>验证方式：</para>
        /// <para>1.在AuthCode后面添加sszg服务器授权密码</para>
        /// <para>2.用Base16(十六进制)对添加后的字符串进行编码</para>
        /// <para>3.发送至服务器验证，获取当前登录淘宝用户信息</para>
        /// <para>4.比较用户昵称是否一致，如果一致表示授权有效</para>
        /// </summary>
        /// <param name="authCode"></param>
        /// <param name="userId"></param>
        internal static bool IsValid(int sysId, string authCode, string vistorNick, out long userId, out bool isTamll, out int level)
        {
            // Outputs are reset first, so every false return leaves user id 0, Tmall false and
            // level 0.
            userId = 0;
            isTamll = false;
            level = 0;
            // The suffix is computed once and reused for both the client and the session key,
            // because GetSszgpassword returns a different value as time passes.
            string password = GetSszgpassword();
            string sessionkey = authCode + password;
            // The code plus suffix is sent as hexadecimal text of its UTF-8 bytes, so the session
            // key is never the bare auth code.
            sessionkey = Renrafen.CommonUtil.Base16.Byte2HEX(Encoding.UTF8.GetBytes(sessionkey));
            // Sysid 1 validates with the seller-info request; any other Sysid uses the
            // distribution login-user request.
            if (sysId == 1)
            {
                DefaultTopClientExtend client = new DefaultTopClientExtend("https://api.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey,
                                                                    TaobaoAppInfo.TbAppSecret, password, sessionkey);

                // 获取用户信息
                UserSellerGetRequest request = new UserSellerGetRequest();
                // Only the fields read below are requested.
                request.Fields = "user_id,nick,type,seller_credit.level";

                try
                {
                    var response = client.Execute(request, sessionkey);
                    if (response.IsError) return false;
                    if (response.User == null)
                    {
                        return false;
                    }

                    // Nicks are compared case-insensitively after conversion to string; on a match
                    // the user id is taken, Type "B" sets the Tmall flag and the seller credit
                    // level becomes level.
                    if (Renrafen.CommonUtil.DataConvert.ToString(response.User.Nick).ToLower() == Renrafen.CommonUtil.DataConvert.ToString(vistorNick).ToLower())
                    {
                        userId = response.User.UserId;
                        if (response.User.Type == "B")
                        {
                            isTamll = true;
                        }

                        if (response.User.SellerCredit!=null)
                        {
                            level =(int) response.User.SellerCredit.Level;
                        }

                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // Any exception from the call counts as an invalid code instead of
                    // propagating.
                    Renrafen.CommonUtil.Log.WriteLog(ex);
                    return false;
                }
            }
            else
            {
                DefaultTopClientExtend client = new DefaultTopClientExtend("https://api.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey,
                                                                    TaobaoAppInfo.TbAppSecret, password, sessionkey);

                // 获取用户信息
                FenxiaoLoginUserGetRequest request = new FenxiaoLoginUserGetRequest();

                FenxiaoLoginUserGetResponse response = null;
                try
                {
                    response = client.Execute(request, sessionkey);
                    if (response == null)
                    {
                        return false;
                    }
                    if (response.IsError)
                    {
                        return false;
                    }
                    if (response.LoginUser == null)
                    {
                        return false;
                    }
                    // Only login users of type "2" or "3" are accepted.
                    if (response.LoginUser.UserType != "2" && response.LoginUser.UserType != "3")
                    {
                        return false;
                    }

                    // The stored name may equal the login nick or start with it followed by a
                    // colon; e.g. login nick "abc" accepts "abc" and "abc:sub" but not "abcd".
                    if (response.LoginUser.Nick != vistorNick
                        && vistorNick.IndexOf(response.LoginUser.Nick + ":") != 0)
                    {
                        return false;
                    }

                    // This branch never sets isTamll or level, so they stay false and 0.
                    userId = response.LoginUser.UserId;
                    return true;
                }
                catch (Exception ex)
                {
                    Renrafen.CommonUtil.Log.WriteLog(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取授权码后缀
        /// </summary>
        private static string GetSszgpassword()
        {
            // The suffix is the fixed prefix plus the minutes elapsed since local midnight as a
            // double; e.g. at 01:30:30 it is the prefix followed by 90.5 formatted in the current
            // culture, so it changes from moment to moment.
            string prevPassword = "YOUR_SERVER_PASSWORD_PREFIX";
            string tStr = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime dt = DateTime.Parse(tStr);
            TimeSpan ts = DateTime.Now.Subtract(dt);
            return prevPassword + ts.TotalMinutes;
        }

        /// <summary>
        /// 根据界面操作返回授权码，刷新码等
        /// </summary>
        /// <param name="inputAuthCodeStr"></param>
        /// <param name="authCode"></param>
        /// <param name="refresh_token"></param>
        /// <param name="visitor_nick"></param>
        /// <param name="w2_expires_in"></param>
        /// <param name="r2_expires_in"></param>
        /// <param name="visitor_id"></param>
        internal static void GetParameters(string inputAuthCodeStr, out string authCode, out string refresh_token,
                                      out string visitor_nick, out string w2_expires_in, out string r2_expires_in, out long visitor_id)
        {
            authCode = string.Empty;
            refresh_token = string.Empty;
            visitor_nick = string.Empty;
            w2_expires_in = string.Empty;
            r2_expires_in = string.Empty;
            visitor_id = 0;

            // Every output starts empty or 0, so an empty input returns with all of them unset.
            if (string.IsNullOrEmpty(inputAuthCodeStr))
            {
                return;
            }

            inputAuthCodeStr = inputAuthCodeStr.Trim();

            // 敲值后产生的SessionID
            if (inputAuthCodeStr.IndexOf("top_session=") >= 0)
            {
                // 12 is the length of "top_session="; the value runs to the next & or the end of
                // the input. Example: "top_session=XYZ&top_parameters=P" gives XYZ.
                int index = inputAuthCodeStr.IndexOf("top_session=");
                authCode = inputAuthCodeStr.Substring(index + 12);
                int index1 = authCode.IndexOf("&");
                if (index1 >= 0)
                {
                    authCode = authCode.Substring(0, index1);
                }
            }

            if (inputAuthCodeStr.IndexOf("top_parameters=") >= 0)
            {
                string tmpStr = string.Empty;
                // 15 is the length of "top_parameters="; the value up to the next & is decoded by
                // the SDK into a dictionary, and the five keys below are read by direct index.
                int index = inputAuthCodeStr.IndexOf("top_parameters=");
                tmpStr = inputAuthCodeStr.Substring(index + 15);
                int index1 = tmpStr.IndexOf("&");
                if (index1 >= 0)
                {
                    tmpStr = tmpStr.Substring(0, index1);
                }

                IDictionary<string, string> parameters = Top.Api.Util.TopUtils.DecodeTopParams(tmpStr);
                refresh_token = parameters["refresh_token"].ToString();
                visitor_nick = parameters["visitor_nick"].ToString();
                w2_expires_in = parameters["w2_expires_in"].ToString();
                r2_expires_in = parameters["r2_expires_in"].ToString();
                visitor_id = Renrafen.CommonUtil.DataConvert.ToLong(parameters["visitor_id"].ToString());
            }

            // Without a top_session value, the whole trimmed input is taken as the auth code, so
            // pasting a bare code works.
            if (string.IsNullOrEmpty(authCode))
            {
                authCode = inputAuthCodeStr;
            }
        }

        /// <summary>
        /// 获取AuthCode后的处理方法
        /// </summary>
        /// <param name="authCode"></param>
        /// <param name="refresh_token"></param>
        /// <param name="visitor_nick"></param>
        /// <param name="w2_expires_in"></param>
        /// <param name="r2_expires_in"></param>
        /// <param name="userId"></param>
        /// <param name="shop"></param>
        private static void AfterGetAuthCode(string authCode, string refresh_token,
        string visitor_nick, string w2_expires_in, string r2_expires_in, long userId,bool isTamll,int level, Sys_shop shop)
        {
            // Nothing is saved when no code was obtained; GetContextUseForm still records success,
            // so the waiting request ends with an empty context.
            if (shop == null || string.IsNullOrEmpty(authCode))
            {
                return;
            }

            int shopId = shop.Id;
            // The code is stored encrypted on the shop, while the cached context below keeps it in
            // plain form.
            shop.Authcode = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(authCode);
            // Expiry values are seconds from now and can only move an expiry later; e.g.
            // w2_expires_in "1800" at 10:00 gives 10:30, which is kept only if the stored W2
            // expiry is earlier.
            DateTime dt = DateTime.Now.AddSeconds(Renrafen.CommonUtil.DataConvert.ToDouble(w2_expires_in));

            if (dt > shop.W2_expires_in)
            {
                shop.W2_expires_in = dt;
            }

            DateTime dt1 = DateTime.Now.AddSeconds(Renrafen.CommonUtil.DataConvert.ToDouble(r2_expires_in));

            if (dt1 > shop.R2_expires_in)
            {
                shop.R2_expires_in = dt1;
            }

            if (userId > 0)
            {
                shop.UserId = userId;
            }

            // Unlike revalidation in GetTopContext, credit and the Tmall flag are both overwritten
            // here and the shop is always saved.
            shop.Credit = level;
            shop.Istmall = isTamll ? 1 : 0;
            shop.Modifydate = DateTime.Now;
            _shopSetDao.InsertOrUpdateShop(shop, false);

            // 创建TopContext对象返回
            TopContext context = CreateTopContext(TaobaoAppInfo.TbAppKey, authCode, string.Empty, userId, visitor_nick);
            // Caching before SetGetAuthCodeRs runs lets WaitAuthCodeGetFinish return as soon as
            // this entry appears.
            _dicContext[shopId] = context;

            // 下载基础数据
            Renrafen.ToolBox.Service.ToolServer.Taobao.TaobaoBaseDataService.Singleton().DownloadBaseData(shop);
        }

        /// <summary>
        /// State of the single authorization in progress: Shop is the shop whose code is sought,
        /// InExc stays true until a result is recorded, HasSart marks that the timer has opened the
        /// dialog, and Error holds the failure text, empty on success.
        /// </summary>
        private class CurrentGetContext
        {
            public Sys_shop Shop { get; set; }
            public bool InExc { get; set; }
            public bool HasSart { get; set; }
            public string Error { get; set; }
        }
    }
}
