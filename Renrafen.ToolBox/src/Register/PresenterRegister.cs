/*
 * Fills an Autofac container builder with the presenter layer: wrappers for the tool server and
 * for each external API group, then the program's own presenters. Most types are bound to one
 * interface and built on every resolve. The main presenter and a group of download, data,
 * exception, charge, loader, skin and message presenters are shared single instances. The four
 * shop presenters are also registered as IShopPresenter under names taken from
 * ShopPresenterTypeEnum, so a caller can pick one by that name at run time.
 */
using Autofac;
using Autofac.Builder;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// Binds each presenter and API wrapper to its interface. Registrations marked SingleInstance
    /// share one instance for the life of the container, and every other registration is created
    /// again on each resolve.
    /// </summary>
    public class PresenterRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            #region  工具服务器接口集中管理层

            // The tool-server data wrappers carry no lifetime, so each consumer gets its own
            // instance and they share no instance state.
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.BaseData>().As<IBaseData>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.ProductData>().As<IProductData>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.ShopData>().As<IShopData>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.ConfigData>().As<IConfigData>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.SysData>().As<ISysData>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.RenrafenData>().As<IRenrafenData>();
            #endregion

            #region 大型电商接口集中管理层

            // These top-level API wrappers come from two namespaces. Consumers see only the
            // interface, so moving a class between namespaces does not change how it is resolved.
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.APITaobao>().As<IAPITaobao>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.UpgradeToolDb>().As<IUpgradeToolDb>();
            builder.RegisterType<Business.Presenter.ToolServer.APIPDD>().As<IAPIPDD>();
            builder.RegisterType<Business.Presenter.ToolServer.APIShopee>().As<IAPIShopee>();
            #endregion
            #region 淘宝接口

            // The per-area wrappers for items, pictures, trades, products, logistics and the rest
            // are each resolvable on their own, and each resolve builds a new instance.
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.Taobao.APITaobaoItem>().As<IAPITaobaoItem>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.Taobao.APITaobaoPicture>().As<IAPITaobaoPicture>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.Taobao.APITaobaoTrade>().As<IAPITaobaoTrade>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.Taobao.APITaobaoProduct>().As<IAPITaobaoProduct>();
            builder.RegisterType<Business.Presenter.ToolServer.Taobao.APITaobaoFenxiao>().As<IAPITaobaoFenxiao>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.Taobao.APITaobaoTmc>().As<IAPITaobaoTmc>();
            builder.RegisterType<Business.Presenter.ToolServer.Taobao.APITaobaoWuliu>().As<IAPITaobaoWuliu>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolServer.Taobao.APITaobaoMa>().As<IAPITaobaoMa>();
            builder.RegisterType<Business.Presenter.ToolServer.Taobao.APITaobaoWuliuNew>().As<IAPITaobaoWuliuNew>();
            builder.RegisterType<Business.Presenter.ToolServer.Taobao.APITmallItemSizeMapping>().As<IAPITmallItemSizeMapping>();
            #endregion

            #region 拼多多接口
            builder.RegisterType<Business.Presenter.ToolServer.PDD.APIPDDItem>().As<IAPIPDDItem>();
            #endregion

            #region Shopee接口
            builder.RegisterType<Business.Presenter.ToolServer.Shopee.APIShopeeItem>().As<IAPIShopeeItem>();
            #endregion


            #region 系统接口

            // Each system-level wrapper is bound to exactly one interface, so it can be resolved
            // only through that interface.
            builder.RegisterType<Business.Presenter.ToolServer.PDD.APISSFX>().As<Renrafen.ToolBox.Tool.SysAPI.IAPISSFX>();
            builder.RegisterType<Business.Presenter.ToolServer.APIAlibaba>().As<IAPIAlibaba>();
            builder.RegisterType<Business.Presenter.ToolServer.Alibaba.APIAlibabaItem>().As<IAPIAlibabaItem>();
            builder.RegisterType<Business.Presenter.ToolServer.Alibaba.APIAlibabaOrder>().As<IAPIAlibabaOrder>();
            #endregion

            #region 程序层

            // Autofac builds a single instance on its first resolve and gives back that same
            // object afterwards. If the type is disposable, it is disposed along with the
            // container.
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolPresenter_DownOrUpgradeTool>().As<IToolPresenter_DownOrUpgradeTool>().SingleInstance();
            // The tool-page presenters are built on every resolve, so opening the start page, shop
            // settings or tool view twice produces two independent presenters.
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolPresenter_StartPage>().As<IToolPresenter_StartPage>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolPresenter_ShopSet>().As<IToolPresenter_ShopSet>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolPresenter_ViewTool>().As<IToolPresenter_ViewTool>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.LoginPresenter>().As<ILoginPresenter>();
            builder.RegisterType<Business.Presenter.PwdPresenter>().As<Business.IPresenter.IPwdPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ProgramPresenter>().As<IProgramPresenter>();
            // With this lifetime, each container resolve of IMainPresenter returns one and the
            // same object. ViewToolPresenter asks for IMainPresenter when it opens a tool.
            builder.RegisterType<Renrafen.ToolBox.Presenter.MainPresenter>().As<IMainPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.DownOrUpgradeToolPresenter>().As<IDownOrUpgradeToolPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.SysBaseDataPresenter>().As<ISysBaseDataPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ToolBaseDataPresenter>().As<IToolBaseDataPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.UpgradeToolBoxPresenter>().As<IUpgradeToolBoxPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ExceptionPresenter>().As<IExceptionPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ChargePresenter>().As<IChargePresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.AssemblyLoaderPresenter>().As<IAssemblyLoaderPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.StartPagePresenter>().As<IStartPagePresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ShopSetPresenter>().As<IShopSetPresenter>();
            
            // Each shop presenter is reachable three ways: through its own interface, as
            // IShopPresenter, and as IShopPresenter keyed by the enum member's ToString text, for
            // example "ShopPresenter_TB". A plain IShopPresenter resolve returns the last of these
            // four registrations, while IEnumerable<IShopPresenter> returns all four. A named
            // lookup needs the enum text to match exactly.
            builder.RegisterType<Renrafen.ToolBox.Business.Presenter.Shop.ShopTBPresenter>().As<Business.IPresenter.Shop.IShopTBPresenter>().As<IShopPresenter>().Named<IShopPresenter>(ShopPresenterTypeEnum.ShopPresenter_TB.ToString());
            builder.RegisterType<Renrafen.ToolBox.Presenter.ShopTaobaoPresenter>().As<IShopTaobaoPresenter>().As<IShopPresenter>().Named<IShopPresenter>(ShopPresenterTypeEnum.ShopPresenter_Taobao.ToString());
            builder.RegisterType<Renrafen.ToolBox.Business.Presenter.Shop.ShopAlibabaPresenter>().As<Business.IPresenter.Shop.IShopAlibabaPresenter>().As<IShopPresenter>().Named<IShopPresenter>(ShopPresenterTypeEnum.ShopPresenter_Alibaba.ToString());
            builder.RegisterType<Renrafen.ToolBox.Business.Presenter.Shop.ShopAuthCodePresenter>().As<Business.IPresenter.Shop.IShopAuthCodePresenter>().As<IShopPresenter>().Named<IShopPresenter>(ShopPresenterTypeEnum.ShopPresenter_PDDAuth.ToString());
            

            // The dialog presenters are built on every resolve. Because ViewToolPresenter's
            // constructor attaches itself to the view it receives, two of them built with the same
            // view would leave that view pointing at the second one.
            builder.RegisterType<Renrafen.ToolBox.Presenter.SelectPrdSortPresenter>().As<ISelectPrdSortPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.SelectShopSortsPresenter>().As<ISelectShopSortsPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ViewToolPresenter>().As<IViewToolPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.ExitAppPresenter>().As<IExitAppPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.SetPresenter>().As<ISetPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.AboutPresenter>().As<IAboutPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Presenter.UpdateDbPresenter>().As<IUpdateDbPresenter>();
            // The skin presenter and the three message presenters are single instances, so any
            // state they hold is shared by every caller.
            builder.RegisterType<Renrafen.ToolBox.Presenter.SkinPresenter>().As<ISkinPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.MsgRemindPresenter>().As<IMsgRemindPresenter>().SingleInstance();
            builder.RegisterType<Renrafen.ToolBox.Presenter.MsgPresenter>().As<IMsgPresenter>().SingleInstance();
            // These two shop presenters are registered only under their own interfaces, so neither
            // is part of the IShopPresenter set above.
            builder.RegisterType<Renrafen.ToolBox.Business.Presenter.Shop.WebCatchPresenter>().As<Business.IPresenter.Shop.IWebCatchPresenter>();
            builder.RegisterType<Renrafen.ToolBox.Business.Presenter.Shop.PDDWebLoginPresenter>().As<Shopee.Common.IPresenter.IPDDWebLoginPresenter>();
            #endregion

        }
    }
}
