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
        }

        #endregion
    }
}
