/*
 * Registers each data-access class against its interface in an Autofac container builder, so a
 * service that resolves an IDao interface gets the matching class. No registration here sets a
 * lifetime, so Autofac's default applies and each resolve builds a new instance. Implementations
 * come from both the Dao and Business.Dao namespaces, and each is paired with the interface from
 * the matching IDao namespace.
 */
using Autofac;
using Autofac.Builder;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Register
{
    public class DaoRegister:IRegisterBase
    {
        #region IRegisterBase 成员

        /// <summary>
        /// This must run before the builder is built, because registrations added after Build are
        /// not part of the container it produced.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            #region dao
            // Each class is registered with As only, so it can be resolved through its interface
            // but not through its own concrete type.
            builder.RegisterType<Dao.ToolServer.ProductDataDao>().As<IDao.ToolServer.IProductDataDao>();
            builder.RegisterType<Dao.ToolServer.ShopDataDao>().As<IDao.ToolServer.IShopDataDao>();
            builder.RegisterType<Dao.ToolServer.ConfigDataDao>().As<IDao.ToolServer.IConfigDataDao>();
            builder.RegisterType<Dao.ToolServer.SysDataDao>().As<IDao.ToolServer.ISysDataDao>();
            builder.RegisterType<Dao.ToolServer.BaseDataDao>().As<IDao.ToolServer.IBaseDataDao>();
            builder.RegisterType<Dao.ToolServer.DownloadOrUpdatePropertyDao>().As<IDao.ToolServer.IDownloadOrUpdatePropertyDao>();
            // Business.Dao classes are bound to Business.IDao interfaces, so consumers of those
            // interfaces must take them from that namespace and not from IDao.
            builder.RegisterType<Business.Dao.ChargeDao>().As<Business.IDao.IChargeDao>();
            builder.RegisterType<Dao.LoginDao>().As<IDao.ILoginDao>();
            builder.RegisterType<Business.Dao.PwdDao>().As<Business.IDao.IPwdDao>();
            builder.RegisterType<Dao.SysBaseDataDao>().As<IDao.ISysBaseDataDao>();
            builder.RegisterType<Dao.MainDao>().As<IDao.IMainDao>();
            builder.RegisterType<Dao.AssemblyLoaderDao>().As<IDao.IAssemblyLoaderDao>();
            builder.RegisterType<Dao.DownOrUpgradeToolDao>().As<IDao.IDownOrUpgradeToolDao>();
            builder.RegisterType<Dao.ExceptionDao>().As<IDao.IExceptionDao>();
            builder.RegisterType<Dao.AssemblyLoaderDao>().As<IDao.IAssemblyLoaderDao>();
            builder.RegisterType<Dao.ToolBaseDataDao>().As<IDao.IToolBaseDataDao>();
            builder.RegisterType<Dao.FindToolDao>().As<IDao.IFindToolDao>();
            builder.RegisterType<Dao.StartPageDao>().As<IDao.IStartPageDao>();
            builder.RegisterType<Dao.SelectPrdSortDao>().As<IDao.ISelectPrdSortDao>();
            builder.RegisterType<Dao.SelectShopSortsDao>().As<IDao.ISelectShopSortsDao>();
            builder.RegisterType<Dao.ShopSetDao>().As<IDao.IShopSetDao>();
            builder.RegisterType<Dao.ViewToolDao>().As<IDao.IViewToolDao>();
            builder.RegisterType<Dao.UpdateDbDao>().As<IDao.IUpdateDbDao>();
            builder.RegisterType<Dao.MsgDao>().As<IDao.IMsgDao>();
            builder.RegisterType<Business.Dao.SetDao>().As<Business.IDao.ISetDao>();

            #endregion

        }

        #endregion
    }
}
