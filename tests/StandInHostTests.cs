using System;
using System.IO;
using System.Reflection;
using Autofac;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using ServiceStandIn;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.IService;

namespace Tests
{
    /// <summary>
    /// The host as its start sets it up (container, database upgrade, ProgramPresenter's Initial), with
    /// its settings file pointing at a stand-in server on a free port over a data folder of its own;
    /// the fixed addresses of outside services reach the stand-in as through the program's proxy setting.
    /// </summary>
    public abstract class StandInHostTests : IDisposable
    {
        protected readonly string _dataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        private readonly string _settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
        private readonly StandInServer _server;
        private readonly System.Net.IWebProxy _oldProxy = System.Net.WebRequest.DefaultWebProxy;

        /// <param name="dataFiles">the files of the stand-in's data set it serves</param>
        /// <param name="domains">the settings' AppConfig content for the stand-in's address</param>
        protected StandInHostTests(string userName, string[] dataFiles, Func<string, string> domains)
        {
            Directory.CreateDirectory(_dataDir);
            foreach (string name in dataFiles)
            {
                File.Copy(Path.Combine(AppConfig.CurrentDomainDirectory, "Data", name + ".json"), Path.Combine(_dataDir, name + ".json"));
            }
            File.WriteAllText(Path.Combine(_dataDir, "Sequences.json"), "{\"seq-" + userName + "\":\"" + userName + "\"}");
            _server = new StandInServer(0, _dataDir);
            _server.Start();
            string url = "http://127.0.0.1:" + _server.Port;
            File.WriteAllText(_settings, "<config><AppConfig>" + domains(url) + "</AppConfig></config>");
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(url);
            ObjectGetter.Container = Renrafen.ToolBox.Program.BuildContainer();
            string curVer, lastVer;
            ObjectGetter.GetService<IUpgradeToolBoxService>().GetToolBoxCode(out curVer, out lastVer);
            ObjectGetter.GetService<IUpdateDbService>().UpdateDb(curVer, lastVer);
            CurrentLoginUser.UserName = userName;
            CurrentLoginUser.Sequence = "seq-" + userName;
            // the start's own settings step: service domains, SSFX app, statistics address, ToolServer
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("Initial", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program, null);
        }

        /// <summary>
        /// the goods tool joins the host's container as the tool loader does, with its database in the data folder
        /// </summary>
        protected void JoinTool()
        {
            ContainerBuilder builder = new ContainerBuilder();
            new Shopee.ZhuliItem.Register.DaoRegister().AddRegister(builder);
            new Shopee.ZhuliItem.Register.ServiceRegister().AddRegister(builder);
            new Shopee.ZhuliItem.Register.PresenterRegister().AddRegister(builder);
#pragma warning disable 618
            builder.Update(ObjectGetter.Container);
#pragma warning restore 618
            CommonData.ToolCode = "XPSPGGMK";
            CommonData.ConnString = "Data Source=" + Path.Combine(_dataDir, "tool.sdf");
            ObjectGetter.GetService<IToolService>().CreateToolDb();
        }

        public virtual void Dispose()
        {
            System.Net.WebRequest.DefaultWebProxy = _oldProxy;
            _server.Dispose();
            File.Delete(_settings);
            try { Directory.Delete(_dataDir, true); } catch { }
        }
    }
}
