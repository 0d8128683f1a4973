using Autofac;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// 注册各 view
    /// </summary>
    public class ViewRegister : IRegisterBase
    {
        #region IRegisterBase 成员

        public void AddRegister(ContainerBuilder builder)
        {
            builder.RegisterType<View.MainView>().As<IView.IMainView>();
            builder.RegisterType<View.UpgradeToolBoxView>().As<IView.IUpgradeToolBoxView>();
            builder.RegisterType<View.DownOrUpgradeToolView>().As<IView.IDownOrUpgradeToolView>();
            builder.RegisterType<View.SetView>().As<IView.ISetView>();
            builder.RegisterType<View.AboutView>().As<IView.IAboutView>();
            builder.RegisterType<View.MsgView>().As<IView.IMsgView>();
            builder.RegisterType<View.MsgRemindView>().As<IView.IMsgRemindView>();
            builder.RegisterType<View.ShopSelectSysView>().As<IView.IShopSelectSysView>();
            builder.RegisterType<View.SelectShopSortsView>().As<IView.ISelectShopSortsView>();
            builder.RegisterType<View.SelectPrdSortView>().As<IView.ISelectPrdSortView>();
            builder.RegisterType<View.ViewToolView>().As<IView.IViewToolView>();
            builder.RegisterType<Business.View.Shop.ShopNewPDDView>().As<Business.IView.Shop.IShopNewPDDView>();
            // 系统工具页面按 SysToolEnum 的名称注册，MainPresenter 以工具编号取出
            builder.RegisterType<View.ToolView_ShopSet>().Named<Tool.ToolViewBase>(SysToolEnum.Tool_ShopSet.ToString());
            builder.RegisterType<View.ToolView_DownOrUpgradeTool>().Named<Tool.ToolViewBase>(SysToolEnum.Tool_DownOrUpgrade.ToString());
        }

        #endregion
    }
}
