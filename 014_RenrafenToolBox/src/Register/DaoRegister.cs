using Autofac;
using Autofac.Builder;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.IEngine;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// Registers each data-access class against its interface so presenters and services can take
    /// them through constructor injection.
    /// </summary>
    public class DaoRegister:IRegisterBase
    {
        #region IRegisterBase 成员

        /// <summary>
        /// Every Dao here is registered without a scope, so each resolve creates a new instance and
        /// none keeps state between callers.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            #region dao
            builder.Register<Dao.ToolServer.ProductDataDao>().As<IDao.ToolServer.IProductDataDao>();
            builder.Register<Dao.ToolServer.ShopDataDao>().As<IDao.ToolServer.IShopDataDao>();
            builder.Register<Dao.ToolServer.ConfigDataDao>().As<IDao.ToolServer.IConfigDataDao>();
            builder.Register<Dao.ToolServer.SysDataDao>().As<IDao.ToolServer.ISysDataDao>();
            builder.Register<Dao.ToolServer.BaseDataDao>().As<IDao.ToolServer.IBaseDataDao>();
            builder.Register<Dao.ToolServer.DownloadOrUpdatePropertyDao>().As<IDao.ToolServer.IDownloadOrUpdatePropertyDao>();
            builder.Register<Business.Dao.ChargeDao>().As<Business.IDao.IChargeDao>();
            builder.Register<Dao.LoginDao>().As<IDao.ILoginDao>();
            builder.Register<Business.Dao.PwdDao>().As<Business.IDao.IPwdDao>();
            builder.Register<Dao.SysBaseDataDao>().As<IDao.ISysBaseDataDao>();
            builder.Register<Dao.MainDao>().As<IDao.IMainDao>();
            builder.Register<Dao.AssemblyLoaderDao>().As<IDao.IAssemblyLoaderDao>();
            builder.Register<Dao.DownOrUpgradeToolDao>().As<IDao.IDownOrUpgradeToolDao>();
            builder.Register<Dao.ExceptionDao>().As<IDao.IExceptionDao>();
            // AssemblyLoaderDao is registered a second time with the same interface. Autofac uses
            // the last registration for a service, so resolving IAssemblyLoaderDao still gives
            // this class.
            builder.Register<Dao.AssemblyLoaderDao>().As<IDao.IAssemblyLoaderDao>();
            builder.Register<Dao.ToolBaseDataDao>().As<IDao.IToolBaseDataDao>();
            builder.Register<Dao.FindToolDao>().As<IDao.IFindToolDao>();
            builder.Register<Dao.StartPageDao>().As<IDao.IStartPageDao>();
            builder.Register<Dao.SelectPrdSortDao>().As<IDao.ISelectPrdSortDao>();
            builder.Register<Dao.SelectShopSortsDao>().As<IDao.ISelectShopSortsDao>();
            builder.Register<Dao.ShopSetDao>().As<IDao.IShopSetDao>();
            builder.Register<Dao.ViewToolDao>().As<IDao.IViewToolDao>();
            builder.Register<Dao.UpdateDbDao>().As<IDao.IUpdateDbDao>();
            builder.Register<Dao.MsgDao>().As<IDao.IMsgDao>();
            // Some Dao types come from the Business namespace and others from the ToolBox one. The
            // prefix picks which assembly's class is bound.
            builder.Register<Business.Dao.SetDao>().As<Business.IDao.ISetDao>();

            #endregion

        }

        #endregion
    }
}
