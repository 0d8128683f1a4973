/*
 * Gives static access to the Autofac container built at startup. Every getter is a single call on
 * Container, so Container must be assigned before any of them runs. A type with no registration
 * makes Autofac throw its resolution exception instead of returning null.
 */
using Autofac;

namespace Renrafen.ToolBox.Common
{
    /// <summary>
    /// 从程序启动时建好的 Autofac 容器中取对象：presenter、service、dao、view 都由它取得
    /// </summary>
    public static class ObjectGetter
    {
        /// <summary>
        /// 容器，程序启动时在各 Register 注册完后建好并赋给这里
        /// </summary>
        public static IContainer Container { get; set; }

        /// <summary>
        /// All four unnamed getters share the same body; the method name only documents intent, and
        /// any registered type resolves through any of them.
        /// </summary>
        public static T GetPresenter<T>()
        {
            return Container.Resolve<T>();
        }

        public static T GetService<T>()
        {
            return Container.Resolve<T>();
        }

        public static T GetDao<T>()
        {
            return Container.Resolve<T>();
        }

        public static T GetView<T>()
        {
            return Container.Resolve<T>();
        }

        /// <summary>
        /// 取按名称注册的 presenter
        /// </summary>
        public static T GetPresenterByName<T>(string name)
        {
            // ResolveNamed succeeds only if T was registered under exactly this name.
            return Container.ResolveNamed<T>(name);
        }

        /// <summary>
        /// 取按名称注册的 service
        /// </summary>
        public static T GetServiceByName<T>(string name)
        {
            return Container.ResolveNamed<T>(name);
        }
    }
}
