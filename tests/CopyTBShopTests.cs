using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using ServiceStandIn;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 一键搬家 (CopyTBShopView) into a Pinduoduo shop: templates and categories from the stand-in's
    /// Pinduoduo data set, at the addresses the start's settings give.
    /// </summary>
    [Collection("ToolServer")]
    public class CopyTBShopTests : IDisposable
    {
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "pdd-" + Guid.NewGuid().ToString("N"));
        private readonly string _settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
        private readonly StandInServer _server;
        private readonly System.Net.IWebProxy _oldProxy = System.Net.WebRequest.DefaultWebProxy;
        private Sys_shop _shop;

        public CopyTBShopTests()
        {
            Directory.CreateDirectory(_dataDir);
            foreach (string name in new[] { "PddShops", "PddCategories" })
            {
                File.Copy(Path.Combine(AppConfig.CurrentDomainDirectory, "Data", name + ".json"), Path.Combine(_dataDir, name + ".json"));
            }
            _server = new StandInServer(0, _dataDir);
            _server.Start();
            string url = "http://127.0.0.1:" + _server.Port;
            File.WriteAllText(_settings, "<config><AppConfig><Domain><Login>" + url + "</Login><Pdd>" + url + "/pdd/router</Pdd><PddMms>" + url
                + "/pdd/mms</PddMms></Domain></AppConfig></config>");
            // the Pinduoduo services' fixed addresses reach the stand-in as through the program's proxy setting
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(url);
            ObjectGetter.Container = Renrafen.ToolBox.Program.BuildContainer();
            string curVer, lastVer;
            ObjectGetter.GetService<Renrafen.ToolBox.IService.IUpgradeToolBoxService>().GetToolBoxCode(out curVer, out lastVer);
            ObjectGetter.GetService<Renrafen.ToolBox.IService.IUpdateDbService>().UpdateDb(curVer, lastVer);
            CurrentLoginUser.UserName = "pdd-test";
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("Initial", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program, null);
            ContainerBuilder builder = new ContainerBuilder();
            new Shopee.ZhuliItem.Register.DaoRegister().AddRegister(builder);
            new Shopee.ZhuliItem.Register.ServiceRegister().AddRegister(builder);
            new Shopee.ZhuliItem.Register.PresenterRegister().AddRegister(builder);
#pragma warning disable 618
            builder.Update(ObjectGetter.Container);
#pragma warning restore 618
            CommonData.ToolCode = "XPSPGGMK";
            CommonData.ConnString = "Data Source=" + Path.Combine(_dataDir, "tool.sdf");
            ObjectGetter.GetService<IToolService>().CreateToolDb();
        }

        public void Dispose()
        {
            System.Net.WebRequest.DefaultWebProxy = _oldProxy;
            // the host's other tests read the shop list
            new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn).DeleteByKey<Sys_shop>(_shop.Id);
            _server.Dispose();
            File.Delete(_settings);
            try { Directory.Delete(_dataDir, true); } catch { }
        }

        [Fact]
        public void TemplateRefreshStoresTheShopsTemplatesAndTheFirstCategoryLevelIsListed()
        {
            // a merchant-backend (not Istmall) Pinduoduo shop of the data set, with its login cookie
            Sys_shop shop = _shop = new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn).Insert(new Sys_shop { Name = "拼多多女装店", Sysid = 26,
                Appkey = "pdd-token-910001", R2_expires_in = DateTime.Now.AddDays(1), OrderDeadLine = DateTime.Now.AddDays(30) });
            ToolServer.ConfigData.SetUserConfig("PddCookie", "Shop", DataConvert.ToString(shop.Id), "PASS_ID=pdd-mms-910001");
            IOrderListPresenter presenter = ObjectGetter.GetPresenter<IOrderListPresenter>();

            presenter.reflushCastTemplate(shop.Id);

            Assert.Equal(new[] { "330011:全国包邮", "330012:偏远地区加运费" },
                presenter.GetTemplateListByShopId(shop.Id).Select(t => t.Templateid + ":" + t.Templatename).OrderBy(s => s).ToArray());
            Assert.Equal(new[] { "女装", "家居生活" }, PDDZhuliUtil.GetSort(shop.Id, "0", "1", true).SortList.Select(s => s.cat_name).ToArray());
        }
    }
}
