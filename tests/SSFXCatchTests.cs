using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using ServiceStandIn;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host's start settings (ProgramPresenter's Initial) pointed at the stand-in server: the
    /// 1688 catch through the distribution service (SSFX) and the tool-use records.
    /// </summary>
    [Collection("ToolServer")]
    public class SSFXCatchTests : IDisposable
    {
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "ssfx-" + Guid.NewGuid().ToString("N"));
        private readonly string _settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
        private readonly StandInServer _server;
        private readonly System.Net.IWebProxy _oldProxy = System.Net.WebRequest.DefaultWebProxy;

        public SSFXCatchTests()
        {
            Directory.CreateDirectory(_dataDir);
            foreach (string name in new[] { "SysConfigGetUpdate", "SsfxApps", "SsfxOffers" })
            {
                File.Copy(Path.Combine(AppConfig.CurrentDomainDirectory, "Data", name + ".json"), Path.Combine(_dataDir, name + ".json"));
            }
            File.WriteAllText(Path.Combine(_dataDir, "Sequences.json"), "{\"seq-ssfx\":\"ssfx-user\"}");
            _server = new StandInServer(0, _dataDir);
            _server.Start();
            string url = "http://127.0.0.1:" + _server.Port;
            File.WriteAllText(_settings, "<config><AppConfig><Domain><Login>" + url + "</Login><Upgrade>" + url + "</Upgrade><SSFX>" + url
                + "/ssfx</SSFX><Analysis>" + url + "</Analysis></Domain><SSFX><AppKey>ssfx-local</AppKey><AppSecret>ssfx-local-secret</AppSecret></SSFX></AppConfig></config>");
            // the 1688 picture addresses reach the stand-in as through the program's proxy setting
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(url);
            ObjectGetter.Container = Renrafen.ToolBox.Program.BuildContainer();
            ObjectGetter.GetDao<Renrafen.ToolBox.IDao.IUpdateDbDao>().UpdateDb(new List<string>(), new Dictionary<string, bool>());
            CurrentLoginUser.UserName = "ssfx-user";
            CurrentLoginUser.Sequence = "seq-ssfx";
            // the start's own settings step: service domains, SSFX app, statistics address, ToolServer
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("Initial", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program, null);
        }

        public void Dispose()
        {
            System.Net.WebRequest.DefaultWebProxy = _oldProxy;
            _server.Dispose();
            File.Delete(_settings);
            try { Directory.Delete(_dataDir, true); } catch { }
        }

        private IOrderListPresenter Catch(string links, int shopType)
        {
            // the 1688 link rule comes with the base data (a new user's first download)
            new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn).ExecuteNonQuery("delete from sys_dataUpdateInfo");
            ObjectGetter.GetPresenter<ISysBaseDataPresenter>().Start();
            // the goods tool joins the host's container as the tool loader does
            ContainerBuilder builder = new ContainerBuilder();
            new Shopee.ZhuliItem.Register.DaoRegister().AddRegister(builder);
            new Shopee.ZhuliItem.Register.ServiceRegister().AddRegister(builder);
            new Shopee.ZhuliItem.Register.PresenterRegister().AddRegister(builder);
            builder.Update(ObjectGetter.Container);
            CommonData.ToolCode = "XPSPGGMK";
            CommonData.ConnString = "Data Source=" + Path.Combine(_dataDir, "tool.sdf");
            ObjectGetter.GetService<IToolService>().CreateToolDb();
            APIRequest.Category2Txt("MultiShop", "");
            // as the goods list does before a catch
            Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + "downloadPic");
            PDDCommonProperty property = new PDDCommonProperty();
            property.shopId = 9;
            property.shopType = shopType;
            property.Warehouse = "";
            ObjectGetter.GetPresenter<ISaveAliPresenter>().CatchAndSaveAliUrls(links, property, null);
            IOrderListPresenter presenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
            presenter.Search(9, 0, "");
            return presenter;
        }

        [Fact]
        public void OfferLinksAreCaughtThroughTheDistributionServiceIntoGoodsWithTheirSkus()
        {
            IOrderListPresenter presenter = Catch("https://detail.1688.com/offer/623400000001.html\n"
                + "https://detail.1688.com/offer/623499999999.html\nhttps://detail.1688.com/offer/623400000002.html", 0);
            Assert.Equal(new[] { "623400000001", "623400000002" }, presenter.ItemList.Select(i => i.out_goods_sn).OrderBy(s => s).ToArray());
            IOrderListService service = ObjectGetter.GetService<IOrderListService>();
            Sp_pddItem shirt = presenter.ItemList.Single(i => i.out_goods_sn == "623400000001");
            IList<Sp_sku> skus = service.getSkuByItemId(shirt.Id);
            Assert.Equal(new[] { "颜色:白色;尺码:L", "颜色:白色;尺码:M", "颜色:黑色;尺码:L", "颜色:黑色;尺码:M" }, skus.Select(s => s.Spec).OrderBy(s => s).ToArray());
            Assert.Equal(19m, decimal.Parse(skus.Single(s => s.Spec == "颜色:黑色;尺码:M").Multi_price));
            Assert.Contains(service.getImgByItemId(shirt.Id), i => i.Url == "http://cbu01.alicdn.com/img/ibank/2024/101/005/tshirt-detail1.jpg");
            Sp_pddItem bag = presenter.ItemList.Single(i => i.out_goods_sn == "623400000002");
            Assert.Equal(new[] { "颜色:卡其", "颜色:米白" }, service.getSkuByItemId(bag.Id).Select(s => s.Spec).OrderBy(s => s).ToArray());
            // the unknown offer is reported by the catch with the service's error reply
            string log = File.ReadAllText(Path.Combine(AppConfig.CurrentDomainDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
            Assert.Contains("GetAliEntityFromSSPH() {\"Code\":\"1004\",\"Msg\":\"商品不存在:623499999999\"}", log);
        }

        [Fact]
        public void OffersCaughtIntoAShopeeShopAreSavedWithTheirDownloadedPictures()
        {
            IOrderListPresenter presenter = Catch("https://detail.1688.com/offer/623400000001.html\n"
                + "https://detail.1688.com/offer/623400000002.html\nhttps://detail.1688.com/offer/623400000003.html", 2);

            Assert.Equal(new[] { "623400000001", "623400000002", "623400000003" }, presenter.ItemList.Select(i => i.out_goods_sn).OrderBy(s => s).ToArray());
            Assert.All(presenter.ItemList, i => Assert.True(File.Exists(i.Image_url), i.Image_url));
        }

        [Fact]
        public void ToolUseRecordIsSentToTheStatisticsService()
        {
            APIRequest.QueryCount("商品链接抓取");

            JObject record = (JObject)Assert.Single(JArray.Parse(File.ReadAllText(Path.Combine(_dataDir, "UploadFunUse.json"))));
            Assert.Equal("XPSPGGMK", (string)record["FunCode"]);
            Assert.Equal("商品链接抓取", (string)record["FunName"]);
            Assert.Equal("ssfx-user", (string)record["AdminName"]);
        }
    }
}
