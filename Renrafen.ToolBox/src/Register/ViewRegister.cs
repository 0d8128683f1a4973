/*
 * Registers the application's views with Autofac against their view interfaces, so presenters
 * obtain views by interface instead of by concrete class. Views without a lifetime setting get a
 * fresh instance per resolve. The main window and the download-or-upgrade view are shared. Two
 * tool pages are registered as ToolViewBase under enum names, so they are fetched by string key
 * instead of by type.
 */
using Autofac;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Enums;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// 注册各 view；主窗体和下载升级页只有一个。系统工具页按 SysToolEnum 的名称注册（主窗体按工具编码取用）。
    /// </summary>
    public class ViewRegister : IRegisterBase
    {
        #region IRegisterBase 成员

        public void AddRegister(ContainerBuilder builder)
        {
            // With no lifetime given, Autofac builds a new object on every resolve, so state held
            // on one of these views does not carry over to the next resolve.
            builder.RegisterType<Business.View.Shop.ShopAlibabaView>().As<Business.IView.Shop.IShopAlibabaView>();
            builder.RegisterType<Business.View.Shop.ShopNewPDDView>().As<Business.IView.Shop.IShopNewPDDView>();
            builder.RegisterType<Business.View.Shop.ShopTBView>().As<Business.IView.Shop.IShopTBView>();
            builder.RegisterType<Business.View.SelectStartupFileView>().As<Business.IView.ISelectStartupFileView>();
            builder.RegisterType<View.AboutView>().As<IView.IAboutView>();
            // SingleInstance keeps one object for the container's whole lifetime, so every resolve
            // returns the same instance with whatever state it already has.
            builder.RegisterType<View.DownOrUpgradeToolView>().As<IView.IDownOrUpgradeToolView>().SingleInstance();
            builder.RegisterType<View.MainView>().As<IView.IMainView>().SingleInstance();
            builder.RegisterType<View.MsgRemindView>().As<IView.IMsgRemindView>();
            builder.RegisterType<View.MsgView>().As<IView.IMsgView>();
            builder.RegisterType<View.SelectPrdSortView>().As<IView.ISelectPrdSortView>();
            builder.RegisterType<View.SelectShopSortsView>().As<IView.ISelectShopSortsView>();
            builder.RegisterType<View.SetView>().As<IView.ISetView>();
            builder.RegisterType<View.ShopSelectSysView>().As<IView.IShopSelectSysView>();
            builder.RegisterType<View.ShopSetView>().As<IView.IShopSetView>();
            builder.RegisterType<View.UpgradeToolBoxView>().As<IView.IUpgradeToolBoxView>();
            builder.RegisterType<View.ViewToolView>().As<IView.IViewToolView>();

            // The key is the enum member's name; for example, Tool_ShopSet is registered under the
            // string "Tool_ShopSet". Renaming the enum member changes the key, and a lookup by any
            // other string finds nothing.
            builder.RegisterType<View.ToolView_ShopSet>().Named<ToolViewBase>(SysToolEnum.Tool_ShopSet.ToString());
            builder.RegisterType<View.ToolView_DownOrUpgradeTool>().Named<ToolViewBase>(SysToolEnum.Tool_DownOrUpgrade.ToString());
        }

        #endregion
    }
}
