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
    public class CopyTBShopTests : StandInHostTests
    {
        private Sys_shop _shop;

        public CopyTBShopTests()
            : base("pdd-test", new[] { "PddShops", "PddCategories" },
                url => "<Domain><Login>" + url + "</Login><Pdd>" + url + "/pdd/router</Pdd><PddMms>" + url + "/pdd/mms</PddMms></Domain>")
        {
            JoinTool();
        }

        public override void Dispose()
        {
            // the host's other tests read the shop list
            new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn).DeleteByKey<Sys_shop>(_shop.Id);
            base.Dispose();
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
