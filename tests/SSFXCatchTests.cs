/*
 * Runs the host's product-link catch for 1688 offer links and the tool-use record against the base
 * class's server. The constructor configures that server with three names and a settings block
 * that points Login, Upgrade, SSFX (under /ssfx) and Analysis at the same URL. Catch downloads the
 * base data again, joins the tool, catches the links into shop 9 and reads the stored goods back
 * through the order-list presenter's Search. The tests then check the stored goods, their SKUs and
 * images, today's log entry for an offer the service does not know, and the use record written to
 * the server's data directory.
 */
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
    public class SSFXCatchTests : StandInHostTests
    {
        /// <summary>
        /// The base class receives the user name that is expected in the use record, a list of
        /// names, and a function that builds the settings fragment from the server's URL.
        /// </summary>
        public SSFXCatchTests()
            : base("ssfx-user", new[] { "SysConfigGetUpdate", "SsfxApps", "SsfxOffers" },
                url => "<Domain><Login>" + url + "</Login><Upgrade>" + url + "</Upgrade><SSFX>" + url + "/ssfx</SSFX><Analysis>" + url
                    + "</Analysis></Domain><SSFX><AppKey>ssfx-local</AppKey><AppSecret>ssfx-local-secret</AppSecret></SSFX>")
        {
        }

        private IOrderListPresenter Catch(string links, int shopType)
        {
            // the 1688 link rule comes with the base data (a new user's first download)
            new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn).ExecuteNonQuery("delete from sys_dataUpdateInfo");
            ObjectGetter.GetPresenter<ISysBaseDataPresenter>().Start();
            JoinTool();
            APIRequest.Category2Txt("MultiShop", "");
            // as the goods list does before a catch
            Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + "downloadPic");
            PDDCommonProperty property = new PDDCommonProperty();
            // The same shop id 9 is passed to Search below, so ItemList holds only what this catch
            // stored.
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
            // Of the three links, the middle offer is unknown to the service, so only the other
            // two may become goods.
            IOrderListPresenter presenter = Catch("https://detail.1688.com/offer/623400000001.html\n"
                + "https://detail.1688.com/offer/623499999999.html\nhttps://detail.1688.com/offer/623400000002.html", 0);
            Assert.Equal(new[] { "623400000001", "623400000002" }, presenter.ItemList.Select(i => i.out_goods_sn).OrderBy(s => s).ToArray());
            IOrderListService service = ObjectGetter.GetService<IOrderListService>();
            Sp_pddItem shirt = presenter.ItemList.Single(i => i.out_goods_sn == "623400000001");
            IList<Sp_sku> skus = service.getSkuByItemId(shirt.Id);
            // Two colours times two sizes give four SKUs, each spec written as
            // "name:value;name:value"; the specs are sorted so that the comparison ignores the
            // order they were stored in.
            Assert.Equal(new[] { "颜色:白色;尺码:L", "颜色:白色;尺码:M", "颜色:黑色;尺码:L", "颜色:黑色;尺码:M" }, skus.Select(s => s.Spec).OrderBy(s => s).ToArray());
            // Multi_price is stored as text, so it is parsed before being compared with 19.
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

            // With shop type 2 all three offers are valid. Every item's Image_url must then be an
            // existing local file, which shows that its picture was downloaded.
            Assert.Equal(new[] { "623400000001", "623400000002", "623400000003" }, presenter.ItemList.Select(i => i.out_goods_sn).OrderBy(s => s).ToArray());
            Assert.All(presenter.ItemList, i => Assert.True(File.Exists(i.Image_url), i.Image_url));
        }

        [Fact]
        public void ToolUseRecordIsSentToTheStatisticsService()
        {
            // The test expects this call to leave exactly one record in UploadFunUse.json,
            // carrying the tool code, the function name given here and the base class's user name.
            APIRequest.QueryCount("商品链接抓取");

            JObject record = (JObject)Assert.Single(JArray.Parse(File.ReadAllText(Path.Combine(_dataDir, "UploadFunUse.json"))));
            Assert.Equal("XPSPGGMK", (string)record["FunCode"]);
            Assert.Equal("商品链接抓取", (string)record["FunName"]);
            Assert.Equal("ssfx-user", (string)record["AdminName"]);
        }
    }
}
