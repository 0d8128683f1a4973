/*
 * Exercises the host program's start-up through its Autofac container, against the local SQL
 * Server CE database and local HTTP servers. xUnit creates a new instance for each test, so the
 * constructor rebuilds ObjectGetter.Container before every test. The tests still share global
 * state: AppConfig's settings file, the database file, and statics such as
 * CurrentLoginUser.Sequence and UpgradeService.Domain. Several tests write that state and remove
 * it in finally blocks. A test that aims a client at a local server first writes the settings file
 * and then reads the domain back through AppConfig.GetConfig, so the URL arrives the way a real
 * setting would. The shared ToolServer collection makes xUnit run these tests one at a time with
 * the other classes that touch the same statics.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autofac;
using Microsoft.CSharp;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Presenter;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.View;
using ServiceStandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host's start: its container, the local database on first and later starts, the base
    /// data download from the stand-in server, and a refused sign-in.
    /// </summary>
    [Collection("ToolServer")]
    public class HostStartTests
    {
        /// <summary>
        /// Runs before each test, because xUnit builds a new instance per test, so each test
        /// resolves its services from a freshly built container.
        /// </summary>
        public HostStartTests()
        {
            ObjectGetter.Container = Renrafen.ToolBox.Program.BuildContainer();
        }

        /// <summary>
        /// Binds a listener to port 0 so the system picks an unused loopback port, reads that port
        /// back from LocalEndpoint, and stops the listener so the caller can bind the port itself.
        /// </summary>
        private static int FreePort()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Opens a new Session on the configured database type and connection string on each call;
        /// the tests create one per query instead of holding a connection.
        /// </summary>
        private static Session Db()
        {
            return new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn);
        }

        /// <summary>
        /// ToolServer's data objects, created on this thread so that its invoke label is pumped here
        /// </summary>
        private static void InitialToolServer()
        {
            IContainer c = ObjectGetter.Container;
            // Every data object comes from the container built in the constructor, so ToolServer
            // works on the same services and database as the rest of the test.
            ToolServer.Initial(c.Resolve<IBaseData>(), c.Resolve<IProductData>(), c.Resolve<IShopData>(), c.Resolve<IConfigData>(),
                c.Resolve<ISysData>(), c.Resolve<IAPITaobao>(), c.Resolve<IRenrafenData>(), c.Resolve<IAPIPDD>(), c.Resolve<IAPIShopee>());
        }

        [Fact]
        public void DatabaseIsCreatedAndUpgradedOnFirstStartAndLeftAloneOnTheSecond()
        {
            // The file path is whatever follows the first '=' in the connection string, with
            // backslashes turned into forward slashes; for example "Data Source=Db\x.sdf" gives
            // "Db/x.sdf". File.Delete does nothing when the file is absent, and deleting it makes
            // UpdateDb start from no database at all.
            string dbFile = AppConfig.SqlServerCe_Conn.Substring(AppConfig.SqlServerCe_Conn.IndexOf('=') + 1).Replace('\\', '/');
            File.Delete(dbFile);
            IUpgradeToolBoxService upgradeToolBoxService = ObjectGetter.GetService<IUpgradeToolBoxService>();
            IUpdateDbService updateDbService = ObjectGetter.GetService<IUpdateDbService>();
            string curVersion, lastVersion;
            // Supplies the current and last versions that both UpdateDb calls below receive
            // unchanged.
            upgradeToolBoxService.GetToolBoxCode(out curVersion, out lastVersion);

            Assert.True(updateDbService.UpdateDb(curVersion, lastVersion));
            Assert.True(File.Exists(dbFile));
            int tables = Db().ExecuteScalarToInt("select count(*) from INFORMATION_SCHEMA.TABLES");
            // More than 60 tables shows that the whole base schema was built, not just a handful
            // of tables.
            Assert.True(tables > 60);
            // the upgrade script's own blocks ran on top of the base schema
            Assert.Equal(0, Db().GetCount<Pdd_sort>("1=1"));
            // These rows are written between the two starts; the second UpdateDb must leave them
            // readable. Insert returns the stored shop, whose Id is used for the lookups.
            Db().Insert(new Sys_user { Username = "first-start", Rememberpwd = false, Latestlogintime = DateTime.Now });
            Sys_shop shop = Db().Insert(new Sys_shop { Name = "s", ShopeeShopId = "123", ServiceRate = 3.8m });
            Assert.Equal("123", Db().GetEntityByKey<Sys_shop>(shop.Id).ShopeeShopId);

            // This is a second start with the same versions. The table count must not change and
            // both rows must still be there, so this start may neither rebuild nor drop the
            // database.
            Assert.True(updateDbService.UpdateDb(curVersion, lastVersion));
            Assert.Equal(tables, Db().ExecuteScalarToInt("select count(*) from INFORMATION_SCHEMA.TABLES"));
            Assert.NotNull(Db().GetFristEntityByWhere<Sys_user>("username={0}", "first-start"));
            Assert.Equal("123", Db().GetEntityByKey<Sys_shop>(shop.Id).ShopeeShopId);
        }

        [Fact]
        public void UpgradeHasTheUpdaterRecordTheServicesNewVersionOnceTheProgramHasEnded()
        {
            string settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
            // The version record that the updater is expected to rewrite; the test seeds it and
            // reads it back through GetToolBoxCode.
            string record = AppConfig.CurrentDomainDirectory + "updateConfig.xml";
            // the program (Upgrade hands the updater the running exe, which here must end): it calls Upgrade as
            // the start does and ends; started again (without arguments) it only leaves a mark
            string program = AppConfig.CurrentDomainDirectory + "UpgradeRun.exe";
            // Marker file that the child program writes when it is started with no arguments.
            string restarted = program + ".restarted";
            // Type.GetType with throwOnError true makes a missing RenrafenToolBox assembly or type
            // throw in the child. The child then never reaches the restart, and the wait below
            // times out instead of passing.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = program },
                "static class P { static void Main(string[] a) { if (a.Length == 0) { System.IO.File.WriteAllText(\"" + restarted + "\", \"\"); return; }"
                + " System.Type t = System.Type.GetType(\"Renrafen.ToolBox.Service.UpgradeToolBoxService, RenrafenToolBox\", true);"
                + " t.GetMethod(\"Upgrade\").Invoke(System.Activator.CreateInstance(t), null); } }");
            // A compile error fails the test at this point, before any server or process is
            // started.
            Assert.Empty(built.Errors);
            string dataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDir);
            // The server offers LINGGOU at 5.02.13 while the record says 5.02.12, so an upgrade is
            // due.
            File.WriteAllText(Path.Combine(dataDir, "Versions.json"), "{\"LINGGOU\":{\"Version\":\"5.02.13\",\"MustUpdate\":false,\"Url\":\"\",\"Files\":[]}}");
            File.WriteAllText(record, "<config><proCode>LINGGOU</proCode><curVer>5.02.12</curVer><lastVer></lastVer></config>");
            try
            {
                // The server is given port 0, and the port it actually uses is read from Port
                // after Start.
                using (StandInServer server = new StandInServer(0, dataDir))
                {
                    server.Start();
                    File.WriteAllText(settings, "<config><AppConfig><Domain><Upgrade>http://127.0.0.1:" + server.Port + "</Upgrade></Domain></AppConfig></config>");
                    // Aims the upgrade client at the local server by reading the domain back from
                    // the settings file just written.
                    Renrafen.ApiClient.Upgrade.UpgradeService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "Upgrade");
                    IUpgradeToolBoxService service = ObjectGetter.GetService<IUpgradeToolBoxService>();
                    bool mustUpgrade;
                    Assert.True(service.NeedUpgrade(out mustUpgrade));

                    // The "upgrade" argument sends the child down the Upgrade branch, run under
                    // Mono. The loop then polls every 200 ms for up to 30 s, at most about 150
                    // checks, until the marker shows the program was started again.
                    Process.Start("mono", "\"" + program + "\" upgrade");
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (!File.Exists(restarted) && DateTime.Now < end)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                    Assert.True(File.Exists(restarted));
                    string curVersion, lastVersion;
                    // After the restart, the record should name the served version as current and
                    // the old current version (5.02.12) as last. Since the current version now
                    // equals the served one, NeedUpgrade turns false.
                    service.GetToolBoxCode(out curVersion, out lastVersion);
                    Assert.Equal("5.02.13", curVersion);
                    Assert.Equal("5.02.12", lastVersion);
                    Assert.False(service.NeedUpgrade(out mustUpgrade));
                }
            }
            finally
            {
                // Runs whether or not the test passed. File.Delete on a file that was never
                // created, such as the marker, does nothing.
                File.Delete(settings);
                File.Delete(record);
                File.Delete(program);
                File.Delete(restarted);
                Directory.Delete(dataDir, true);
            }
        }

        [Fact]
        public void BaseDataFromTheStandInLandsInItsTables()
        {
            // Calls the DAO's UpdateDb with an empty list and an empty dictionary so the tables
            // exist before rows are written or cleared.
            ObjectGetter.GetDao<Renrafen.ToolBox.IDao.IUpdateDbDao>().UpdateDb(new List<string>(), new Dictionary<string, bool>());
            // Emptied so that the final count check can pass only if this run's download wrote
            // update records.
            Db().ExecuteNonQuery("delete from sys_dataUpdateInfo");
            // The random suffix keeps the name assertions from matching rows left by earlier runs.
            string platform = "平台" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string dataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDir);
            // Reply files that the server answers from its data directory. Both carry Id 9001,
            // which the assertions look up afterwards.
            File.WriteAllText(Path.Combine(dataDir, "SysInfoGetUpdate.json"),
                "{\"DataList\":[{\"Id\":9001,\"Name\":\"" + platform + "\",\"Del\":0,\"Modifytime\":\"2024-05-01 00:00:00\"}]}");
            File.WriteAllText(Path.Combine(dataDir, "GetToolProduct.json"),
                "{\"Tool_productsInfoList\":[{\"Id\":9001,\"Code\":\"" + platform + "\",\"Name\":\"工具\",\"Types\":3,\"Del\":0,\"Modifytime\":\"2024-05-01 00:00:00\"}]}");
            int port = FreePort();
            string settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
            File.WriteAllText(settings, "<config><AppConfig><Domain><Login>http://127.0.0.1:" + port + "</Login></Domain></AppConfig></config>");
            try
            {
                // The server's port is read back from the settings file, so it listens exactly
                // where the Login domain points.
                using (StandInServer server = new StandInServer(ServiceStandIn.Program.PortFromSettings(settings), dataDir))
                {
                    server.Start();
                    Renrafen.ApiClient.Upgrade.UpgradeService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "Login");
                    // Gives the session a sequence, which a sign-in would otherwise set; the
                    // refused sign-in test expects it to stay null.
                    CurrentLoginUser.Sequence = "seq";
                    InitialToolServer();
                    // The assertions run after the server has been disposed, so Start has to
                    // finish the download and the table writes before it returns.
                    ObjectGetter.GetPresenter<ISysBaseDataPresenter>().Start();
                }
            }
            finally
            {
                File.Delete(settings);
            }
            Sys_sysInfo info = Db().GetEntityByKey<Sys_sysInfo>(9001);
            Assert.Equal(platform, info.Name);
            Assert.NotNull(Db().GetFristEntityByWhere<Tool_productsInfo>("code={0}", platform));
            Assert.True(Db().GetCount<Sys_dataUpdateInfo>("1=1") > 0);
        }

        [Fact]
        public void RefusedSignInKeepsTheFormUpAndTheMainWindowClosed()
        {
            ObjectGetter.GetDao<Renrafen.ToolBox.IDao.IUpdateDbDao>().UpdateDb(new List<string>(), new Dictionary<string, bool>());
            string userName = "refused" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Cleared so that the assertion below can show the refused sign-in set nothing.
            CurrentLoginUser.Sequence = null;
            string errText = null;
            int step = 0;
            // A Windows Forms timer ticks on this thread's message loop. The test relies on that
            // loop running while LoginUseForm has the form up, so the ticks can drive the form
            // from inside that call.
            Timer timer = new Timer();
            timer.Interval = 300;
            // Ticks that come before the login form is open return early. The first tick with the
            // form open fills the first two text boxes in control order with the user name and
            // password and clicks the button with the given text. A later tick captures the first
            // label whose text starts with the given prefix, cancels the form and stops the timer.
            timer.Tick += delegate
            {
                LoginView view = Application.OpenForms.OfType<LoginView>().FirstOrDefault();
                if (view == null) return;
                TextBox[] boxes = view.Controls.OfType<TextBox>().ToArray();
                if (step == 0)
                {
                    boxes[0].Text = userName;
                    boxes[1].Text = "pwd";
                    view.Controls.OfType<Button>().First(b => b.Text == "登录").PerformClick();
                    step = 1;
                }
                else
                {
                    errText = view.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault(t => t.StartsWith("登录失败"));
                    // Setting DialogResult on a form shown with ShowDialog closes it, which lets
                    // LoginUseForm return.
                    view.DialogResult = DialogResult.Cancel;
                    timer.Stop();
                }
            };
            timer.Start();
            // no sign-in service answers: the sign-in is refused
            bool signedIn = ObjectGetter.GetPresenter<ILoginPresenter>().LoginUseForm();
            timer.Dispose();

            // A refused sign-in must return false, show an error label, leave the sequence null,
            // save no user row and never open a MainView.
            Assert.False(signedIn);
            Assert.NotNull(errText);
            Assert.Null(CurrentLoginUser.Sequence);
            Assert.Null(Db().GetFristEntityByWhere<Sys_user>("username={0}", userName));
            Assert.Empty(Application.OpenForms.OfType<MainView>());
        }

        [Fact]
        public void SignInNamesTheUserOfTheHostsUseRecords()
        {
            ObjectGetter.GetDao<Renrafen.ToolBox.IDao.IUpdateDbDao>().UpdateDb(new List<string>(), new Dictionary<string, bool>());
            string settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
            // Any path ending in /Login gets a sequence and user id 7; every other request gets an
            // empty JSON object.
            using (LocalServer server = new LocalServer((req, body) => req.Url.AbsolutePath.EndsWith("/Login") ? "{\"Sequence\":\"s\",\"UserId\":7}" : "{}"))
            {
                // LocalServer.Url ends in '/', which is trimmed before it goes into the Login
                // domain.
                File.WriteAllText(settings, "<config><AppConfig><Domain><Login>" + server.Url.TrimEnd('/') + "</Login></Domain></AppConfig></config>");
                string errMsg;
                try
                {
                    // Casts to the concrete LoginPresenter to call Login with an explicit user
                    // name and password.
                    Assert.True(((LoginPresenter)ObjectGetter.GetPresenter<ILoginPresenter>()).Login("record-user", "pwd", false, false, out errMsg));
                }
                finally
                {
                    File.Delete(settings);
                }
                // The UserId of 7 from the reply must end up in GatherBaseInfo.LoginId.
                Assert.Equal(7, Renrafen.ToolBox.Business.ViewEntity.GatherBaseInfo.LoginId);
                // Aims the analysis client at the same server so the use record lands in Bodies;
                // the URL is reset to null right after the call.
                user.Analysis.SDK.ApiClient.ServerUrl = server.Url;
                IMainPresenter main = ObjectGetter.GetPresenter<IMainPresenter>();
                // UploadFunUse is non-public, so it is found and invoked through reflection with a
                // product entity.
                main.GetType().GetMethod("UploadFunUse", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(main, new object[] { new Tool_productsInfo { Code = "XPSP", Name = "虾皮商品管理" } });
                user.Analysis.SDK.ApiClient.ServerUrl = null;
                // The last body received must be the use record, carrying the signed-in name and
                // the login id as the string "7".
                Newtonsoft.Json.Linq.JObject record = Newtonsoft.Json.Linq.JObject.Parse(server.Bodies.Last());
                Assert.Equal("record-user", (string)record["AdminName"]);
                Assert.Equal("7", (string)record["LoginId"]);
            }
        }
    }
}
