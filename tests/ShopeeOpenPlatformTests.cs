/*
 * Runs the goods tool's Shopee calls through the host's container with the tool's registrations
 * added, against a StandInServer that serves the Shopee*.json files copied from the test output's
 * Data folder. The constructor swaps the global ObjectGetter.Container and ToolServer's ShopData,
 * ConfigData and Shopee for objects from the new container. It then builds the host database and a
 * new tool database in a temporary folder, starts the server and writes a settings file pointing
 * Login, UserService and Shopee at it. Dispose stops the tool's thread, disposes the server,
 * deletes the settings and restores the saved globals. Each test inserts a shop through Shop,
 * whose token the server either knows or not, then calls the order-list presenter and checks what
 * it stored or returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Autofac;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox;
using Renrafen.ToolBox.Business.IService.ToolServer.Shopee;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Register;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The goods tool's Shopee jobs as the program joins them: the tool's presenters, the host's
    /// ToolServer.Shopee with the shop's authorisation from the host database, 013's client, and
    /// the local stand-in of the open platform (stubs/ServiceStandIn) with its shipped data set.
    /// </summary>
    [Collection("ToolServer")]
    public class ShopeeOpenPlatformTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so these four fields capture the
        /// globals as they were before this test; Dispose puts them back.
        /// </summary>
        private readonly IContainer _oldContainer = ObjectGetter.Container;
        private readonly IShopData _oldShopData = ToolServer.ShopData;
        private readonly IConfigData _oldConfigData = ToolServer.ConfigData;
        private readonly IAPIShopee _oldShopee = ToolServer.Shopee;
        /// <summary>
        /// A new folder for each test instance, so the tool database, the server data and the
        /// pictures never carry over between tests.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "shopee-" + Guid.NewGuid().ToString("N"));
        private readonly string _settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
        private readonly ServiceStandIn.StandInServer _server;
        private readonly IContainer _container;
        private readonly IOrderListPresenter _presenter;

        public ShopeeOpenPlatformTests()
        {
            // 宿主的容器加上工具的注册（与宿主载入工具时相同），工具用自己的新库
            _container = Program.BuildContainer();
            // ContainerBuilder.Update adds the tool's DAO, service and presenter registrations
            // into the container that is already built. It is marked obsolete in Autofac, hence
            // the suppressed warning 618.
            ContainerBuilder builder = new ContainerBuilder();
            new DaoRegister().AddRegister(builder);
            new ServiceRegister().AddRegister(builder);
            new PresenterRegister().AddRegister(builder);
#pragma warning disable 618
            builder.Update(_container);
#pragma warning restore 618
            ObjectGetter.Container = _container;
            ToolServer.ShopData = _container.Resolve<IShopData>();
            ToolServer.ConfigData = _container.Resolve<IConfigData>();
            ToolServer.Shopee = _container.Resolve<IAPIShopee>();
            // the client factory keeps the first shop DAO it resolves (another test's may be a fake)
            typeof(DefaultShopeeClientExtendFactory).GetField("_shopSetDao", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            CurrentLoginUser.UserName = "shopee-test";
            string curVer, lastVer;
            // Creates or upgrades the host database with the versions GetToolBoxCode reports, so
            // that Shop can insert into it.
            ObjectGetter.GetService<IUpgradeToolBoxService>().GetToolBoxCode(out curVer, out lastVer);
            ObjectGetter.GetService<IUpdateDbService>().UpdateDb(curVer, lastVer);
            Directory.CreateDirectory(_dir);
            // The tool code and the connection string must be set before CreateToolDb, so that the
            // tool database is created at tool.sdf inside this test's folder.
            CommonData.ToolCode = "XPSPGGMK";
            CommonData.ConnString = "Data Source=" + Path.Combine(_dir, "tool.sdf");
            _container.Resolve<IToolService>().CreateToolDb();

            // 替身的数据目录：随程序发布的 Shopee 数据集
            string data = Path.Combine(_dir, "standin");
            Directory.CreateDirectory(data);
            // Copies the Shopee data files, so a test can edit its own copies, as the category
            // test does, without touching the originals.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), "Shopee*.json"))
            {
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            }
            _server = new ServiceStandIn.StandInServer(0, data);
            _server.Start();
            string url = "http://127.0.0.1:" + _server.Port;
            // The client's request URL is set directly; the upload test builds its expected URL
            // from it.
            ShopeeAppInfo.RequestUrl = url;
            File.WriteAllText(_settings, "<config><AppConfig><Domain><Login>" + url + "</Login><UserService>" + url + "</UserService><Shopee>" + url
                + "</Shopee></Domain></AppConfig></config>");
            // Resolved only after the settings file exists and the globals have been swapped.
            _presenter = _container.Resolve<IOrderListPresenter>();
        }

        public void Dispose()
        {
            // Stops the tool's background thread, which the upload test starts, before the server
            // it talks to is disposed.
            _container.Resolve<ICommonPresenter>().StopThread();
            _server.Dispose();
            File.Delete(_settings);
            ObjectGetter.Container = _oldContainer;
            ToolServer.ShopData = _oldShopData;
            ToolServer.ConfigData = _oldConfigData;
            ToolServer.Shopee = _oldShopee;
        }

        /// <summary>
        /// 台湾的本地店铺（替身数据集中的 880001，或给定的店铺），令牌按 accessToken 存：与替身发出的相同或不同
        /// </summary>
        private Sys_shop Shop(string accessToken, string appkey = "880001", string region = "TW", bool cb = false)
        {
            // Only the token "handed-out" is written to ShopeeTokens.json under "shop_" plus the
            // appkey. Any other token stays unknown to the server, as the invalid-token test
            // needs.
            if (accessToken == "handed-out")
            {
                File.WriteAllText(Path.Combine(_dir, "standin", "ShopeeTokens.json"), "{\"shop_" + appkey + "\":{\"access_token\":\"handed-out\",\"refresh_token\":\"r\"}}");
            }
            Sys_shop shop = new Sys_shop();
            shop.Sysid = 26;
            shop.Name = "台湾本地店";
            shop.Appkey = appkey;
            shop.UseApi = 100;
            shop.Region = region;
            shop.Is_cb = cb;
            shop.Access_token_shop = accessToken;
            shop.Refresh_token_shop = "r";
            // Both expiry times lie ahead of now.
            shop.R2_expires_in = DateTime.Now.AddHours(3);
            shop.W2_expires_in = DateTime.Now.AddDays(20);
            // Inserted into the host database; the returned shop carries its new Id.
            return new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn).Insert(shop);
        }

        [Fact]
        public void CategoryRefreshStoresTheShopSitesCategoriesInPlaceOfTheOldOnes()
        {
            Sys_shop shop = Shop("handed-out");
            // Refreshing twice with 1 must replace the categories rather than add them a second
            // time: the assertions expect exactly two top-level names and a single category 101.
            _presenter.RefreshCate("TW", shop.Id, 1);
            _presenter.RefreshCate("TW", shop.Id, 1);
            Assert.Equal(new[] { "女生衣著", "手機配件" }, _presenter.getCategoryItemByParentKey(0, "TW", 0).Select(c => c.name).OrderBy(n => n).ToArray());
            Sp_pddCategory dresses = Assert.Single(_presenter.getCategoryItemByParentKey(100, "TW", 0), c => c.keys == 101);
            Assert.Equal("洋裝", dresses.name);
            Assert.False(dresses.hasChildren);
            // 本地已有类目时 isDel 0 不再去取，1 时换成平台上的
            string data = Path.Combine(_dir, "standin", "ShopeeCategories.json");
            // Renames the category in the server's copy of the data, so a refresh that really
            // fetches again shows the new name.
            File.WriteAllText(data, File.ReadAllText(data).Replace("洋裝", "長洋裝"));
            _presenter.RefreshCate("TW", shop.Id, 0);
            Assert.Equal("洋裝", _presenter.getCategoryItemByParentKey(100, "TW", 0).Single(c => c.keys == 101).name);
            _presenter.RefreshCate("TW", shop.Id, 1);
            Assert.Equal("長洋裝", _presenter.getCategoryItemByParentKey(100, "TW", 0).Single(c => c.keys == 101).name);
        }

        [Fact]
        public void TemplateRefreshStoresTheShopsLogisticsChannels()
        {
            Sys_shop shop = Shop("handed-out");
            // The refresh returns the count of channels stored (2), and getTemplateByShop looks
            // them up by the shop's appkey 880001 with type 0.
            Assert.Equal(2, _presenter.RefreshTemplate(shop, 1, 0));
            Assert.Equal(new[] { "30005 7-ELEVEN", "30006 全家" },
                _presenter.getTemplateByShop(880001, "TW", 0).Select(t => t.Templateid + " " + t.Templatename).OrderBy(t => t).ToArray());
        }

        [Fact]
        public void CrossBorderShopsChannelsAreListedOnceUnderItsTypeAfterARefreshAndTwoOpenings()
        {
            // A cross-border shop in MY, refreshed once with 1 and opened twice with 0, must still
            // report 2 channels and list each of them once under type 1.
            Sys_shop shop = Shop("handed-out", "880003", "MY", true);
            _presenter.RefreshTemplate(shop, 1, 0);
            _presenter.RefreshTemplate(shop, 0, 0);
            Assert.Equal(2, _presenter.RefreshTemplate(shop, 0, 0));
            Assert.Equal(new[] { "2000 Standard Delivery", "2001 J&T Express" },
                _presenter.getTemplateByShop(880003, "MY", 1).Select(t => t.Templateid + " " + t.Templatename).OrderBy(t => t).ToArray());
        }

        [Fact]
        public void ACrossBorderShopsAttributesComeWithItsOwnToken()
        {
            Sys_shop shop = Shop("handed-out", "880003", "MY", true);
            // Asks for the attributes of category 101 in zh-hans; the shop's own token has to be
            // the one the server handed out.
            DorteZa.V2_Get_attributesResponse response = _presenter.V2_Get_attributes(shop.Id, 101, "zh-hans");
            Assert.Equal(new[] { "材质", "风格" }, response.Response.Attribute_list.Select(a => a.Display_attribute_name).ToArray());
        }

        [Fact]
        public void SizeChartPictureUploadAnswersThePicturesUrl()
        {
            Sys_shop shop = Shop("handed-out");
            string local = Path.Combine(_dir, "chart.jpg");
            // A few bytes that begin and end with the JPEG start and end markers.
            File.WriteAllBytes(local, new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
            string url = _presenter.ImageUploadV2(local, shop.Id);
            // The server keeps exactly one file. The returned URL is RequestUrl plus "/file/" plus
            // that file's name without its extension.
            string kept = Assert.Single(Directory.GetFiles(Path.Combine(_dir, "standin", "ShopeeImages")));
            Assert.Equal(ShopeeAppInfo.RequestUrl + "/file/" + Path.GetFileNameWithoutExtension(kept), url);
        }

        [Fact]
        public void CaughtGoodsGetTheirCategorysAttributesAndBrandsFromTheHostsShopeeAddress()
        {
            Sys_shop shop = Shop("handed-out");
            PDDCommonProperty property = new PDDCommonProperty();
            property.shopId = shop.Id;
            property.cat_id = "101";
            property.Warehouse = "TW-1";
            property.merchant_id = "100";
            // Every request to this LocalServer gets the page text held by
            // ShopeeZhuliItemPresenterTests, so both links yield goods.
            using (LocalServer page = new LocalServer((r, b) => ShopeeZhuliItemPresenterTests.VvicPage))
            {
                _presenter.CatchVVICUrls(page.Url + "vvic/item/1\r\n" + page.Url + "vvic/item/2", property, null);
            }
            _presenter.Search(shop.Id, 0, "");
            // 第二件取第一件存下的属性（缓存）
            Assert.Equal(2, _presenter.ItemList.Count);
            foreach (Sp_pddItem item in _presenter.ItemList)
            {
                IList<Sp_property> props = _container.Resolve<IOrderListService>().getPropertyByItemId(item.Id);
                // Ordinal sorting puts the Latin "Brand" before the two Chinese names.
                Assert.Equal(new[] { "Brand", "材质", "风格" }, props.Select(p => p.Name_alias).OrderBy(n => n, StringComparer.Ordinal).ToArray());
                Assert.Equal("No Brand", props.Single(p => p.Name_alias == "Brand").Value);
            }
        }

        [Fact]
        public void BackgroundUploadReplacesALocalPictureOfSavedGoodsByTheUploadedOne()
        {
            Sys_shop shop = Shop("handed-out");
            ICommonPresenter common = _container.Resolve<ICommonPresenter>();
            // 上传线程只管它开始后存下的商品（开始时的第一件是它的终点标记），与抓取时一样先开线程
            common.StarDownPicThread();
            // Gives the thread time to start before the goods are saved.
            Thread.Sleep(1000);
            string local = Path.Combine(_dir, "local.jpg");
            File.WriteAllBytes(local, new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
            Sp_pddItem item = new Sp_pddItem();
            item.ShopId = shop.Id;
            item.merchant_id = "100";
            item.Upload_state = 0;
            item = _presenter.Insert(item);
            Sp_img img = new Sp_img();
            img.Itemid = item.Id;
            img.Url = local;
            img.Type = "1";
            IOrderListService service = _container.Resolve<IOrderListService>();
            service.InsertImgList(new List<Sp_img> { img });
            string url = local;
            // Polls every 200 ms, up to 100 times (about 20 s), until the stored picture URL stops
            // being the local path.
            for (int i = 0; i < 100 && url == local; i++)
            {
                Thread.Sleep(200);
                url = service.getImgByItemId(item.Id)[0].Url;
            }
            string kept = Assert.Single(Directory.GetFiles(Path.Combine(_dir, "standin", "ShopeeImages")));
            // The stored URL is expected to use this fixed host rather than RequestUrl, and the
            // server's kept file must match the local picture byte for byte.
            Assert.Equal("https://s-cf-tw.shopeesz.com/file/" + Path.GetFileNameWithoutExtension(kept), url);
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(kept));
        }

        [Fact]
        public void ATokenTheStandInDidNotHandOutReachesTheEditorsInvalidTokenText()
        {
            Sys_shop shop = Shop("never-handed-out");
            // A token the server never handed out must come back as a failure message starting
            // with the given text and "Invalid access_token".
            Assert.StartsWith("请求失败,Invalid access_token", _presenter.V21_Get_item_limit(shop.Id).Message);
        }
    }
}
