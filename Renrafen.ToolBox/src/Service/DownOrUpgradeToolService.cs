/*
 * Checks whether a tool needs downloading or updating, and runs those jobs on one background
 * worker thread. For local tools the check compares the recorded version and the files on disk
 * against the upgrade server. For web tools it looks for an existing start file. StartDownOrUpdate
 * adds entries to static wait dictionaries keyed by tool code and starts DownOrUpdate if no worker
 * is running. The worker starts a job whenever fewer than two are running and polls each
 * DownOrUpgradeTool every 300 ms, raising progress events and then a finish event once a job
 * stops. Events go through ToolServer.InvokeLabel so handlers run on that control's thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 下载工具服务
    /// </summary>
    internal class DownOrUpgradeToolService : BaseServiceForDownOrUpgrade, IDownOrUpgradeToolService, IServiceBase
    {
        #region 成员变量
        /// <summary>
        /// Tool code to tool name for tools that are queued but not yet started. Queuing the same
        /// code again replaces the name instead of adding a second entry. The field is static, so
        /// every instance shares one queue.
        /// </summary>
        private static Dictionary<string, string> _waitDownOrUpdateTool = new Dictionary<string, string>(); 

        /// <summary>
        /// Per queued tool code, the file list the caller supplied (possibly null). It is handed to
        /// DownOrUpgradeTool.Start when the worker takes the tool out of the queue.
        /// </summary>
        private static Dictionary<string, IList<Renrafen.ApiClient.Upgrade.FileBean>> _waitDownOrUpdateToolFiles = new Dictionary<string, IList<Renrafen.ApiClient.Upgrade.FileBean>>(); 

        /// <summary>
        /// Guards additions to the wait queue, the worker taking a tool out of it and its snapshot.
        /// </summary>
        private static readonly object _waitLock = new object();
        /// <summary>
        /// 正在下载或者升级的工具
        /// </summary>
        private static Dictionary<string, DownOrUpgradeTool> _inDownOrUpdateTool = new Dictionary<string, DownOrUpgradeTool>();
       
        /// <summary>
        /// 是否运行
        /// </summary>
        private static bool _run = false;        

        /// <summary>
        /// 下载升级工具dao
        /// </summary>
        private IDownOrUpgradeToolDao _downOrUpgradeToolDao = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// The dao serves product and version lookups here, and the worker passes it to every
        /// DownOrUpgradeTool it creates.
        /// </summary>
        public DownOrUpgradeToolService(IDownOrUpgradeToolDao downOrUpgradeToolDao)
        {
            _downOrUpgradeToolDao = downOrUpgradeToolDao;
        } 
        #endregion

        #region IDownOrUpgradeToolService 接口实现方法

        /// <summary>
        /// 获取工具当前版本和最新版本
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public Tool_version GetToolVer(string toolCode)
        {
            return _downOrUpgradeToolDao.GetToolVer(toolCode);
        }

        /// <summary>
        /// 根据工具编码获取工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public Tool_productsInfo GetToolByCode(string toolCode)
        {
            return _downOrUpgradeToolDao.GetToolByCode(toolCode);
        }

        /// <summary>
        /// 根据具体工具，判断是否需要更新，返回待下载以及更新列表
        /// </summary>
        /// <param name="toolCode">具体工具编码</param>
        /// <param name="files">返回待下载以及更新列表</param>
        /// <param name="startFile">启动文件，当工具为网页类型时，需要该返回参数</param>
        /// <returns>是否需要下载并安装</returns>
        public bool NeedDownloadOrUpdate(string toolCode, out IList<Renrafen.ApiClient.Upgrade.FileBean> files, out string startFile)
        {
            // Both outputs are set before any early return, so callers on the false paths get an
            // empty list and an empty start file, never unassigned values.
            startFile = string.Empty;
            files = new List<Renrafen.ApiClient.Upgrade.FileBean>();

            // An unknown tool code yields no product, and nothing is downloaded.
            Tool_productsInfo tool = _downOrUpgradeToolDao.GetProduct(toolCode);
            if (tool == null)
            {
                return false;
            }

            // Type 1 is reported as needing nothing. Only types 0 and 2 can reach a true result.
            if (tool.Types == 1)
            {
                return false;
            }

            if (tool.Types == 0)
            {
                #region 本地
                // Local tool with no version row: treated as never installed, so it returns true
                // with an empty file list.
                Tool_version toolVer = _downOrUpgradeToolDao.GetToolVer(toolCode);
                if (toolVer == null)
                {
                    return true;
                }
                // A version row exists but the tool folder is gone. The recorded version is reset
                // to "0.00.00" so later checks compare from zero, and an update is reported.
                if (!Directory.Exists(GetToolStartPath(toolCode)))
                {
                    _downOrUpgradeToolDao.InsertOrUpdateToolVersion(toolCode, "0.00.00");
                    return true;
                }

                bool hotfixNoUpdate = false;
                string fallmessage = "";
                bool result = true;
                // result starts true and is forced to true if the server call throws, so an
                // unreachable server leads to an update attempt rather than a silent skip.
                try
                {
                    result = Renrafen.ApiClient.Upgrade.UpgradeService.NeedUpdate(toolCode, toolVer.Curver, string.Empty, out hotfixNoUpdate, out fallmessage, out files);
                }
                catch
                {
                    //联网更新失败，说明联不上服务器
                    result = true;
                }

                //即便是最新版本，本地也确实少文件，则设置为更新
                files = GetFilesNotExist(files, toolCode);
                // files now holds only entries that are missing on disk or fail the checksum test.
                // Any such entry forces true even if the server said the version is current.
                // Example: the server lists 5 files and 1 is absent, so Count is 1 and the result
                // is true. Conversely, when the server asks for an update but all 5 files are
                // present, the list is empty and the result stays true.
                if (files != null && files.Count > 0)
                {
                    result = true;
                }
                return result;
                #endregion
            }
            else if (tool.Types == 2)
            {
                #region 网页
                //先看工具自定义
                {
                    // Web tool: a user-level StartupFile setting for this tool takes priority, but
                    // only if it names a file that exists.
                    string local_startFile = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("AppConfig", "StartupFile", tool.Code, string.Empty);
                    if (!string.IsNullOrEmpty(local_startFile) && File.Exists(local_startFile))
                    {
                        startFile = local_startFile;
                        return false;
                    }
                }

                //再看工具的系统配置
                {
                    // Next the default location is tried: the tool folder plus IndexUrl, e.g.
                    // "<CurrentDomainDirectory>Tool\ABC\" + "index.html". A hit is saved to user
                    // config so the first check succeeds next time.
                    string local_startFile = GetStartPath(toolCode) + tool.IndexUrl;
                    if (File.Exists(local_startFile))
                    {
                        Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("AppConfig", "StartupFile", tool.Code, local_startFile);
                        startFile = local_startFile;
                        return false;
                    }
                }

                //都没有，则强制更新
                bool forceUpdate = false;
                string startupFile = "";
                // The server is queried as if from version "0.00.00", and its second out value is
                // used as a start-file path. No try/catch surrounds this call, so an exception
                // here reaches the caller.
                Renrafen.ApiClient.Upgrade.UpgradeService.NeedUpdate(toolCode, "0.00.00", string.Empty, out forceUpdate, out startupFile, out files);
                if (!string.IsNullOrEmpty(startupFile) && File.Exists(startupFile))
                {
                    Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("AppConfig", "StartupFile", tool.Code, startupFile);
                    startFile = startupFile;
                    return false;
                }
                // No usable start file exists anywhere. The version is reset, startFile is cleared
                // and a download is reported with the server's file list.
                _downOrUpgradeToolDao.InsertOrUpdateToolVersion(toolCode, "0.00.00");
                startFile = string.Empty;
                return true;
                #endregion
            }
            else
            {
                return false;
            }
        }
  
        /// <summary>
        /// 开始下载工具，或者升级指定工具
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="toolName">工具名称</param>
        /// <param name="files">待下载并更新得文件列表，该参数为null时不进行下载更新，直接弹出升级完成</param>
        public void StartDownOrUpdate(string toolCode, string toolName, IList<Renrafen.ApiClient.Upgrade.FileBean> files)
        {
            // An empty tool code is ignored, since it would otherwise become a dictionary key.
            if (string.IsNullOrEmpty(toolCode)) return;

            // The lock is held because the worker removes entries from both dictionaries at the
            // same time. Both dictionaries are written together so the worker never finds a name
            // without its file list.
            lock (_waitLock)
            {
                _waitDownOrUpdateTool[toolCode] = toolName;
                _waitDownOrUpdateToolFiles[toolCode] = files;
            }

            // Only one worker thread runs at a time. _run is cleared by the worker itself when it
            // exits. The flag is static and has no lock, so it is read and written from this
            // thread and from the worker at the same time.
            if (!_run)
            {
                _run = true;

                // The thread is a background thread, so it does not keep the process alive once
                // the foreground threads end.
                Thread downOrUpgradThread = new Thread(new ThreadStart(DownOrUpdate));
                downOrUpgradThread.IsBackground = true;
                downOrUpgradThread.Start();
            }
        }

        /// <summary>
        /// 下载更新完成事件
        /// </summary>
        private event DownOrUpgradeFinishEventHandler _DownOrUpgradeFinish;
        /// <summary>
        /// Handlers added here are invoked through FireDownOrUpgradeFinish, which catches and logs
        /// their exceptions. Only subscribers of the instance whose call started the worker are
        /// notified, because the worker thread raises that instance's event.
        /// </summary>
        public event DownOrUpgradeFinishEventHandler DownOrUpgradeFinish
        {
            add
            {
                _DownOrUpgradeFinish += value;
            }
            remove
            {
                _DownOrUpgradeFinish -= value;
            }
        }

        /// <summary>
        /// 下载更新时进度条更新事件
        /// </summary>
        private event DownOrUpgradeProgressChangedEventHandler _DownOrUpgradeProgressChanged;
        /// <summary>
        /// Same pattern for progress. It is raised once per worker pass for every running and every
        /// waiting tool.
        /// </summary>
        public event DownOrUpgradeProgressChangedEventHandler DownOrUpgradeProgressChanged
        {
            add
            {
                _DownOrUpgradeProgressChanged += value;
            }
            remove
            {
                _DownOrUpgradeProgressChanged -= value;
            }
        }
        #endregion

        #region 下载或者更新工具
        /// <summary>
        /// 下载或者更新工具
        /// </summary>
        private void DownOrUpdate()
        {
            try
            {
                // Each pass starts at most one new job, polls the running jobs, reports the
                // waiting ones, then sleeps 300 ms. Example: A, B and C are queued. Pass 1 starts
                // A, pass 2 starts B, and C keeps reporting "waiting" until A or B finishes. Only
                // this method touches _inDownOrUpdateTool.
                while (_waitDownOrUpdateTool.Count > 0 || _inDownOrUpdateTool.Count > 0)
                { 
                    if (_inDownOrUpdateTool.Count<2 && _waitDownOrUpdateTool.Count > 0)
                    {
                        #region 开始下载工具
                        //从待下载工具队列中取出一个工具，下载并更新
                        string toolCode;
                        string toolName;
                        IList<Renrafen.ApiClient.Upgrade.FileBean> noUpgradeFiles = null;
                        // The first key in the dictionary's enumeration is taken. Dictionary does
                        // not promise insertion order, so the order is not guaranteed first-in
                        // first-out. The read and the removal happen under one lock so
                        // StartDownOrUpdate never sees a half-removed entry.
                        lock (_waitLock)
                        {
                            string[] waitKeys = new string[_waitDownOrUpdateTool.Count];
                            _waitDownOrUpdateTool.Keys.CopyTo(waitKeys, 0);
                            toolCode = waitKeys[0];
                            toolName = _waitDownOrUpdateTool[toolCode];

                            if (_waitDownOrUpdateToolFiles.ContainsKey(toolCode))
                            {
                                noUpgradeFiles = _waitDownOrUpdateToolFiles[toolCode];
                            }

                            //移出待下载工具队列
                            _waitDownOrUpdateTool.Remove(toolCode);
                            if (_waitDownOrUpdateToolFiles.ContainsKey(toolCode))
                            {
                                _waitDownOrUpdateToolFiles.Remove(toolCode);
                            }
                        }

                        // The job is registered before Start so the poll below tracks it.
                        // Completion is detected only through InExc, not from Start returning.
                        DownOrUpgradeTool inTool = new DownOrUpgradeTool(_downOrUpgradeToolDao);
                        //移入下载工具队列
                        _inDownOrUpdateTool[toolCode] = inTool;

                        inTool.Start(toolCode, toolName, noUpgradeFiles);
                        #endregion
                    }

                    if (_inDownOrUpdateTool.Count > 0)
                    {
                        // Finished jobs are collected in a separate dictionary because
                        // _inDownOrUpdateTool cannot be modified while it is being enumerated.
                        Dictionary<string, DownOrUpgradeTool> removeInDownOrUpdateTool = new Dictionary<string, DownOrUpgradeTool>();

                        #region 检查工具下载升级并触发事件
                        DownOrUpgradeTool upgradeTool = null;
                        foreach (KeyValuePair<string, DownOrUpgradeTool> pair in _inDownOrUpdateTool)
                        {
                            upgradeTool = pair.Value;

                            // Progress is raised for every running job, including on the pass
                            // where it finishes, so the final values reach the UI before the
                            // finish event.
                            FireDownOrUpgradeProgressChangedSafe(upgradeTool.ToolCode, upgradeTool.MaxValue, upgradeTool.CurValue, upgradeTool.CurTask, upgradeTool.CurProgress);
                            if (!upgradeTool.InExc)
                            {
                                removeInDownOrUpdateTool[upgradeTool.ToolCode] = upgradeTool;
                            }
                        }
                        //延迟200ms，方便下载升级完成后进度条显示完成
                        if (removeInDownOrUpdateTool.Count > 0)
                        {
                            // One 200 ms pause per pass, however many jobs finished. Each job is
                            // then removed and its finish event raised with its Suc flag.
                            Thread.Sleep(200);

                            foreach (KeyValuePair<string, DownOrUpgradeTool> pair in removeInDownOrUpdateTool)
                            {
                                upgradeTool = pair.Value;
                                if (_inDownOrUpdateTool.ContainsKey(pair.Key))
                                {
                                    _inDownOrUpdateTool.Remove(pair.Key);
                                }
                                FireDownOrUpgradeFinishSafe(upgradeTool.Suc, upgradeTool.ToolCode, upgradeTool.ToolName);
                            }
                        }
                        #endregion
                    }

                    #region 刷新待下载工具的进度条
                    // A copy is taken under the lock and the events are raised outside it. Invoke
                    // blocks until the UI thread runs the handler, so holding _waitLock during
                    // Invoke would deadlock if the UI thread were waiting on that lock in
                    // StartDownOrUpdate.
                    Dictionary<string, string> waitSnapshot;
                    lock (_waitLock)
                    {
                        waitSnapshot = new Dictionary<string, string>(_waitDownOrUpdateTool);
                    }
                    foreach (KeyValuePair<string, string> pair in waitSnapshot)
                    {
                        // A waiting tool shows 0 of 100 and a message naming the tool.
                        FireDownOrUpgradeProgressChangedSafe(pair.Key, 100, 0, "等待下载并升级[" + pair.Value + "]，请稍候......", "");
                    }
                    #endregion

                    Thread.Sleep(300);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop. Entries still queued or running stay in the static
                // dictionaries and are picked up by the next worker.
                Log.WriteLog("下载并升级工具时出现异常", e);
            }
            finally
            {
                // The flag is cleared before the thread ends, so a later StartDownOrUpdate can
                // start a fresh worker.
                _run = false;
                Thread.CurrentThread.Abort();
            }
        }

        /// <summary>
        /// 判断文件列表中哪些文件在本地不存在
        /// </summary>
        /// <param name="files"></param>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        private IList<Renrafen.ApiClient.Upgrade.FileBean> GetFilesNotExist(IList<Renrafen.ApiClient.Upgrade.FileBean> files, string toolCode)
        {
            // Returns a new list, never null, of entries that need downloading. Null or empty
            // input gives an empty list. Entries whose install path resolves to an empty string
            // are skipped, counting neither as missing nor as present.
            IList<Renrafen.ApiClient.Upgrade.FileBean> fileNotExist = new List<Renrafen.ApiClient.Upgrade.FileBean>();

            if (files == null || files.Count <= 0)
            {
                return fileNotExist;
            }
            string FullLocalFileName = string.Empty;

            bool hasLoad = false;
            // When CheckCode is false, only the existence of each file is checked.
            bool checkCode = DataConvert.ToBoolean(AppConfig.GetConfig("AppConfig", "Basic", "CheckCode"));
            for (int i = 0; i < files.Count; i++)
            {
                FullLocalFileName = GetInstallFullName(files[i], toolCode);
                if (!string.IsNullOrEmpty(FullLocalFileName))
                {
                    if (!File.Exists(FullLocalFileName))
                    {
                        fileNotExist.Add(files[i]);
                    }
                    else
                    {
                        // For this one tool code, files that already exist, other than the three
                        // named DLLs, skip the checksum test.
                        if (toolCode.ToUpper() == "DDGJCOMMON" && !FullLocalFileName.EndsWith("DDGJ.Common.dll") && !FullLocalFileName.EndsWith("PddBrowser.dll") && !FullLocalFileName.EndsWith("PDDZL.Common.dll"))
                        {
                            continue;
                        }

                        //md5校验 且未校验过
                        if (checkCode )
                        {
                            // Only .dll files are hashed, matched case-insensitively. Once
                            // GetImageToByteArray fails to read a file, hasLoad turns true and the
                            // remaining DLLs are only checked for existence. Example: if the first
                            // DLL is locked, it is not added and later DLLs are never hashed.
                            if (FullLocalFileName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) && !hasLoad)
                            {
                                byte[] buf = GetImageToByteArray(FullLocalFileName, ref hasLoad);
                                if (buf != null)
                                {
                                    string str = MD5Crypt.Encrypt(buf);
                                    // The comparison is ordinal and case-sensitive, so Md5 must be
                                    // in exactly the text form MD5Crypt.Encrypt produces.
                                    if (files[i].Md5 !=str)
                                    {
                                        fileNotExist.Add(files[i]);
                                    }
                                }
                            }
                        }
                    }  
                }
            }

            return fileNotExist;
        }

        /// <summary>
        /// Reads the whole file into memory, returning null and setting hasLoad on any failure.
        /// FileStream with only FileMode.Open requests read-write access, so a read-only file or
        /// one locked by another process fails here.
        /// </summary>
        private byte[] GetImageToByteArray(string fileName,ref bool hasLoad)
        {
            FileStream fileStream = null;
            byte[] bytes = null;
            try
            {
                fileStream = new FileStream(fileName, FileMode.Open);
                int count = (int)fileStream.Length;
                bytes = new byte[count];
                fileStream.Read(bytes, 0, count);
            }
            catch
            {
                hasLoad = true;
            }
            finally
            {
                // The stream is released on both the success and failure paths.
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
            return bytes;
        }

        /// <summary>
        /// 获取指定工具指定更新文件的安装位置（全路径和文件名），如果为空则获取失败
        /// </summary>
        /// <param name="updateFile"></param>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        private string GetInstallFullName(Renrafen.ApiClient.Upgrade.FileBean updateFile, string toolCode)
        {
            // The location is chosen by Path. "@system" (any case) means the system directory, any
            // other non-empty Path is a subfolder of the tool folder, and an empty or null Path
            // means the tool folder itself. Example: Path "lib" and Name "a.dll" give
            // "...\Tool\X\lib\a.dll". A Path such as "..\..\" resolves outside the folder, and an
            // empty string is returned.
            try
            {
                string fullName = null;
                string startPath = GetStartPath(toolCode);
                if (updateFile.Path != null && updateFile.Path.ToLower() == "@system")//windows系统文件specific_file_folder.system
                {
                    fullName = Environment.SystemDirectory + "\\" + updateFile.Name;
                    if (!IsInsideFolder(Environment.SystemDirectory, fullName))
                    {
                        return string.Empty;
                    }
                }
                else if (!string.IsNullOrEmpty(updateFile.Path))
                {
                    string folder = startPath + updateFile.Path;
                    if (!folder.EndsWith("\\"))
                    { 
                        folder += "\\";
                    }
                    fullName = folder + updateFile.Name;
                    if (!IsInsideFolder(startPath, folder) || !IsInsideFolder(startPath, fullName))
                    {
                        return string.Empty;
                    }
                    // The folder is created only after the containment check passes, so nothing is
                    // created outside the tool folder.
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
                else
                {
                    fullName = startPath + updateFile.Name;
                    if (!IsInsideFolder(startPath, fullName))
                    {
                        return string.Empty;
                    }
                }

                return fullName;
            }
            catch (Exception e)
            {
                // Failures such as invalid path characters in GetFullPath or a CreateDirectory
                // error are logged, and the method returns an empty string.
                Log.WriteLog("获取安装路径出现异常", e);
            }
            return string.Empty;
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // GetFullPath resolves "." and ".." before the prefix test, so relative segments
            // cannot pass it. The base gets a trailing separator so that "...\Tool\AB" does not
            // match base "...\Tool\A\". A path equal to the base itself, written without a
            // trailing separator, also counts as inside. Comparisons ignore case.
            string basePath = Path.GetFullPath(baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            if (!fullPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && string.Equals(fullPath + Path.DirectorySeparatorChar, basePath, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 获取指定工具的启动路径
        /// </summary>
        /// <param name="toolCode">工具code</param>
        /// <returns></returns>
        private string GetStartPath(string toolCode)
        {
            // Example: code "ABC" gives "<CurrentDomainDirectory>Tool\ABC\". The trailing
            // separator is what lets GetInstallFullName append names directly.
            return AppConfig.CurrentDomainDirectory + "Tool" + Path.DirectorySeparatorChar + toolCode + Path.DirectorySeparatorChar;
        }

        #region 安全事件触发


        /// <summary>
        /// Delegate with FireDownOrUpgradeFinish's signature, so the call can be passed to
        /// Control.Invoke.
        /// </summary>
        private delegate void FireDownOrUpgradeFinishDel(bool suc, string toolCode, string toolName);
        /// <summary>
        /// 触发下载更新完成事件，确保在调用工具窗体的线程里执行改事件
        /// </summary>
        /// <param name="suc">是否下载升级更新成功</param>
        /// <param name="toolCode">工具编码</param>
        /// <param name="toolName">工具名称</param>
        private void FireDownOrUpgradeFinishSafe(bool suc, string toolCode, string toolName)
        {
            // On the worker thread InvokeRequired is true, and Invoke runs the handler
            // synchronously on the control's thread. The worker loop stalls until the handlers
            // return.
            if (Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                FireDownOrUpgradeFinishDel d = new FireDownOrUpgradeFinishDel(FireDownOrUpgradeFinish);
                Tool.ToolServer.InvokeLabel.Invoke(d, new object[] { suc, toolCode, toolName });
            }
            else
            {
                FireDownOrUpgradeFinish(suc, toolCode, toolName);
            }
        }

        /// <summary>
        /// 触发下载更新完成事件
        /// </summary>
        /// <param name="suc">是否下载升级更新成功</param>
        /// <param name="toolCode">工具编码</param>
        /// <param name="toolName">工具名称</param>
        private void FireDownOrUpgradeFinish(bool suc, string toolCode, string toolName)
        {
            try
            {
                // An exception in one handler stops the later handlers in the invocation list. It
                // is logged and does not reach the worker loop.
                if (_DownOrUpgradeFinish != null)
                {
                    _DownOrUpgradeFinish(suc, toolCode, toolName);
                }
            }
            catch (Exception e)
            {
                Log.WriteLog("执行[" + toolName + "]下载升级完成事件时出现异常", e);
            }
        }


        /// <summary>
        /// Delegate with FireDownOrUpgradeProgressChanged's signature, for Control.Invoke.
        /// </summary>
        private delegate void FireDownOrUpgradeProgressChangedDel(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo);
        /// <summary>
        /// 触发下载更新进度条更新事件，确保在调用工具窗体的线程里执行改事件
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="maxValue">进度条最大值</param>
        /// <param name="curValue">进度条当前值</param>
        /// <param name="curTaskValue">当前任务</param>
        /// <param name="curProgressInfo">当前进度信息</param>
        private void FireDownOrUpgradeProgressChangedSafe(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo)
        {
            // Marshals in the same way as the finish event: the worker waits while progress
            // handlers run on the control's thread.
            if (Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                FireDownOrUpgradeProgressChangedDel d = new FireDownOrUpgradeProgressChangedDel(FireDownOrUpgradeProgressChanged);
                Tool.ToolServer.InvokeLabel.Invoke(d, new object[] { toolCode, maxValue, curValue, curTaskValue, curProgressInfo });
            }
            else
            {
                FireDownOrUpgradeProgressChanged(toolCode, maxValue, curValue, curTaskValue, curProgressInfo);
            }
        }

        /// <summary>
        /// 触发下载更新进度条更新事件
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="maxValue">进度条最大值</param>
        /// <param name="curValue">进度条当前值</param>
        /// <param name="curTaskValue">当前任务</param>
        /// <param name="curProgressInfo">当前进度信息</param>
        private void FireDownOrUpgradeProgressChanged(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo)
        {
            try
            {
                // As with the finish event, a failing handler is logged and skips any handlers
                // after it.
                if (_DownOrUpgradeProgressChanged != null)
                {
                    _DownOrUpgradeProgressChanged(toolCode, maxValue, curValue, curTaskValue, curProgressInfo);
                }
            }
            catch (Exception e)
            {
                Log.WriteLog("更新工具[" + toolCode + "]下载升级进度时出现异常", e);
            }
        }
        #endregion 
        #endregion
    }
}
