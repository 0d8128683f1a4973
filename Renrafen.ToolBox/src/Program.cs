/*
 * Starts the WinForms application. It enables visual styles, then builds the Autofac container and
 * stores it in ObjectGetter for later lookups. Finally it resolves the program presenter and hands
 * it the command-line arguments.
 */
using System;
using System.Windows.Forms;
using Autofac;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Register;

namespace Renrafen.ToolBox
{
    /// <summary>
    /// 程序入口：用各 Register 建好容器交给 ObjectGetter，再由 ProgramPresenter 启动
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The container has to be stored before the next line, because GetPresenter resolves
            // from it.
            ObjectGetter.Container = BuildContainer();
            ObjectGetter.GetPresenter<IProgramPresenter>().Start(args);
        }

        /// <summary>
        /// 按 Dao、Service、Presenter、View 的顺序注册后建容器
        /// </summary>
        internal static IContainer BuildContainer()
        {
            ContainerBuilder builder = new ContainerBuilder();
            // In Autofac, when two registrations supply the same service the later one becomes the
            // default, so this order decides which layer's registration wins.
            IRegisterBase[] registers = new IRegisterBase[] { new DaoRegister(), new ServiceRegister(), new PresenterRegister(), new ViewRegister() };
            foreach (IRegisterBase register in registers)
            {
                register.AddRegister(builder);
            }
            return builder.Build();
        }
    }
}
