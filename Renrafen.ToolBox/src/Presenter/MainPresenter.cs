/*
 * Acts as the main window's presenter: it wires the main view to the services and sub-presenters
 * resolved through ObjectGetter, then routes every request to open a tool into one of four paths.
 * Those paths are a built-in system page, a web page opened in the browser, an external
 * executable, or a client tool loaded as a view from an assembly. Before a tool that is not a
 * system page is opened, DownloadOrUpdateTool checks it and its dependent modules and may start
 * downloads instead of opening it. The DownloadOrUpgradeFinish handler later reopens the tool,
 * using _relToolDic to map a finished dependency back to the tool that requested it. Message and
 * skin events from other presenters re-run IntialView to refresh the main view.
 */
using System;
using Autofac;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Enums;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.ViewEntity;
using user.Analysis.SDK;
using user.Analysis.SDK.Response;
using System.Web;
using Renrafen.ToolBox.Engine;
using System.IO;
using Renrafen.ToolBox.Business.ViewEntity;
using System.Collections.Generic;
using Renrafen.ToolBox.Business.IView;
using Renrafen.ToolBox.Business.IPresenter;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 主窗体presenter类，与主窗体绑定
    /// </summary>
    class MainPresenter : IMainPresenter
    {
        /// <summary>
        /// Code of the tool that is opened at startup, when all tool pages close, and as the
        /// fallback when another client tool has no loadable view.
        /// </summary>
        private const string DEFAULTTOOL = "XPSP";

        /// <summary>
        /// 主窗体View
        /// </summary>
        private IMainView _mainView = null;
        /// <summary>
        /// 主窗体对应service
        /// </summary>
        private IMainService _mainService = null;
        /// <summary>
        /// 消息获取service
        /// </summary>
        private IMsgGetService _msgGetService = null;
        /// <summary>
        /// 程序集加载Presenter
        /// </summary>
        private IAssemblyLoaderPresenter _assemblyLoaderPresenter = null;
        /// <summary>
        /// 工具下载或更新Presenter
        /// </summary>
        private IDownOrUpgradeToolPresenter _downloadOrUpdatePresenter = null;
        /// <summary>
        /// 获取工具基础数据的Presenter
        /// </summary>
        private IToolBaseDataPresenter _toolBaseDataPresenter = null;

        /// <summary>
        /// 主工具必须依赖的工具列表
        /// </summary>
        private Dictionary<string, string> _relToolDic = null;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="mainService">主窗体对应service</param>
        /// <param name="downloadOrUpdatePresenter">工具下载或更新Presenter</param>
        /// <param name="assemblyLoaderPresenter">程序集加载Presenter</param>
        /// <param name="toolBaseDataPresenter">获取工具基础数据的Presenter</param>
        /// <param name="mainView">主窗体对应View</param>
        /// <param name="msgGetService">消息获取service</param>
        public MainPresenter(IMainService mainService, 
            IDownOrUpgradeToolPresenter downloadOrUpdatePresenter, 
            IAssemblyLoaderPresenter assemblyLoaderPresenter,
            IToolBaseDataPresenter toolBaseDataPresenter,
            IMainView mainView, 
            IMsgGetService msgGetService)
        {
            // The view gets a back-reference so its user actions call into this presenter, so the
            // view must not be used before this constructor runs.
            _mainView = mainView;
            _mainView.Presenter = this;

            _mainService = mainService;

            _downloadOrUpdatePresenter = downloadOrUpdatePresenter;
            _assemblyLoaderPresenter = assemblyLoaderPresenter;
            _toolBaseDataPresenter = toolBaseDataPresenter;

            _msgGetService = msgGetService;

            _relToolDic = new Dictionary<string, string>();

            // Downloads run asynchronously in the download presenter, and this handler is the only
            // place that reopens a tool after its files (or a dependency's files) finish.
            _downloadOrUpdatePresenter.DownloadOrUpgradeFinish += new DownloadOrUpgradeFinishEventHandler(downloadOrUpdatePresenter_DownloadOrUpgradeFinish);

            _msgGetService.HaveGetMsg += new HaveGetMsgHandler(_msgGetService_HaveGetMsg);
            _msgGetService.HaveGetMsgPolling += new HaveGetMsgPollingHandler(_msgGetService_HaveGetMsgPolling);

            // The message presenter is resolved separately rather than injected; its ViewHided
            // event refreshes the main view so counts and skin stay current after the message
            // window closes.
            IMsgPresenter msgPresenter = ObjectGetter.GetPresenter<IMsgPresenter>();
            msgPresenter.ViewHided += new System.EventHandler(msgPresenter_ViewHided);
        }

        /// <summary>
        /// 消息轮询获取到消息
        /// </summary>
        /// <param name="msgList"></param>
        private void _msgGetService_HaveGetMsgPolling(System.Collections.Generic.IList<DbEntity.Sys_msg> msgList)
        {
            MsgPollingStart(msgList);
        }

        private void _msgGetService_HaveGetMsg(System.Collections.Generic.IList<DbEntity.Sys_msg> msgList)
        {
            // Each pushed batch of messages is shown in the reminder window, and then the main
            // view is rebuilt.
            IMsgRemindPresenter msgRemindPresenter = ObjectGetter.GetPresenter<IMsgRemindPresenter>();
            msgRemindPresenter.ShowMsg(msgList);

            IntialView();
        }

        /// <summary>
        /// False until IntialView has run once; from then on the view is initialised with an empty
        /// string in place of dateFlag.
        /// </summary>
        private bool _initial = false;

        /// <summary>
        /// 初始化视图
        /// </summary>
        private void IntialView()
        {
            // IntialView runs many times (start, skin change, new message, message window hidden),
            // so the handler is removed before it is added to keep exactly one subscription.
            ISkinPresenter skinPresenter = ObjectGetter.GetPresenter<ISkinPresenter>();
            try//俩者 有可能会 未订阅 所以此处try下 不进异常前 先订阅一下 防止未订阅时 链接有问题的时候  出现异常
            {
                skinPresenter.SkinChanged -= new EventHandler(presenter_SkinChanged);
                skinPresenter.SkinChanged += new EventHandler(presenter_SkinChanged);
            }
            catch (Exception ex) { Log.WriteLog(ex); }

            // Skin background, system code and version are re-read on every call, so a skin change
            // is picked up by simply calling this method again.
            string curSkinBackFile = skinPresenter.GetCurSkinBackFile();

            string sysCode = null;
            string sysVer = _mainService.GetMainVer(out sysCode);

            int maxMsgNoReadCountInDb = 0;

            string dateFlag = string.Empty;

            // Only the first call passes dateFlag; every later call passes an empty string and
            // leaves _initial set.
            if (_initial)
            {
                _mainView.Initial(sysCode, sysVer, curSkinBackFile, "",
                    maxMsgNoReadCountInDb);
            }
            else
            {
                _mainView.Initial(sysCode, sysVer, curSkinBackFile, dateFlag,
                    maxMsgNoReadCountInDb);
                _initial = true;
            }
        }

        private void presenter_SkinChanged(object sender, EventArgs e)
        {
            IntialView();
        }

        /// <summary>
        /// 获取工具启动目录
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        private string GetToolStartPath(string toolCode)
        {
            // Builds the tool's install folder with a trailing separator; for example a domain
            // directory of "D:\Box\" and code "ABC" give "D:\Box\Tool\ABC\". The failure branch of
            // the download handler tests these folders with Directory.Exists.
            return AppConfig.CurrentDomainDirectory + "Tool" + Path.DirectorySeparatorChar + toolCode + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 轮询方式获取到消息时的处理
        /// </summary>
        /// <param name="msgList"></param>
        private void MsgPollingStart(System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_msg> msgList)
        {
            // Messages are keyed by Content, so duplicates collapse and the first title wins; for
            // example two messages with content "A" and titles "t1" then "t2" give {"A": "t1"}.
            System.Collections.Generic.IDictionary<string, string> msgDic = new System.Collections.Generic.Dictionary<string, string>();
            if (msgList != null
                && msgList.Count > 0)
            {
                foreach (Sys_msg msg in msgList)
                {
                    if (!msgDic.Keys.Contains(msg.Content))
                    {
                        msgDic.Add(msg.Content, msg.Title);
                    }
                }

                // The view is updated only when at least one message arrived; a null or empty list
                // leaves the current polling display untouched.
                _mainView.MsgPollingInitial(msgDic);
            }
        }

        /// <summary>
        /// 虾皮上货助理开始执行
        /// </summary>
        /// <param name="defaultToolCode"></param>
        /// <param name="resetup"></param>
        public void Start(string defaultToolCode, bool resetup)
        {
            // Order matters: the view is initialised before the default tool page is added, and
            // the message service starts only after that page exists, so incoming messages find a
            // built view.
            IntialView();
            OpenTool(DEFAULTTOOL,"虾皮商品管理",null);

            StartAutoService();

            // The use dialog is shown last, after the default tool and the message service are
            // already running.
            _mainView.ShowUseDialog();
        }

        /// <summary>
        /// 启动自动服务
        /// </summary>
        private void StartAutoService()
        {
            _msgGetService.Start();
        }

        private Process StartProcess(string startupPath,string fileName)
        { 
            // Returns null when starting fails, because the exception is logged and swallowed;
            // callers here ignore the returned process.
            Process p=null;
            try
            {
                ProcessStartInfo sInfo = new ProcessStartInfo();
                sInfo.WorkingDirectory = startupPath;
                sInfo.FileName = fileName;
                p = Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            return p;
        }

        /// <summary>
        /// 打开功能
        /// </summary>
        /// <param name="toolCode">功能编码</param>
        /// <param name="toolName">功能名称</param>
        /// <param name="args">参数</param>
        public void OpenTool(string toolCode, string toolName,string[] args)
        {
            // Codes that map to a SysToolEnum value are built-in pages resolved from the
            // container; every other code is looked up as a tool record through the main service.
            SysToolEnum sysTool = SysToolEnumGetter.GetSysTool(toolCode);
            if (sysTool != SysToolEnum.None)
            {
                ToolViewBase toolView=GetSysToolViewBase(sysTool.ToString(), toolName, args);
                if (toolView != null)
                {
                    toolView.Args = args;
                    toolView.OpenTool();
                }
                // The page is displayed by code even when no view could be obtained, which leaves
                // the decision about a missing page to the main view.
                _mainView.DisplayPage(toolCode, args);
            }
            else
            {
                // An unknown tool code redirects to the shop settings page instead of opening
                // nothing.
                Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
                if (tool == null)
                {
                    OnOpenShopSet();
                }
                else
                {
                    if (string.IsNullOrEmpty(toolName))
                    {
                        toolName = tool.Name;
                    }

                    // Tool.Types is an int compared against ToolTypeEnum values; a type that
                    // matches none of the three branches falls through with no action.
                    if (tool.Types == Convert.ToInt32(ToolTypeEnum.WebType))
                    {
                        OpenWebTool(tool);
                    }
                    else if (tool.Types == Convert.ToInt32(ToolTypeEnum.OuterType))
                    {
                        string startFile = string.Empty;

                        // args[0] is accepted as the executable only if it exists and ends with
                        // ".exe" in any letter case; for example "C:\x\a.txt" is cleared to empty,
                        // which forces the download or startup-file path below.
                        if (args != null && args.Length > 0)
                        {
                            startFile = args[0];
                            if (!string.IsNullOrEmpty(startFile))
                            {
                                if (!System.IO.File.Exists(startFile))
                                {
                                    startFile = string.Empty;
                                }
                            }
                            if (!string.IsNullOrEmpty(startFile))
                            {
                                if (!startFile.EndsWith(".exe",StringComparison.OrdinalIgnoreCase))
                                {
                                    startFile = string.Empty;
                                }
                            }
                        }

                        // With no usable file from args, DownloadOrUpdateTool may return a file
                        // chosen by the user or start a download; on false the start file is
                        // cleared so nothing is launched now.
                        if (string.IsNullOrEmpty(startFile))
                        {
                            bool downloadOrUpgradeSuc = DownloadOrUpdateTool(toolCode, toolName,tool.IndexUrl, tool.Types,
                                out startFile);
                            if (!downloadOrUpgradeSuc)
                            {
                                startFile = string.Empty;
                            }
                        }

                        if (!string.IsNullOrEmpty(startFile))
                        {
                            try
                            {
                                // The chosen executable is stored in the user config under the
                                // tool's code before launching.
                                ConfigData.SetUserConfig("AppConfig", "StartupFile", tool.Code, startFile);

                                // Process lookup uses the file name without extension; for example
                                // "D:\T\foo.exe" looks for processes named "foo", and the first
                                // match is restored instead of starting a second instance.
                                string startProcName = Path.GetFileNameWithoutExtension(startFile);
                                Process[] procs = Process.GetProcessesByName(startProcName);
                                if (procs.Length > 0)
                                {
                                    //发送消息
                                    WindowsApi.ShowProcess(procs[0], WindowsApi.ShowWindowFlags.Restore);
                                }
                                else
                                {
                                    // The executable's own folder is used as the working directory
                                    // so it resolves relative files from where it is installed.
                                    StartProcess(Path.GetDirectoryName(startFile),
                                        Path.GetFileName(startFile));
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.WriteLog("启动程序" + toolName + "出现异常", ex);
                            }
                        }
                    }
                    else if (tool.Types == Convert.ToInt32(ToolTypeEnum.ClientType))
                    {
                        // A client tool that already has a page in the main view is only brought
                        // to the front; no download check or reload happens.
                        ToolViewBase toolView = _mainView.GetToolView(toolCode, args);
                        if (toolView != null)
                        {
                            _mainView.DisplayPage(toolCode, args);
                        }
                        else
                        {
                            string startFile = string.Empty;
                            bool downloadOrUpgradeSuc = false;
                            // An args[0] that converts to true means the caller has already
                            // decided to open without checking; the download handler passes
                            // {"true"} after a failed download to open the files that are already
                            // installed.
                            if (args != null && args.Length > 0)
                            {
                                downloadOrUpgradeSuc = DataConvert.ToBoolean(args[0]);
                            }
                            if (!downloadOrUpgradeSuc)
                            {
                                downloadOrUpgradeSuc = DownloadOrUpdateTool(toolCode, toolName, tool.IndexUrl, tool.Types,
                                    out startFile);
                            }
                            if (downloadOrUpgradeSuc)
                            {
                                // The tool is opened only when NeedOrderHighVer returns false for
                                // it; a true result stops the open at this point.
                                if (!RenrafenData.NeedOrderHighVer(tool.Code, tool.Name, true))
                                {
                                    OpenClientTool(tool);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 创建并打开封面广告
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        /// <param name="args"></param>
        public void OpenAdvert(string toolCode, string toolName, string[] args)
        {
            // Follows the same routing as OpenTool but calls OpenAdvert on the view instead of
            // OpenTool, so the cover advert is shown.
            SysToolEnum sysTool = SysToolEnumGetter.GetSysTool(toolCode);
            if (sysTool != SysToolEnum.None)
            {
                ToolViewBase toolView = GetSysToolViewBase(sysTool.ToString(), toolName, args);
                if (toolView != null)
                {
                    toolView.Args = args;
                    toolView.OpenAdvert();
                }
                _mainView.DisplayPage(toolCode, args);
            }
            else
            {
                Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
                // Unlike OpenTool, an unknown code here does nothing rather than falling back to
                // the shop settings page.
                if (tool != null)
                {
                    if (string.IsNullOrEmpty(toolName))
                    {
                        toolName = tool.Name;
                    }

                    if (tool.Types == Convert.ToInt32(ToolTypeEnum.WebType))
                    {
                        OpenWebTool(tool);
                    }
                    else if (tool.Types == Convert.ToInt32(ToolTypeEnum.OuterType))
                    {
                        string startFile = string.Empty;

                        if (args != null && args.Length > 0)
                        {
                            startFile = args[0];
                            if (!string.IsNullOrEmpty(startFile))
                            {
                                if (!System.IO.File.Exists(startFile))
                                {
                                    startFile = string.Empty;
                                }
                            }
                            if (!string.IsNullOrEmpty(startFile))
                            {
                                if (!startFile.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                                {
                                    startFile = string.Empty;
                                }
                            }
                        }

                        if (string.IsNullOrEmpty(startFile))
                        {
                            bool downloadOrUpgradeSuc = DownloadOrUpdateTool(toolCode, toolName, tool.IndexUrl, tool.Types,
                                out startFile);
                            if (!downloadOrUpgradeSuc)
                            {
                                startFile = string.Empty;
                            }
                        }

                        if (!string.IsNullOrEmpty(startFile))
                        {
                            try
                            {
                                ConfigData.SetUserConfig("AppConfig", "StartupFile", tool.Code, startFile);

                                string startProcName = Path.GetFileNameWithoutExtension(startFile);
                                Process[] procs = Process.GetProcessesByName(startProcName);
                                if (procs.Length > 0)
                                {
                                    //发送消息
                                    WindowsApi.ShowProcess(procs[0], WindowsApi.ShowWindowFlags.Restore);
                                }
                                else
                                {
                                    StartProcess(Path.GetDirectoryName(startFile),
                                           Path.GetFileName(startFile));
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.WriteLog("启动程序" + toolName + "出现异常", ex);
                            }
                        }
                    }
                    else if (tool.Types == Convert.ToInt32(ToolTypeEnum.ClientType))
                    {
                        // For an already loaded client tool the page is shown first and then its
                        // advert; a freshly loaded tool goes through OpenClientTool, which calls
                        // OpenTool on the view rather than OpenAdvert.
                        ToolViewBase toolView = _mainView.GetToolView(toolCode, args);
                        if (toolView != null)
                        {
                            _mainView.DisplayPage(toolCode, args);
                            toolView.OpenAdvert();
                        }
                        else
                        {
                            string startFile = string.Empty;
                            bool downloadOrUpgradeSuc = false;
                            if (args != null && args.Length > 0)
                            {
                                downloadOrUpgradeSuc = DataConvert.ToBoolean(args[0]);
                            }
                            if (!downloadOrUpgradeSuc)
                            {
                                downloadOrUpgradeSuc = DownloadOrUpdateTool(toolCode, toolName, tool.IndexUrl, tool.Types,
                                    out startFile);
                            }
                            if (downloadOrUpgradeSuc)
                            {
                                if (!RenrafenData.NeedOrderHighVer(tool.Code, tool.Name, true))
                                {
                                    OpenClientTool(tool);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 打开设置
        /// </summary>
        public void OnSet()
        {
            ISetPresenter setPresenter = ObjectGetter.GetPresenter<ISetPresenter>();
            setPresenter.Start();
        }

        /// <summary>
        /// 打开关于
        /// </summary>
        public void OnAbout()
        {
            IAboutPresenter aboutPresenter = ObjectGetter.GetPresenter<IAboutPresenter>();
            aboutPresenter.Start();
        }

        /// <summary>
        /// 退出时调用
        /// </summary>
        public int OnEixt(bool useCanSelect)
        {
            // A result of 0 means exit may proceed; when the user is not offered a choice the
            // result stays 0, so the pre-exit step always runs.
            int result = 0;
            if (useCanSelect)
            {
                IExitAppPresenter exitAppPresenter = ObjectGetter.GetPresenter<IExitAppPresenter>();
                result = exitAppPresenter.Start();
            }
            // Any non-zero value from the exit dialog is returned unchanged and skips the pre-exit
            // step, leaving the decision to the caller.
            if (result == 0)
            {
                ExcBeforeExit();
            }
            return result;
        }

        /// <summary>
        /// 退出之前执行的方法
        /// </summary>
        private void ExcBeforeExit()
        {
        }

        /// <summary>
        /// 所有的tool都被关闭时
        /// </summary>
        public void OnAllToolPageClosed()
        {
            // Closing the last tool page reopens the default tool, so the main window is never
            // left empty.
            OpenTool(DEFAULTTOOL, "商品管理", null);
        }

        public void OnOpenStartPage()
        {
            OpenTool(DEFAULTTOOL, "商品管理", null);
        }

        /// <summary>
        /// 打开设置
        /// </summary>
        public void OnOpenShopSet()
        {
            OpenTool(SysToolEnum.Tool_ShopSet.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_ShopSet), null);
        }

        /// <summary>
        /// 依赖工具是否在下载或更新中
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        private bool RelToolInDownloadOrUpgrade(string toolCode)
        {
            // Reverse lookup in _relToolDic: collects every dependency code whose requesting tool
            // is toolCode.
            IList<string> key = new List<string>();
            foreach (var item in _relToolDic)
            {
                if (item.Value == toolCode)
                {
                    key.Add(item.Key);
                }
            }

            // True if any of those dependencies is still downloading; for example with
            // {"C1":"T","C2":"T"} and C2 in progress, the result for "T" is true, so T is not
            // reopened yet.
            bool inDownloadOrUpgrade=false;
            foreach (string item in key)
            {
                if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(item))
                {
                    inDownloadOrUpgrade=true;
                    break;
                }
            }

            return inDownloadOrUpgrade;
        }

        /// <summary>
        /// 下载或升级完成
        /// </summary>
        /// <param name="downloadOrUpgradeSuc"></param>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        private void downloadOrUpdatePresenter_DownloadOrUpgradeFinish(bool downloadOrUpgradeSuc, string toolCode, string toolName)
        {
            // Both branches first map a finished dependency back to the tool that requested it,
            // then act only when neither the tool nor any of its other dependencies is still
            // downloading.
            if (downloadOrUpgradeSuc == false)
            {
                try
                {
                    string oldToolCode=string.Empty;
                    // oldToolCode keeps the dependency's code so the folder check below can
                    // require that both the dependency and the requesting tool are already
                    // installed.
                    if (_relToolDic.ContainsKey(toolCode))
                    {
                        oldToolCode = toolCode;

                        string val = _relToolDic[toolCode];
                        // The mapping entry is removed as soon as it is read, so one finish event
                        // reopens the requesting tool at most once.
                        _relToolDic.Remove(toolCode);

                        Tool_productsInfo tempTool = _mainService.GetToolByCode(val);
                        if (tempTool != null)
                        {
                            toolCode = tempTool.Code;
                            toolName = tempTool.Name;
                        }
                    }

                    // Waiting here means the last download to finish is the one that triggers
                    // reopening the tool.
                    if (!string.IsNullOrEmpty(toolCode)
                        && !_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode)
                        && !RelToolInDownloadOrUpgrade(toolCode))
                    {
                        Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
                        if (tool != null)
                        {
                            if (tool.Types == Convert.ToInt32(ToolTypeEnum.ClientType))
                            {
                                // The offer to open anyway is made only for client tools whose
                                // install folder exists; when the failure came from a dependency,
                                // that dependency's folder must also exist.
                                if ((Directory.Exists(GetToolStartPath(toolCode)) && !string.IsNullOrEmpty(oldToolCode) && Directory.Exists(GetToolStartPath(oldToolCode)))
                                    || (Directory.Exists(GetToolStartPath(toolCode)) && string.IsNullOrEmpty(oldToolCode)))
                                {
                                    DialogResult result = XtraMessageBox.Show("工具[" + toolName + "]下载或升级失败！" + Environment.NewLine +
                                                        "建议您重启虾皮上货助理后，再次下载升级该工具；您也可以现在就打开工具，但使用时可能会有问题！" + Environment.NewLine +
                                                        "您是否现在就要打开工具[" + toolName + "]？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                    if (result == DialogResult.Yes)
                                    {
                                        // The view is loaded here only as a probe that the
                                        // assembly still yields a view; OpenTool loads its own
                                        // instance, and this one is disposed afterwards.
                                        ToolViewBase toolView = GetOuterToolViewBase(toolCode, toolName);
                                        if (toolView != null)
                                        {
                                            // Passing "true" as args[0] makes OpenTool skip
                                            // DownloadOrUpdateTool for the client tool, so the
                                            // failed download is not restarted.
                                            OpenTool(toolCode, toolName,new string[]{"true"});

                                            // The download page is closed only when no other
                                            // download is still running.
                                            if (!(_downloadOrUpdatePresenter.DownloadOrUpgradeCount() > 0))
                                            {
                                                _mainView.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString());
                                            }

                                            toolView.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                }
            }
            else
            {
                try
                {
                    // On success the same dependency-to-tool mapping is applied before deciding
                    // what to reopen.
                    if (_relToolDic.ContainsKey(toolCode))
                    {
                        string val = _relToolDic[toolCode];
                        _relToolDic.Remove(toolCode);

                        Tool_productsInfo tempTool = _mainService.GetToolByCode(val);
                        if (tempTool != null)
                        {
                            toolCode = tempTool.Code;
                            toolName = tempTool.Name;
                        }
                    }

                    if (!string.IsNullOrEmpty(toolCode) 
                        && !_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode)
                        && !RelToolInDownloadOrUpgrade(toolCode))
                    {
                        Tool_productsInfo tool = _mainService.GetToolByCode(toolCode);
                        if (tool != null)
                        {
                            // External executables are reopened directly; OpenTool runs its
                            // download check again and can then find the start file.
                            if (tool.Types == Convert.ToInt32(ToolTypeEnum.OuterType))
                            {
                                XtraMessageBox.Show("工具[" + toolName + "]已下载或升级完成");
                                OpenTool(toolCode, toolName,null);
                                if (!(_downloadOrUpdatePresenter.DownloadOrUpgradeCount() > 0))
                                {
                                    _mainView.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString());
                                }
                            }
                            else
                            {
                                // Client tools are probed for a loadable view first; if none is
                                // returned, the download page is closed when idle and the default
                                // tool is opened instead.
                                ToolViewBase toolView = GetOuterToolViewBase(toolCode, toolName);
                                if (toolView != null)
                                {
                                    XtraMessageBox.Show("工具[" + toolName + "]已下载或升级完成");
                                    OpenTool(toolCode, toolName, null);

                                    if (!(_downloadOrUpdatePresenter.DownloadOrUpgradeCount() > 0))
                                    {
                                        _mainView.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString());
                                    }

                                    toolView.Dispose();
                                }
                                else
                                {
                                    if (!(_downloadOrUpdatePresenter.DownloadOrUpgradeCount() > 0))
                                    {
                                        _mainView.CloseToolView(SysToolEnum.Tool_DownOrUpgrade.ToString());
                                    }

                                    OpenTool(DEFAULTTOOL, "商品管理", null);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                }
            }
        }

        /// <summary>
        /// 打开网页式工具
        /// </summary>
        /// <param name="tool"></param>
        private void OpenWebTool(Tool_productsInfo tool)
        {
            // A web tool with no index URL throws; neither this method nor OpenTool catches it, so
            // it reaches OpenTool's caller.
            string toolIndex = tool.IndexUrl;
            if (string.IsNullOrEmpty(toolIndex))
            {
                throw new Exception("web工具[" + tool.Name + "]未提供首页地址");
            }
            UrlUtil.OpenUrlUseDefaultBrowser(toolIndex);

            // Use is counted locally and reported through the analysis SDK only after the browser
            // has been asked to open the page.
            _mainService.UpdateUseNumer(tool.Code);

            UploadFunUse(tool);
        }

        /// <summary>
        /// 上传工具使用
        /// </summary>
        /// <param name="tool"></param>
        private void UploadFunUse(Tool_productsInfo tool)
        {
            if (tool != null)
            {
                // The response from the analysis SDK is received but not examined, so a failed
                // report does not change what the user sees.
                FunUseResponse response = null;
                user.Analysis.SDK.ApiClient.UploadFunUse(GatherBaseInfo.AdminName,
                    GatherBaseInfo.AdminPwd, GatherBaseInfo.LoginId, tool.Code, tool.Name, 1,
                    "0", System.DateTime.Now, true,out response);
            }
        }

        /// <summary>
        /// 打开客户端式工具
        /// </summary>
        /// <param name="tool"></param>
        private void OpenClientTool(Tool_productsInfo tool)
        {
            // Client tools are loaded through the assembly loader; a null view means the tool's
            // assembly did not yield a view.
            ToolViewBase toolView = GetOuterToolViewBase(tool.Code,tool.Name);
            if (toolView == null)
            {
                // Without a loadable view, other tools fall back to the default tool, and the
                // default tool falls back to the shop settings page.
                if (tool.Code != DEFAULTTOOL)
                {
                    OpenTool(DEFAULTTOOL, "商品管理",  null);
                }
                else if (tool.Code == DEFAULTTOOL)
                {
                    OnOpenShopSet();
                }
            }
            else
            {
                // InitialTool reports which base data the tool needs, and only a non-empty list
                // starts the base-data presenter.
                IList<ToolBaseDataTypeEnum> toolBaseDataTypeList = null;
                toolView.InitialTool(out toolBaseDataTypeList);

                if (toolBaseDataTypeList != null && toolBaseDataTypeList.Count > 0)
                {
                    _toolBaseDataPresenter.Start(toolBaseDataTypeList);
                }

                // The tab image comes from the tool record's picture bytes when present, otherwise
                // from the default resource image.
                if (tool.Pic != null)
                {
                    toolView.Img = ImageUtil.ConvertBytesToImg(tool.Pic);
                }
                else
                {
                    toolView.Img = Business.Properties.Resources.图片搬家;
                }
                // The view is added with focus and displayed before OpenTool is called on it, so
                // the tool opens inside a visible page.
                _mainView.AddToolView(toolView, true);
                _mainView.DisplayPage(tool.Code, null);
                toolView.OpenTool();

                // Use is counted and reported only after a successful load; the fallback branches
                // above record nothing.
                _mainService.UpdateUseNumer(tool.Code);

                UploadFunUse(tool);
            }
        }

        /// <summary>
        /// 下载或更新工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        /// <param name="urlOrExeName"></param>
        /// <param name="toolType"></param>
        /// <returns>true 可以继续打开工具； false 打开工具时再做处理</returns>
        private bool DownloadOrUpdateTool(string toolCode, string toolName, string urlOrExeName, int toolType, out string startFile)
        {
            // Dependencies are checked before the tool itself, and any dependency that needs files
            // starts a download and shows the download page.
            IList<Tool_rel> tool_RelList = _mainService.GetRelToolsByCode(toolCode);

            //由于基础包中的DDGJ.Common.dll合并到了DDKTTX中，为了减少下载时间，暂时进行特殊处理
            //如果是拍多多打单小助手，且存在基础包就不从DDKTTX中下载相关内容了
            string ddgjCommonPath = AppConfig.CurrentDomainDirectory + "Tool//DDGJCommon//DDGJ.Common.dll";

            if (toolCode == "PDDZHULIITEM" && File.Exists(ddgjCommonPath))
            {
                tool_RelList = _mainService.GetRelToolsByCode("DDKTTX");
            }

            // needUpgrade starts true and becomes false once any dependency or the tool itself is
            // downloading or needs files; the method returns true only when everything is current,
            // or when the user picks an existing file for an external tool.
            bool needUpgrade = true;
            IList<Renrafen.ApiClient.Upgrade.FileBean> downFileList = null;
            startFile = string.Empty;
            if (tool_RelList != null && tool_RelList.Count > 0)
            {
                // The startFile out value is overwritten by each NeedDownloadOrUpgrade call, so
                // the value left at the end comes from the last such call.
                for (int i = 0; i < tool_RelList.Count; i++)
                {
                    if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(tool_RelList[i].Reltoolcode))
                    {
                        needUpgrade = false;
                    }
                    else if(_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(tool_RelList[i].Reltoolcode, out downFileList, out startFile))
                    {
                        // An assembly that is already loaded cannot be replaced in the running
                        // process, so the user is told to restart and the open is abandoned.
                        needUpgrade = false;
                        if (_assemblyLoaderPresenter.IsLoaded(tool_RelList[i].Reltoolcode))
                        {
                            XtraMessageBox.Show("由于虾皮上货助理公共模块需要升级，请重启虾皮上货助理后，再打开本工具");
                            return false;
                        }
                        if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(tool_RelList[i].Reltoolcode))
                        {
                            // Records which tool asked for this dependency, so the finish handler
                            // can reopen that tool; a second tool needing the same dependency
                            // overwrites the entry.
                            _relToolDic[tool_RelList[i].Reltoolcode] = toolCode;
                            _downloadOrUpdatePresenter.DownloadOrUpgradeTool(tool_RelList[i].Reltoolcode, "公共模块", downFileList);
                        }

                        OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
                    }
                }
            }

            // The tool's own files get the same treatment as its dependencies: skip if already
            // downloading, otherwise start a download when files are needed.
            if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
            {
                needUpgrade = false;
            }
            else if (_downloadOrUpdatePresenter.NeedDownloadOrUpgrade(toolCode, out downFileList, out startFile))
            {
                needUpgrade = false;
                if (_assemblyLoaderPresenter.IsLoaded(toolCode))
                {
                    XtraMessageBox.Show("[" + toolName + "]需要升级后才能使用，请重启虾皮上货助理后，再打开[" + toolName + "]");
                    return false;
                }
                // External tools first show a dialog where the user can start a download or point
                // at an existing executable; client tools download without asking.
                if (toolType == Convert.ToInt32(ToolTypeEnum.OuterType))
                {
                    if (_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
                    {
                        OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
                    }
                    else
                    {
                        // The dialog is modal; ok means download, and otherwise a non-empty
                        // fileName is a file the user chose to start instead.
                        ISelectStartupFileView selectStartupFileView = ObjectGetter.GetView<ISelectStartupFileView>();

                        bool ok;
                        string fileName;
                        selectStartupFileView.ShowViewUseDialog(toolCode, toolName, urlOrExeName, true,out ok,out fileName);
                        // After a download starts the method falls through and, with startFile
                        // usually empty for an external tool, returns false so the finish handler
                        // opens it later.
                        if (ok)
                        {
                            if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
                            {
                                _downloadOrUpdatePresenter.DownloadOrUpgradeTool(toolCode, toolName, downFileList);
                            }
                            OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade), null);
                        }
                        else
                        {
                            // A chosen file is returned at once with true, bypassing the download.
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                startFile = fileName;
                                return true;
                            }
                            startFile = string.Empty;
                            return false;
                        }
                    }
                }
                else//客户端式工具
                {
                    // A client tool that needs files always starts its download and shows the
                    // download page, then returns false through needUpgrade.
                    if (!_downloadOrUpdatePresenter.InDownloadOrUpgrade(toolCode))
                    {
                        _downloadOrUpdatePresenter.DownloadOrUpgradeTool(toolCode, toolName, downFileList);
                    }
                    OpenTool(SysToolEnum.Tool_DownOrUpgrade.ToString(), SysToolEnumGetter.GetSysToolNameByEnum(SysToolEnum.Tool_DownOrUpgrade),null);
                }
            }

            // An external tool with no start file cannot be launched, so false is returned even
            // when nothing needed downloading.
            if(toolType==Convert.ToInt32(ToolTypeEnum.OuterType) 
                && string.IsNullOrEmpty(startFile)){
                return false;
            }
            return needUpgrade;
        }

        /// <summary>
        /// 获取系统工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        /// <returns></returns>
        private ToolViewBase GetSysToolViewBase(string toolCode, string toolName, string[] args)
        {
            // An existing page for the code is reused; only a missing one is created from the
            // container and added to the main view.
            ToolViewBase toolView = _mainView.GetToolView(toolCode, args);
            if (toolView == null)
            {
                toolView = CreateSysToolView(toolCode, toolName, args);
                bool setFocus = true;
                // The download page is added without taking focus, so starting a download does not
                // pull the user away from the current tab.
                if (toolCode == SysToolEnum.Tool_DownOrUpgrade.ToString())
                {
                    setFocus = false;
                }
                _mainView.AddToolView(toolView, setFocus);
                return toolView;
            }
            else
            {
                return toolView;
            }
        }

        /// <summary>
        /// 创建系统工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="toolName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private ToolViewBase CreateSysToolView(string toolCode, string toolName, string[] args)
        {
            ToolViewBase toolView = null;
            // Autofac's ResolveNamed uses the SysToolEnum name as the registration key and throws
            // if no view is registered under it.
            object obj = ObjectGetter.Container.ResolveNamed<ToolViewBase>(toolCode);
            if (obj != null
                && obj is ToolViewBase)
            {
                toolView = obj as ToolViewBase;
            }
            // A resolved view gets its code, caption, args and tab image before it is added to the
            // main view.
            if (toolView != null)
            {
                toolView.Code = toolCode;
                toolView.Caption = toolName;
                toolView.Args = args;
                toolView.Img = GetSysToolImg(toolCode);
            }
            return toolView;
        }

        /// <summary>
        /// 获取系统工具小图标
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        private System.Drawing.Image GetSysToolImg(string toolCode)
        {
            // A null or empty code gets the default image.
            if (string.IsNullOrEmpty(toolCode))
            {
                return Business.Properties.Resources.图片搬家;
            }
            // Codes are trimmed and lower-cased on both sides, so " tool_shopset " and
            // "Tool_ShopSet" match the same image.
            toolCode = toolCode.Trim().ToLower();
            if (toolCode== SysToolEnum.Tool_DownOrUpgrade.ToString().ToLower().Trim())
            {
                return Business.Properties.Resources.下载升级;
            }
            else if (toolCode == SysToolEnum.Tool_ShopSet.ToString().ToLower().Trim())
            {
                return Business.Properties.Resources.run32_32;
            }
            else
            {
                return Business.Properties.Resources.图片搬家;
            }
        }

        /// <summary>
        /// 获取外部工具view
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        private ToolViewBase GetOuterToolViewBase(string toolCode, string toolName)
        {
            // An empty code returns null without asking the assembly loader.
            ToolViewBase toolView = null;
            if (string.IsNullOrEmpty(toolCode))
            {
                return toolView;
            }
            // The loader returns null when it has no view for the code; callers treat null as
            // "cannot open" and fall back.
            toolView = _assemblyLoaderPresenter.GetToolView(toolCode);
            if (toolView != null)
            {
                toolView.Code = toolCode;
                toolView.Caption = toolName;
            }
            return toolView;
        }

        public void OnChangeSkin()
        {
            ISkinPresenter skinPresenter = ObjectGetter.GetPresenter<ISkinPresenter>();
            skinPresenter.StartChangeSkin();
        }

        public void OnViewMsg()
        {
            IMsgPresenter msgPresenter = ObjectGetter.GetPresenter<IMsgPresenter>();
            msgPresenter.Start(string.Empty);
        }

        /// <summary>
        /// msgPresenter ViewHided
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void msgPresenter_ViewHided(object sender, EventArgs e)
        {
            // Closing the message window rebuilds the main view.
            IntialView();
        }

        public void OnHelp()
        {
            // The help URL comes from configuration and is opened in the default browser as read.
            string url=AppConfig.GetConfig("AppConfig", "Url", "Help");
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        public void OnAsk()
        {
            // Feedback is attributed to the current tool unless its code contains "Tool_" in any
            // letter case, which the built-in system pages such as Tool_ShopSet and
            // Tool_DownOrUpgrade do; those fall back to the fixed code "LINGGOU".
            ToolViewBase toolView = _mainView.GetCurrentTool();

            string mainToolName = "虾皮上货助理";
            string mainToolCode = "LINGGOU";
            if (toolView != null && toolView.Code.IndexOf("Tool_",StringComparison.OrdinalIgnoreCase)<0)
            {
                mainToolName = toolView.Caption;
                mainToolCode = toolView.Code;
            }

            string url=AppConfig.GetConfig("AppConfig", "Url", "FeedBack");
            // Code and name are URL-encoded before being appended as query parameters, so names
            // with spaces or non-ASCII characters survive in the link.
            url = UrlUtil.AddParmToUrl(url, "proCode", HttpUtility.UrlEncode(mainToolCode));
            url = UrlUtil.AddParmToUrl(url, "proName", HttpUtility.UrlEncode(mainToolName));
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        public void OnLinkToRenrafen()
        {
            RenrafenData.OpenLinkToRenrafen();
        }

        public void OnChangePwd()
        {
            IPwdPresenter pwdPresenter = ObjectGetter.GetPresenter<IPwdPresenter>();
            pwdPresenter.Start();
        }

        public Dictionary<string, DateTime> OnGetShopDeadLines()
        {
            // Passes through the main service's shop deadline map, keyed by string and valued by
            // date, unchanged.
            return _mainService.GetShopDeadLines();
        }
    }
}
