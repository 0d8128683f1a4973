/*
 * Drives the host's dialogs, presenters and services against the container the program itself
 * builds and against its local database, checking results by reading rows back through a separate
 * Session. The constructor does the program's start-up steps once per process, and every later
 * test reuses that static state. Most tests tag their rows with a fresh Guid fragment, and several
 * delete their rows in finally blocks, so the assertions do not depend on what earlier runs left
 * behind. Tests that reach the network first point ShopeeAppInfo.RequestUrl,
 * WebRequest.DefaultWebProxy or UpgradeService.Domain at local servers, and the proxy is put back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Autofac;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox;
using Renrafen.ToolBox.Business.IPresenter;
using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IService.ToolServer.Shopee;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Enums;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host's dialogs through their presenters and services, on the host's own container and
    /// local database (created from the shipped schema on first open).
    /// </summary>
    [Collection("ToolServer")]
    public class HostDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this static lock lets only one
        /// constructor at a time run the shared start-up.
        /// </summary>
        private static readonly object _lock = new object();

        public HostDialogTests()
        {
            lock (_lock)
            {
                // ObjectGetter.Container and ToolServer.ShopData are static, so once one test has
                // set them the other tests return here. Both are checked because the container is
                // assigned before ToolServer.Initial runs; if Initial throws, ShopData stays null
                // and the next test tries again.
                if (ObjectGetter.Container != null && ToolServer.ShopData != null)
                {
                    return;
                }
                // 与程序启动时相同：建容器、初始化工具服务器、按版本记录升级本地数据库
                ObjectGetter.Container = Program.BuildContainer();
                IContainer c = ObjectGetter.Container;
                // ToolServer keeps these resolved interfaces in static members, and tests later
                // reach shop data through ToolServer.ShopData.
                ToolServer.Initial(c.Resolve<IBaseData>(), c.Resolve<IProductData>(), c.Resolve<IShopData>(), c.Resolve<IConfigData>(),
                    c.Resolve<ISysData>(), c.Resolve<IAPITaobao>(), c.Resolve<IRenrafenData>(), c.Resolve<IAPIPDD>(), c.Resolve<IAPIShopee>());
                // Messages in the message tests are addressed to this name. The password test also
                // uses it when the database has no user yet.
                CurrentLoginUser.UserName = "dialog-test";
                string curVer, lastVer;
                // The two version codes come back as out values and go straight to UpdateDb, which
                // brings the local database up to the current code.
                ObjectGetter.GetService<IUpgradeToolBoxService>().GetToolBoxCode(out curVer, out lastVer);
                ObjectGetter.GetService<IUpdateDbService>().UpdateDb(curVer, lastVer);
            }
        }

        /// <summary>
        /// Each call opens a new Session with the configured database type and connection string,
        /// so a read-back is made apart from whatever session the presenter under test used.
        /// </summary>
        private static Session Db()
        {
            return new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn);
        }

        [Fact]
        public void ShopAddedEditedAndDeletedLandInSysShop()
        {
            // Nine hex characters of a new Guid make the app key, name and account unique to this
            // run, so the lookup by appkey finds only this test's row.
            string shopeeShopId = Guid.NewGuid().ToString("N").Substring(0, 9);
            ShopViewEntity shop = new ShopViewEntity();
            shop.SysId = 26;
            shop.ShopName = "店" + shopeeShopId;
            shop.Acount = "acc" + shopeeShopId;
            shop.AppKey = shopeeShopId;
            shop.UseApi = 100;
            shop.Access_token_shop = "access";
            shop.Refresh_token_shop = "refresh";
            shop.IsLast = true;

            IShopAuthCodePresenter presenter = ObjectGetter.GetPresenter<IShopAuthCodePresenter>();
            // ShopId is still unset here, so this OnSave adds a new row. The lookup below reads it
            // back with the name, system id and access token given.
            presenter.OnSave(shop);
            Sys_shop saved = Db().GetFristEntityByWhere<Sys_shop>("appkey={0}", shopeeShopId);
            Assert.Equal(shop.ShopName, saved.Name);
            Assert.Equal(26, saved.Sysid);
            Assert.Equal("access", saved.Access_token_shop);

            // Once ShopId carries the saved id, the second OnSave updates that row instead of
            // adding one, which is why Assert.Single holds and the name is the changed one.
            shop.ShopId = saved.Id;
            shop.ShopName = "改" + shopeeShopId;
            presenter.OnSave(shop);
            IList<Sys_shop> rows = Db().GetEntityListByWhere<Sys_shop>("appkey={0}", shopeeShopId);
            Assert.Single(rows);
            Assert.Equal("改" + shopeeShopId, rows[0].Name);

            // DelShop keeps the row and sets Isdelete to 1, so GetEntityByKey can still read it
            // back.
            ObjectGetter.GetPresenter<IShopSetPresenter>().DelShop(saved.Id);
            Assert.Equal(1, Db().GetEntityByKey<Sys_shop>(saved.Id).Isdelete);
        }

        [Fact]
        public void CurrentShopCarriesTheTokenStoredUnderTheRijndaelLayer()
        {
            // Authcode is stored encrypted with RijndaelCrypt. The assertion expects
            // GetCurrentShop to return this row with the plain "token-25".
            Sys_shop shop = Db().Insert(new Sys_shop { Name = "current", Sysid = 25, Isdelete = 0, Authcode = RijndaelCrypt.EncryptTo("token-25") });
            try
            {
                Assert.Equal("token-25", ToolServer.ShopData.GetCurrentShop().Authcode);
            }
            finally
            {
                // The row is removed in finally so that later calls to GetCurrentShop do not pick
                // it up.
                Db().DeleteByKey<Sys_shop>(shop.Id);
            }
        }

        [Fact]
        public void ShopeeTokenRefreshFromTheShopPageStoresTheNewTokensOfTheMerchantAndItsShops()
        {
            // 刷新授权码：主店铺(商户)与其两个子店铺的令牌经本机的开放平台替身换新，存入 sys_shop
            int merchantId = new Random().Next(1000, 1000000000);
            // Both shops share UseApi = merchantId and the same Appsecret, which holds the
            // merchant's refresh token; the assertions expect the refresh to replace that value
            // with one new value on both rows.
            Sys_shop[] shops = new Sys_shop[2];
            for (int i = 0; i < shops.Length; i++)
            {
                Sys_shop shop = new Sys_shop();
                shop.Sysid = 26;
                shop.Name = "虾皮" + merchantId + "-" + i;
                // With merchantId 4711, for example, the app keys are "471100" and "471101".
                shop.Appkey = merchantId + "0" + i;
                shop.UseApi = merchantId;
                shop.Isdelete = 0;
                shop.Appsecret = "merchant-refresh";
                shop.Refresh_token_shop = "shop-refresh-" + i;
                shop.W2_expires_in = DateTime.Now.AddDays(20);
                shops[i] = Db().Insert(shop);
            }
            // The default proxy is process-wide, so it is saved here and put back in the finally
            // below.
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            // With port 0 the local server gets a free port, which is then read from server.Port
            // for the request URL.
            using (ServiceStandIn.StandInServer server = new ServiceStandIn.StandInServer(0, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))))
            using (HostRuleTests.ProxyCatcher proxy = new HostRuleTests.ProxyCatcher("127.0.0.1"))
            {
                server.Start();
                ShopeeAppInfo.RequestUrl = "http://127.0.0.1:" + server.Port;
                // 刷新时启动的外网 IP 查询（APIRequest）经代理到本机，代理答一个 IP 后它就不再查，之后才还原代理
                WebRequest.DefaultWebProxy = new WebProxy(proxy.Url, true);
                try
                {
                    // The merchant's shop is loaded through ToolServer.ShopData, so the refresh
                    // works on the stored row with its refresh tokens.
                    DefaultShopeeClientExtendFactory.GetAccessToken(ToolServer.ShopData.GetShopById(shops[0].Id), 2, true);
                    // This polls up to 100 times at 100 ms, about ten seconds, because the IP
                    // lookup runs apart from the token call and may not have reached the proxy
                    // yet.
                    for (int i = 0; i < 100 && proxy.RequestLine == null; i++) System.Threading.Thread.Sleep(100);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = oldProxy;
                }
                // A request line caught by the proxy shows that the lookup went through the proxy
                // set above and not out to the network.
                Assert.NotNull(proxy.RequestLine);
            }
            Sys_shop first = Db().GetEntityByKey<Sys_shop>(shops[0].Id);
            Sys_shop second = Db().GetEntityByKey<Sys_shop>(shops[1].Id);
            Assert.NotEqual("merchant-refresh", first.Appsecret);
            Assert.False(string.IsNullOrEmpty(first.Awssecret));
            Assert.Equal(first.Appsecret, second.Appsecret);
            // The new merchant token's expiry must lie more than three hours ahead.
            Assert.True(first.R2_expires_in > DateTime.Now.AddHours(3));
            Assert.NotEqual("shop-refresh-0", first.Refresh_token_shop);
            Assert.NotEqual("shop-refresh-1", second.Refresh_token_shop);
            // Each shop gets its own access token, while the merchant token in Appsecret is
            // shared.
            Assert.NotEqual(first.Access_token_shop, second.Access_token_shop);

            // 令牌服务答错误（error_response 是对象）时，换取算作失败，调用方随后重新授权
            object[] args = { "{\"error_response\":{\"error_msg\":\"invalid refresh_token\"}}", new Sys_shop() };
            // GetAuthcode is private and static, so it is found by reflection and called with the
            // error reply and a blank shop. A false return counts as a failed exchange.
            Assert.False((bool)typeof(DefaultShopeeClientExtendFactory).GetMethod("GetAuthcode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, args));
        }

        [Fact]
        public void PasswordChangeChecksTheNewPasswordsAndStoresTheNewOne()
        {
            // This is the user with the latest login time, the one the presenter checks, as the
            // next test shows. A user is inserted only when the table is empty.
            Sys_user user = Db().GetFristEntityByWhere<Sys_user>("1=1 order by latestLoginTime desc");
            if (user == null)
            {
                user = new Sys_user();
                user.Username = CurrentLoginUser.UserName;
                user = Db().Insert(user);
            }
            user.Password = RijndaelCrypt.EncryptTo("old");
            Db().UpdateByKey(user);

            IPwdPresenter presenter = ObjectGetter.GetPresenter<IPwdPresenter>();
            string msg;
            // The new password and its repeat differ, so the save is refused with this message.
            Assert.False(presenter.OnSave("old", "new1", "new2", out msg));
            Assert.Equal("两次输入的新密码不一致", msg);
            // A wrong old password is refused, and the stored password stays "old".
            Assert.False(presenter.OnSave("wrong", "new", "new", out msg));
            Assert.Equal("old", RijndaelCrypt.DecryptTo(Db().GetEntityByKey<Sys_user>(user.Id).Password));

            Assert.True(presenter.OnSave("old", "new", "new", out msg));
            Assert.Equal("new", RijndaelCrypt.DecryptTo(Db().GetEntityByKey<Sys_user>(user.Id).Password));
        }

        [Fact]
        public void PasswordChangeChecksTheMostRecentlySignedInUser()
        {
            // Login times 50 and 51 years ahead put these users above any real login, so "later"
            // is the most recently signed-in user whatever else the table holds.
            Sys_user earlier = Db().Insert(new Sys_user { Username = "pwd-earlier", Password = RijndaelCrypt.EncryptTo("a"), Latestlogintime = DateTime.Now.AddYears(50) });
            Sys_user later = Db().Insert(new Sys_user { Username = "pwd-later", Password = RijndaelCrypt.EncryptTo("b"), Latestlogintime = DateTime.Now.AddYears(51) });
            try
            {
                string msg;
                Assert.True(ObjectGetter.GetPresenter<IPwdPresenter>().OnSave("b", "new", "new", out msg));
                Assert.Equal("new", RijndaelCrypt.DecryptTo(Db().GetEntityByKey<Sys_user>(later.Id).Password));
                // The other user's password is untouched, so only the most recent user's row is
                // changed.
                Assert.Equal("a", RijndaelCrypt.DecryptTo(Db().GetEntityByKey<Sys_user>(earlier.Id).Password));
            }
            finally
            {
                // Both users are deleted in finally, because their future login times would
                // otherwise make them the password target for every later run.
                Db().DeleteByKey<Sys_user>(earlier.Id);
                Db().DeleteByKey<Sys_user>(later.Id);
            }
        }

        [Fact]
        public void ReadMessageIsMarkedReadAndMovesToHistory()
        {
            // The Guid makes the title unique, so lookups by title find only this message.
            string title = "msg " + Guid.NewGuid().ToString("N");
            Sys_msg msg = new Sys_msg();
            msg.Title = title;
            msg.Content = "content";
            msg.Receiver = CurrentLoginUser.UserName;
            msg.CrtDate = DateTime.Now;
            msg.IsRead = 0;
            // The message is written through the DAO and then read back by title to get the Id it
            // was given.
            ObjectGetter.GetDao<IMsgDao>().InsertOrUpdateMsg(msg);
            msg = Db().GetFristEntityByWhere<Sys_msg>("title={0}", title);

            IMsgService service = ObjectGetter.GetService<IMsgService>();
            Assert.Contains(service.GetLatestMsg(), m => m.Msg.Title == title && !m.IsRead);

            // Reading the message must set IsRead, add one Sys_msgRead row, and move it from the
            // latest list to the history list.
            ObjectGetter.GetPresenter<IMsgPresenter>().OnReadMsg(msg);

            Assert.Equal(1, Db().GetEntityByKey<Sys_msg>(msg.Id).IsRead);
            Assert.Equal(1, Db().GetCount<Sys_msgRead>("msgid={0}", msg.Id));
            Assert.DoesNotContain(service.GetLatestMsg(), m => m.Msg.Title == title);
            Assert.Contains(service.GetHistotyMsg(), m => m.Msg.Title == title && m.IsRead);
        }

        [Fact]
        public void MessagePollingReturnsTheCurrentUsersMessages()
        {
            string title = "poll " + Guid.NewGuid().ToString("N");
            Sys_msg msg = new Sys_msg();
            msg.Title = title;
            msg.Content = "content";
            msg.Receiver = CurrentLoginUser.UserName;
            msg.CrtDate = DateTime.Now;
            ObjectGetter.GetDao<IMsgDao>().InsertOrUpdateMsg(msg);

            // Assert.All checks that polling returns only messages addressed to the current user.
            IList<Sys_msg> polled = ObjectGetter.GetDao<IMsgDao>().GetMsgPollingLatestMsg();
            Assert.Contains(polled, m => m.Title == title);
            Assert.All(polled, m => Assert.Equal(CurrentLoginUser.UserName, m.Receiver));
        }

        [Fact]
        public void ChargeCheckAsksToPayWhenNoShopHasOrderedAndTheUserIsNotListed()
        {
            // 白名单请求经代理到本机的服务替身：店铺的用户名不在名单中时要订购，测试把它加入名单后放行。
            // 功能码用自己的：放行过的功能码会被记住
            string name = "wl" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Sys_shop shop = new Sys_shop();
            shop.Sysid = 26;
            shop.Name = name;
            shop.Username = name;
            shop.Isdelete = 0;
            shop = Db().Insert(shop);
            // The default proxy is saved because the whitelist request is routed through the local
            // server while this runs.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            using (ServiceStandIn.StandInServer server = new ServiceStandIn.StandInServer(0, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))))
            {
                server.Start();
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port, true);
                try
                {
                    IChargePresenter presenter = ObjectGetter.GetPresenter<IChargePresenter>();
                    // The shop's user name is not yet listed, so the presenter asks for an order.
                    // After AddListedUser the same call lets the user through.
                    Assert.True(presenter.NeedOrderHighVer(name, "虾皮商品管理", false));
                    ServiceStandIn.Services.AddListedUser(name);
                    Assert.False(presenter.NeedOrderHighVer(name, "虾皮商品管理", false));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                    // The shop row is deleted along with the proxy reset, so it does not stay in
                    // the shop list.
                    Db().DeleteByKey(shop);
                }
            }
        }

        /// <summary>
        /// NewTool adds a tool row with a fresh "T" plus eight hex characters as its code and
        /// returns that code. No version is recorded, so the tool counts as not installed.
        /// </summary>
        private static string NewTool(ToolTypeEnum type)
        {
            string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Db().Insert(new Tool_productsInfo { Code = code, Name = "工具", Types = (int)type, Modifytime = DateTime.Now });
            return code;
        }

        [Fact]
        public void ToolTypeDecidesWhetherTheToolIsDownloaded()
        {
            // 客户端工具没装过（无版本记录）要下载；网页链接工具不下载
            IDownOrUpgradeToolPresenter presenter = ObjectGetter.GetPresenter<IDownOrUpgradeToolPresenter>();
            IList<Renrafen.ApiClient.Upgrade.FileBean> files;
            string startFile;
            Assert.True(presenter.NeedDownloadOrUpgrade(NewTool(ToolTypeEnum.ClientType), out files, out startFile));
            Assert.False(presenter.NeedDownloadOrUpgrade(NewTool(ToolTypeEnum.WebType), out files, out startFile));
        }

        [Fact]
        public void ToolFilesInsideTheToolFolderAreDownloadedAndOnesOutsideAreRefused()
        {
            // Recording version 1.00.00 marks the tool as installed, so the result depends on the
            // upgrade server's answer.
            string code = NewTool(ToolTypeEnum.ClientType);
            ObjectGetter.GetDao<IDownOrUpgradeToolDao>().InsertOrUpdateToolVersion(code, "1.00.00");
            // The tool folder sits under the program directory and is removed in finally together
            // with its contents.
            string folder = Path.Combine(AppConfig.CurrentDomainDirectory, "Tool", code);
            Directory.CreateDirectory(folder);
            try
            {
                // Every request gets the same answer: no update is needed, but two files are
                // listed, one in "sub" and one whose "../.." path leads out of the tool folder.
                using (LocalServer server = new LocalServer((req, body) => "{\"NeedUpdate\":false,\"Files\":["
                    + "{\"Path\":\"sub\",\"Name\":\"in.dll\"},{\"Path\":\"../..\",\"Name\":\"out.dll\"}]}"))
                {
                    Renrafen.ApiClient.Upgrade.UpgradeService.Domain = server.Url;
                    IList<Renrafen.ApiClient.Upgrade.FileBean> files;
                    string startFile;
                    // The presenter still reports work to do, and its file list keeps only in.dll,
                    // the file inside the tool folder.
                    Assert.True(ObjectGetter.GetPresenter<IDownOrUpgradeToolPresenter>().NeedDownloadOrUpgrade(code, out files, out startFile));
                    Assert.Equal(new[] { "in.dll" }, files.Select(f => f.Name));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// ClickMenu looks only in the dropdown of the first top-level menu item. First throws if
        /// no item has that text.
        /// </summary>
        private static void ClickMenu(Form form, string text)
        {
            ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems.OfType<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        [Fact]
        public void ExitFromTheMenuEndsTheProgramWithMinimiseSaved()
        {
            // Presetting the exit choice and turning off the reminder means the menu's exit does
            // not ask anything.
            ISetService setService = ObjectGetter.GetService<ISetService>();
            setService.SelectOpeWhenExit = 1;
            setService.NoRemindNextTimeWhenExit = true;
            Renrafen.ToolBox.View.MainView view = new Renrafen.ToolBox.View.MainView();
            view.Presenter = ObjectGetter.GetPresenter<IMainPresenter>();
            view.Show();
            ClickMenu(view, "退出");
            // After 退出 the form must be disposed, and the exit choice 1 must still be stored.
            Assert.True(view.IsDisposed);
            Assert.Equal(1, setService.SelectOpeWhenExit);
        }

        [Fact]
        public void UnreadableSkinLeavesTheDefaultSkin()
        {
            string skinDir = Path.Combine(AppConfig.CurrentDomainDirectory, "Skin");
            Directory.CreateDirectory(skinDir);
            // The file carries a .png name but holds text, so loading it as an image fails.
            File.WriteAllText(Path.Combine(skinDir, "Broken.png"), "not a picture");
            ISkinPresenter skin = ObjectGetter.GetPresenter<ISkinPresenter>();
            try
            {
                // The presenter accepts the broken skin, and GetCurSkinBackFile returns its path
                // unchanged.
                skin.OnChangeSkin("Broken");
                string file = skin.GetCurSkinBackFile();
                Assert.Equal(Path.Combine(skinDir, "Broken.png"), file);
                using (Renrafen.ToolBox.View.MainView view = new Renrafen.ToolBox.View.MainView())
                {
                    view.Presenter = ObjectGetter.GetPresenter<IMainPresenter>();
                    // The broken file is passed as the background. The assertion expects the menu
                    // strip to end up with no background image rather than the call throwing.
                    view.Initial("LINGGOU", "1.0", file, "", 0);
                    Assert.Null(view.MainMenuStrip.BackgroundImage);
                }
            }
            finally
            {
                // OnChangeSkin(null) runs before the file is deleted so that later views do not
                // open with the Broken skin.
                skin.OnChangeSkin(null);
                File.Delete(Path.Combine(skinDir, "Broken.png"));
            }
        }

        [Fact]
        public void TaobaoShopDialogOpensFromTheToolServer()
        {
            // 淘宝（平台 1）在可配置的平台中
            if (Db().GetEntityByKey<Sys_sysInfo>(1) == null)
            {
                // Platform 1 is inserted only when absent, so repeated runs do not add duplicate
                // rows.
                Db().ExecuteNonQuery("insert into sys_sysInfo(id, name, del) values({0}, {1}, {2})", 1, "淘宝", 0);
            }
            string seen = null;
            // A WinForms Timer ticks on the UI thread inside the modal dialog's message loop.
            // Every 300 ms it looks for a visible ShopTBView, records its title and closes it.
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                Form view = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "ShopTBView" && f.Visible);
                if (view != null)
                {
                    timer.Stop();
                    seen = view.Text;
                    view.Close();
                }
            };
            timer.Start();
            // The dialog is closed without saving, so AddNewTBShop returns false. The title
            // recorded by the timer shows the dialog did open.
            bool added = ToolServer.ShopData.AddNewTBShop();
            timer.Dispose();
            Assert.False(added);
            Assert.NotNull(seen);
        }

        [Fact]
        public void ShopsWithoutAnOrderDeadlineAreLeftOutOfTheDeadlineList()
        {
            // One row gets an order deadline and one leaves orderDeadLine null, both named with
            // the same tag.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Db().ExecuteNonQuery("insert into sys_shop(name, isdelete, orderDeadLine) values({0}, 0, {1})", "有期" + tag, new DateTime(2027, 3, 31));
            Db().ExecuteNonQuery("insert into sys_shop(name, isdelete) values({0}, 0)", "无期" + tag);

            // The result is keyed by shop name, so the row without a deadline must be missing from
            // it.
            Dictionary<string, DateTime> deadLines = ObjectGetter.GetService<IMainService>().GetShopDeadLines();
            Assert.Equal(new DateTime(2027, 3, 31), deadLines["有期" + tag]);
            Assert.False(deadLines.ContainsKey("无期" + tag));
        }

        [Fact]
        public void EmptyAccountInTheTaobaoDialogPutsItsCheckOnTheEntity()
        {
            ShopViewEntity shop = new ShopViewEntity();
            // An empty entity makes OnSave record its check on the entity itself. GetError returns
            // the message, and the control reference is passed by ref.
            ObjectGetter.GetPresenter<IShopTBPresenter>().OnSave(shop);
            object control = null;
            Assert.Equal("网店账号不能为空", shop.GetError(ref control));
        }
    }
}
