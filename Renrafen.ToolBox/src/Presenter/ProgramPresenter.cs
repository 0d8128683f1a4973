/*
 * Runs application startup as one ordered sequence. It handles an already running copy, fixes IE
 * settings and COM registration, applies a skin, configures service endpoints and shared tool
 * services, installs exception handling, checks the hosts file, adjusts network settings and
 * upgrades the local database. It then logs in, checks for upgrades, fetches base data, syncs a
 * server time offset and opens the main window. Several steps end startup early by returning, any
 * exception is logged and mapped to a user message, and Application.Exit runs whenever Start
 * leaves.
 */
using System;
using System.Text;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;
using Renrafen.CommonUtil;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Renrafen.ToolBox.Engine;
using System.Diagnostics;
using Renrafen.ToolBox.Tool;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using CatchTaobaoSDK;
using Alibaba.Api;
using System.IO;
using System.Text.RegularExpressions;
using Renrafen.ToolBox.Service.ToolServer;
using Autofac;

namespace Renrafen.ToolBox.Presenter
{
    class ProgramPresenter : IProgramPresenter
    {
        private IProgramService _programService = null;
        public ProgramPresenter(IProgramService programService)
        {
            _programService = programService;
        }
        //判断是否已经有应用程序在运行
        private bool JudgeAppIsRun(bool restart)
        {
            string curName = Process.GetCurrentProcess().ProcessName;	//观察名称，有的时候后缀.vshost或者exe
            Process[] myProcess = Process.GetProcessesByName(curName);
            // Nothing happens unless another process shares this process's name, so a lone
            // instance gets false at once. The method returns true only when this instance must
            // stop.
            if (myProcess.Length > 1)
            {
                // Without restart the user is asked. OK kills the other instances and lets startup
                // go on. Cancel brings the other instances' windows back to normal, calls
                // Application.Exit and returns true.
                if (!restart)
                {
                    foreach (Process i in myProcess)
                    {
                        // The current process is excluded by Id, and processes reporting no
                        // handles are passed over.
                        if (i.HandleCount > 0 && i.Id != Process.GetCurrentProcess().Id)
                        {
                            DialogResult drs = DevExpress.XtraEditors.XtraMessageBox.Show("虾皮上货助理正在运行中，单击“确定”可以重新启动。您确定需要重新启动虾皮上货助理吗？", "虾皮上货助理提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (drs == DialogResult.OK)
                            {
                                for (int j = 0; j < myProcess.Length; j++)
                                {
                                    if (myProcess[j].Id != Process.GetCurrentProcess().Id)
                                    {
                                        // Kill failures are swallowed, so one process that cannot
                                        // be ended does not abort startup.
                                        try { myProcess[j].Kill(); }
                                        catch { }
                                    }
                                }
                              
                            }
                            else
                            {
                                for (int j = 0; j < myProcess.Length; j++)
                                {
                                    if (myProcess[j].Id != Process.GetCurrentProcess().Id)
                                    {
                                        WindowsApi.ShowProcess(myProcess[j], WindowsApi.ShowWindowFlags.ShowNormal);
                                    }
                                }
                                Application.Exit();
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // When a restart was requested, the other instances are killed without asking
                    // and startup continues with false.
                    for (int j = 0; j < myProcess.Length; j++)
                    {
                        if (myProcess[j].Id != Process.GetCurrentProcess().Id)
                        {
                            try { myProcess[j].Kill(); }
                            catch { }
                        }
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Start installs this as the global server certificate callback, so HTTPS connections are
        /// accepted only when the certificate shows no policy errors.
        /// </summary>
        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        # region IProgramPresenter 成员

        public void Start(string[] args)
        {
            try
            {
                bool restart = false;//启动时自动关闭正在运行的上货助理
                bool fromsetup = false;
                // Example: args {"a","b","u","resetup"} sets restart and fromsetup. "restart" in
                // the same place sets only restart. With fewer than four arguments neither flag is
                // set.
                if (args != null && args.Length >= 4 && (args[3] == "restart" || args[3] == "resetup"))
                {
                    restart = true;
                    if (args[3] == "resetup")
                    {
                        fromsetup = true;
                    }
                }

                // True means the user kept the running copy, so this instance stops here and only
                // the finally block runs.
                if (JudgeAppIsRun(restart))
                {
                    return;
                }

                // A failed IE registry change only shows a warning; startup continues.
                if (_programService.NeedChangeIEInfo())
                {
                    bool ieResult = _programService.ChangeIEInfo();
                    if (!ieResult)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("注册表修改失败。" + Environment.NewLine
                            + @"请退出360、金山、QQ管家等安全软件后重启多多上货助理再次尝试。" + Environment.NewLine
                            +"或联系企业QQ(800000000)在线客服，协助您解决问题");
                    }
                }

                bool comReg = _programService.RegisterCom();
                // A failed COM registration shows a message and opens a help URL, taken from
                // AppConfig or the built-in default when the config value is empty. Startup then
                // ends.
                if (!comReg)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请首次使用时，以管理员身份运行本系统，以便系统正确注册所需的COM组件");

                    string defaultUrl = AppConfig.GetConfig("AppConfig", "Url", "RegisterCom");
                    if (string.IsNullOrEmpty(defaultUrl)) defaultUrl = "http://www.vendorhome.example";
                    UrlUtil.OpenUrlUseDefaultBrowser(defaultUrl);
                    return;
                }

                //更换皮肤
                ISkinPresenter skinPresenter = ObjectGetter.GetPresenter<ISkinPresenter>();
                // skinPresenter is kept after Start, so the user's saved skin can be applied once
                // login succeeds.
                skinPresenter.Start();

                
                
                // Initial fills the API domains and the static Tool.ToolServer. It must run before
                // anything that uses them, such as the user config read after login.
                Initial();

                //异常捕获
                IExceptionPresenter exceptionPresenter = ObjectGetter.GetPresenter<IExceptionPresenter>();
                exceptionPresenter.Start();

                // A hosts file matching CheckHostFile's pattern shows the repair dialog and ends
                // startup.
                if (!CheckHostFile())
                {
                    Business.View.NeedRepairHostsView view = new Business.View.NeedRepairHostsView();
                    view.ShowDialog();
                    return;
                }

                //连接数设定

                try
                {
                    // The limit is only raised, never lowered. For example, 2 becomes 50 while 100
                    // stays 100. Errors here are logged and startup continues.
                    if (ServicePointManager.DefaultConnectionLimit < 50)
                    {
                        ServicePointManager.DefaultConnectionLimit = 50;
                    }
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);

                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);

                }

                //数据库升级
                IUpdateDbPresenter updateDbPresenter = ObjectGetter.GetPresenter<IUpdateDbPresenter>();
                // The local database is upgraded before login, so login and everything after it
                // see the upgraded schema.
                updateDbPresenter.UpdateDb();

                //登录
                ILoginPresenter loginPresenter = ObjectGetter.GetPresenter<ILoginPresenter>();
                // If login returns false, Start falls through to finally and the application
                // exits.
                bool result = loginPresenter.LoginUseForm();

                if (result)
                {

                    //打开主窗体

                    //更换皮肤
                    string curSkin = Tool.ToolServer.ConfigData.GetUserConfig("AppConfig", "Basic", "Skin", "Caramel");
                    // The saved skin defaults to "Caramel" when the user config has none.
                    skinPresenter.OnChangeSkin(curSkin);


                    //工具箱升级检查
                    bool isUpgrade = false;
                    if (!isUpgrade)
                    {
                        IUpgradeToolBoxPresenter upgradeToolBoxPresenter = ObjectGetter.GetPresenter<IUpgradeToolBoxPresenter>();
                        bool upgradeResult = upgradeToolBoxPresenter.Start();
                        // An upgrade start that returns true ends startup without opening the main
                        // window.
                        if (upgradeResult)
                        {
                            return;
                        }
                    }

                    //下载基础数据
                    ISysBaseDataPresenter baseDataPresenter = ObjectGetter.GetPresenter<ISysBaseDataPresenter>();
                    baseDataPresenter.Start();


                    string url = "";
                    // args[2], when present, is passed to the main window as url. Otherwise url is
                    // an empty string.
                    if (args != null && args.Length > 2)
                    {
                        url = args[2];
                    }

                    // The clock offset is computed before the main window opens, so
                    // DefaultAlibabaClient has it from the first use there.
                    SetTaobaoTimeTs();

                    CTApiExtend.iInitial("YOUR_APP_KEY", "YOUR_APP_SECRET", null, "pdd", "zh"); 

                    //启动主窗体
                    IMainPresenter mainPresenter = ObjectGetter.GetPresenter<IMainPresenter>();
                    // When this call returns, the finally block calls Application.Exit.
                    mainPresenter.Start(url,fromsetup);

                }

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                // The message or stack trace is checked for the Chinese text of a failure to
                // generate a temporary class with result=1, or for an English "unable to" together
                // with "(result=1)". Such errors get a permissions hint and a help page.
                if ((ex.Message != null && (ex.Message.IndexOf("无法生成临时类(result=1)") >= 0  
                    || (ex.Message.IndexOf("unable to", StringComparison.OrdinalIgnoreCase)>=0 && ex.Message.IndexOf("(result=1)", StringComparison.OrdinalIgnoreCase)>=0)
                    ) )
                    || (ex.StackTrace != null && (ex.StackTrace.IndexOf("无法生成临时类(result=1)") >= 0 
                    || (ex.StackTrace.IndexOf("unable to", StringComparison.OrdinalIgnoreCase)>=0 && ex.StackTrace.IndexOf("(result=1)", StringComparison.OrdinalIgnoreCase)>=0))))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("虾皮上货助理启动时出现异常，可能是360杀毒、卡巴斯基等安全软件限制了权限导致的。"+Environment.NewLine+"请根据稍后弹出的网页的提示，解决权限不足的问题", "启动失败");
                    UrlUtil.OpenUrlUseDefaultBrowser("http://faq.vendorhome.example/post/1446.html");
                }
                else if (ex.Message != null && ex.Message.IndexOf("找不到方法") >= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("虾皮上货助理启动出错，即将自动进行升级修复。升级修复后可正常启动");
                    IUpgradeToolBoxService upgradeToolBoxService = ObjectGetter.GetService<IUpgradeToolBoxService>();
                    upgradeToolBoxService.Repare();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("虾皮上货助理启动时出现异常，需要立即关闭。启动失败原因：" + ex.Message, "启动失败");
                }
            }
            finally
            {
                // Runs on every path, including early returns, caught exceptions and the normal
                // return of the main window's Start.
                Application.Exit();
            }
        }

        private bool CheckHostFile()
        {
            try
            {
                string hostFile = System.Environment.SystemDirectory + "\\Drivers\\etc\\hosts";
                if (!File.Exists(hostFile))
                {
                    return true;
                }

                FileInfo fileInfo = new FileInfo(hostFile);

                string content = string.Empty;

                using (FileStream sreader = fileInfo.OpenRead())
                {
                    int fileInfoLength = (int)sreader.Length;
                    if (fileInfoLength > 0)
                    {
                        byte[] readData = new byte[fileInfoLength];
                        sreader.Read(readData, 0, fileInfoLength);
                        // The bytes are decoded with the system's default code page.
                        content = System.Text.Encoding.Default.GetString(readData);
                    }
                    sreader.Close();
                }

                if (string.IsNullOrEmpty(content))
                {
                    return true;
                }

                // Optional whitespace may sit between the address and the host name. The match is
                // searched anywhere in the file text.
                string pattern = @"127\.0\.0\.1[\s|\t]*(www|sop|update|service|img|test|pb|tb|yx)\.(vendorhome\.example|vendorclub\.example)";


                Regex regex = new Regex(pattern);
                MatchCollection match = regex.Matches(content);

                if (match.Count > 0)
                {
                    return false;
                }
            }
            catch(Exception ex)
            {
                // After logging, an error is treated like a file with no match, so startup is not
                // blocked by it.
                Log.WriteLog("检查hosts文件时出现异常", ex);
            }


            return true;
        }

        /// <summary>
        /// The offset is local time minus server time. For example, local 10:00:05 and server
        /// 10:00:00 give +5 seconds. It is stored in DefaultAlibabaClient.TIME_SPAN only when the
        /// response has no error; otherwise the previous value stays.
        /// </summary>
        private void SetTaobaoTimeTs()
        {
            TimeSpan ts = new TimeSpan(0, 0, 0);
            Top.Api.Request.TimeGetRequest req = new Top.Api.Request.TimeGetRequest();
            var client = Renrafen.ToolBox.Service.ToolServer.Taobao.DefaultTopClientExtendFactory.GetTopClient(0);
            Top.Api.Response.TimeGetResponse rsp = client.ExecuteWithRetry(req);
            if (!rsp.IsError)
            {
                ts = DateTime.Now - DataConvert.ToDateTime(rsp.Time);
                DefaultAlibabaClient.TIME_SPAN = ts;
            }
        }

        /// <summary>
        /// Copies endpoint URLs and keys from AppConfig into static fields of the API clients and
        /// caches. ItemService and ShopService both read the Login domain. It then initializes the
        /// engine with its factories, starts the web browser disposer and fills ToolServer last.
        /// </summary>
        private void Initial()
        {
            ApiClient.Photo.PhotoService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "Photo");
            ApiClient.Service.UserService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "UserService");
            ApiClient.Upgrade.UpgradeService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "Upgrade");
            ApiClient.Item.ItemService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            ApiClient.Shop.ShopService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            ApiClient.TopPicMove.TopPicMoveService.Domain = AppConfig.GetConfig("AppConfig", "Domain", "PicMove");
            Business.Service.Cache.SSFXAppInfo.SSFX_REST_URL = AppConfig.GetConfig("AppConfig", "Domain", "SSFX");
            Business.Service.Cache.SSFXAppInfo.SSFX_login_URL = AppConfig.GetConfig("AppConfig", "Domain", "SSFXLogin");
            Business.Service.Cache.SSFXAppInfo.SSFXAppKey = AppConfig.GetConfig("AppConfig", "SSFX", "AppKey");
            Business.Service.Cache.SSFXAppInfo.SSFXAppSecret = AppConfig.GetConfig("AppConfig", "SSFX", "AppSecret");
            user.Analysis.SDK.ApiClient.ServerUrl = AppConfig.GetConfig("AppConfig", "Domain", "Analysis");
            Business.Service.Cache.PddAppInfo.RequestUrl = AppConfig.GetConfig("AppConfig", "Domain", "Pdd");
            PDDSDK.AppInfo.RequestUrl = AppConfig.GetConfig("AppConfig", "Domain", "PddMms");

            //Engine初始化
            BaseEngine.Initial(new Tool.Engine.DataOperate.DataOperateFactory()
                , new Tool.Engine.Operater.UploaderFactory()
                , new Tool.Engine.Operater.GatherFactory());

            //Disposer

            WebBrowserDisposer.StartWebBrowserDisposer();

            InitialToolServer();
        }

        /// <summary>
        /// Resolves each data and API service from the Autofac container and passes them to the
        /// static ToolServer. Alibaba and UpgradeToolDb are assigned separately after
        /// ToolServer.Initial.
        /// </summary>
        private void InitialToolServer()
        {
            Tool.ToolServer.Initial(ObjectGetter.Container.Resolve<IBaseData>()
                , ObjectGetter.Container.Resolve<IProductData>()
                , ObjectGetter.Container.Resolve<IShopData>()
                , ObjectGetter.Container.Resolve<IConfigData>()
                , ObjectGetter.Container.Resolve<ISysData>()
                , ObjectGetter.Container.Resolve<IAPITaobao>()
                , ObjectGetter.Container.Resolve<IRenrafenData>()
                , ObjectGetter.Container.Resolve<IAPIPDD>()
                , ObjectGetter.Container.Resolve<IAPIShopee>());
            Tool.ToolServer.Alibaba = ObjectGetter.Container.Resolve<IAPIAlibaba>();
            Tool.ToolServer.UpgradeToolDb = ObjectGetter.Container.Resolve<IUpgradeToolDb>();
        }

        #endregion
    }
}
