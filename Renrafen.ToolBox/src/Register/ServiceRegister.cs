/*
 * Registers the tool box's service interfaces with their implementations in an Autofac
 * ContainerBuilder, so other code can resolve them by interface. Most registrations keep Autofac's
 * default instance-per-dependency lifetime, so each resolution builds a new object. Five are
 * marked SingleInstance and share one object for the container's lifetime. A second group
 * registers shop services as keyed IShopService components, keyed by ShopServiceTypeEnum member
 * names, so callers can pick an implementation per platform at runtime.
 */
using Autofac;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// 注册各 service；有状态（后台线程、事件、已加载的程序集）的为单例。
    /// 店铺 service 另按 ShopServiceTypeEnum 的名称注册（网店管理按平台取用）。
    /// </summary>
    public class ServiceRegister : IRegisterBase
    {
        #region IRegisterBase 成员

        /// <summary>
        /// Only adds registrations to the builder; the container is built elsewhere. A type can be
        /// registered more than once because each registration exposes a different service (an
        /// interface or a name), so none overrides another.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            builder.RegisterType<Business.Service.PwdService>().As<Business.IService.IPwdService>();
            // ShopAlibabaService is also registered under a name further down. The two are
            // separate components, so resolving IShopAlibabaService and resolving the named
            // IShopService never share an instance.
            builder.RegisterType<Business.Service.Shop.ShopAlibabaService>().As<Business.IService.Shop.IShopAlibabaService>();
            builder.RegisterType<Business.Service.Shop.ShopTBService>().As<Business.IService.Shop.IShopTBService>();
            builder.RegisterType<Business.Service.ToolServer.Alibaba.APIAlibabaItemService>().As<Business.IService.ToolServer.Alibaba.IAPIAlibabaItemService>();
            builder.RegisterType<Business.Service.ToolServer.Alibaba.APIAlibabaOrderService>().As<Business.IService.ToolServer.Alibaba.IAPIAlibabaOrderService>();
            builder.RegisterType<Business.Service.ToolServer.PDD.APIPDDItemService>().As<Business.IService.ToolServer.PDD.IAPIPDDItemService>();
            builder.RegisterType<Business.Service.ToolServer.PDD.APISSFXService>().As<Business.IService.ToolServer.PDD.IAPISSFXService>();
            builder.RegisterType<Business.Service.ToolServer.Shopee.APIShopeeItemService>().As<Business.IService.ToolServer.Shopee.IAPIShopeeItemService>();
            builder.RegisterType<Business.Service.ToolServer.Taobao.APITaobaoFenxiaoService>().As<Business.IService.ToolServer.Taobao.IAPITaobaoFenxiaoService>();
            builder.RegisterType<Business.Service.ToolServer.Taobao.APITaobaoWuliuNewService>().As<Business.IService.ToolServer.Taobao.IAPITaobaoWuliuNewService>();
            builder.RegisterType<Business.Service.ToolServer.Taobao.APITaobaoWuliuService>().As<IService.ToolServer.Taobao.IAPITaobaoWuliuService>();
            builder.RegisterType<Business.Service.ToolServer.Taobao.APITmallItemSizeMappingService>().As<Business.IService.ToolServer.Taobao.IAPITmallItemSizeMappingService>();
            // SingleInstance means one shared object per container. Any state it keeps is seen by
            // every consumer, and can be touched by them at the same time.
            builder.RegisterType<Service.AssemblyLoaderService>().As<IService.IAssemblyLoaderService>().SingleInstance();
            builder.RegisterType<Service.ChargeService>().As<IService.IChargeService>();
            builder.RegisterType<Service.DownOrUpgradeToolService>().As<IService.IDownOrUpgradeToolService>().SingleInstance();
            builder.RegisterType<Service.ExceptionService>().As<IService.IExceptionService>();
            builder.RegisterType<Service.FindToolService>().As<IService.IFindToolService>();
            builder.RegisterType<Service.MainService>().As<IService.IMainService>();
            builder.RegisterType<Service.MsgGetService>().As<IService.IMsgGetService>().SingleInstance();
            builder.RegisterType<Service.MsgService>().As<IService.IMsgService>();
            builder.RegisterType<Service.ProgramService>().As<IService.IProgramService>();
            builder.RegisterType<Service.SelectPrdSortService>().As<IService.ISelectPrdSortService>();
            builder.RegisterType<Service.SelectShopSortsService>().As<IService.ISelectShopSortsService>();
            builder.RegisterType<Service.SetService>().As<IService.ISetService>();
            builder.RegisterType<Service.ShopSetService>().As<IService.IShopSetService>();
            builder.RegisterType<Service.ShopTaobaoService>().As<IService.IShopTaobaoService>();
            builder.RegisterType<Service.StartPageService>().As<IService.IStartPageService>();
            builder.RegisterType<Service.SysBaseDataService>().As<IService.ISysBaseDataService>().SingleInstance();
            builder.RegisterType<Service.ToolBaseDataService>().As<IService.IToolBaseDataService>().SingleInstance();
            builder.RegisterType<Service.ToolServer.BaseDataService>().As<IService.ToolServer.IBaseDataService>();
            builder.RegisterType<Service.ToolServer.ConfigDataService>().As<IService.ToolServer.IConfigDataService>();
            builder.RegisterType<Service.ToolServer.ShopDataService>().As<IService.ToolServer.IShopDataService>();
            builder.RegisterType<Service.ToolServer.SysDataService>().As<IService.ToolServer.ISysDataService>();
            builder.RegisterType<Service.ToolServer.Taobao.APITaobaoItemService>().As<IService.ToolServer.Taobao.IAPITaobaoItemService>();
            builder.RegisterType<Service.ToolServer.Taobao.APITaobaoMaService>().As<IService.ToolServer.Taobao.IAPITaobaoMaService>();
            builder.RegisterType<Service.ToolServer.Taobao.APITaobaoPictureService>().As<IService.ToolServer.Taobao.IAPITaobaoPictureService>();
            builder.RegisterType<Service.ToolServer.Taobao.APITaobaoProductService>().As<IService.ToolServer.Taobao.IAPITaobaoProductService>();
            builder.RegisterType<Service.ToolServer.Taobao.APITaobaoTmcService>().As<IService.ToolServer.Taobao.IAPITaobaoTmcService>();
            builder.RegisterType<Service.ToolServer.Taobao.APITaobaoTradeService>().As<IService.ToolServer.Taobao.IAPITaobaoTradeService>();
            builder.RegisterType<Service.UpdateDbService>().As<IService.IUpdateDbService>();
            builder.RegisterType<Service.UpgradeToolBoxService>().As<IService.IUpgradeToolBoxService>();
            builder.RegisterType<Service.ViewToolService>().As<IService.IViewToolService>();

            // The key is the enum member's name from ToString, so
            // ShopServiceTypeEnum.ShopService_Taobao becomes the string "ShopService_Taobao".
            // ResolveNamed must be given that same string. Renaming an enum member silently
            // changes the key.
            builder.RegisterType<Business.Service.Shop.ShopTBService>().Named<IService.IShopService>(IService.ShopServiceTypeEnum.ShopService_Taobao.ToString());
            // The Taobao and Tmall keys both map to ShopTBService. They are two distinct named
            // components, so each key resolves to its own new instance.
            builder.RegisterType<Business.Service.Shop.ShopTBService>().Named<IService.IShopService>(IService.ShopServiceTypeEnum.ShopService_Tmall.ToString());
            builder.RegisterType<Business.Service.Shop.ShopAlibabaService>().Named<IService.IShopService>(IService.ShopServiceTypeEnum.ShopService_Alibaba.ToString());
            // The AuthCode key maps to ShopTaobaoService, a different class from the Taobao key.
            // This named registration does not replace its IShopTaobaoService registration above;
            // both remain available.
            builder.RegisterType<Service.ShopTaobaoService>().Named<IService.IShopService>(IService.ShopServiceTypeEnum.ShopService_AuthCode.ToString());
        }

        #endregion
    }
}
