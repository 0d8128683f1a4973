/*
 * Downloads a tool's files on a background thread and publishes progress through read-only
 * properties that another object polls. Start resets all state and spawns the thread.
 * DownOrUpgrade first asks the upgrade server for the version and file list. For each file it
 * downloads to a temporary path, checks the MD5 when one is given, overwrites the install location
 * and deletes the temporary copy. Any exception stops the loop, is logged and shown in
 * CurProgress, and files already installed stay in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using FileBean = Renrafen.ApiClient.Upgrade.FileBean;
using Renrafen.ApiClient.Request.Upgrade;
using Renrafen.ApiClient.Response.Upgrade;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IDao;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 下载或升级一个工具（DownOrUpgradeToolService 的工作线程）：逐个从升级服务下载文件
    /// （{升级域名}/DownloadFile?uuidName=…）暂存为 temp\UuidName，校验 MD5 后装到安装目录，
    /// 全部完成后把工具的当前版本记为服务端报告的最新版本。状态由 DownOrUpgradeToolService 轮询。
    /// </summary>
    internal class DownOrUpgradeTool : BaseServiceForDownOrUpgrade
    {
        private IDownOrUpgradeToolDao _downOrUpgradeToolDao = null;
        /// <summary>
        /// Replaced by the server's list when Start received an empty or null list.
        /// </summary>
        private IList<FileBean> _files = null;

        public DownOrUpgradeTool(IDownOrUpgradeToolDao downOrUpgradeToolDao)
        {
            _downOrUpgradeToolDao = downOrUpgradeToolDao;
        }

        public string ToolCode { get; private set; }
        public string ToolName { get; private set; }
        /// <summary>
        /// At least 1, so the progress range is never empty. With zero files it is 1, and the
        /// finish step sets CurValue to 1.
        /// </summary>
        public int MaxValue { get; private set; }
        public int CurValue { get; private set; }
        public string CurTask { get; private set; }
        public string CurProgress { get; private set; }
        public bool InExc { get; private set; }
        public bool Suc { get; private set; }

        /// <summary>
        /// All properties are set before the thread starts, so a poller reading right after Start
        /// already sees InExc true and CurValue 0.
        /// </summary>
        public void Start(string toolCode, string toolName, IList<FileBean> files)
        {
            ToolCode = toolCode;
            ToolName = toolName;
            _files = files ?? new List<FileBean>();
            MaxValue = Math.Max(_files.Count, 1);
            CurValue = 0;
            CurTask = "正在下载并升级[" + toolName + "]";
            CurProgress = string.Empty;
            InExc = true;
            Thread thread = new Thread(new ThreadStart(DownOrUpgrade));
            thread.IsBackground = true;
            thread.Start();
        }

        private void DownOrUpgrade()
        {
            try
            {
                // 服务端报告的最新版本与完整文件列表；没有待下载的文件时（首次安装）下载完整列表
                NeedUpdateResponse server = new NeedUpdateRequest(_downOrUpgradeToolDao.UpgradeDomain) { ToolCode = ToolCode, CurVersion = "0.00.00" }.GetResponse();
                // An error response becomes an exception, so nothing is downloaded and the catch
                // block shows the server's message.
                if (server.IsError)
                {
                    throw new Exception(server.ErrorMessage);
                }
                // A caller-supplied list is kept even when the server returns one. For example,
                // Start with 3 files downloads those 3, while Start with none downloads the
                // server's full list.
                if (_files.Count == 0 && server.Files != null)
                {
                    _files = server.Files;
                    MaxValue = Math.Max(_files.Count, 1);
                }
                for (int i = 0; i < _files.Count; i++)
                {
                    FileBean file = _files[i];
                    // For example, the second of five files, named a.dll, shows "(2/5) a.dll".
                    CurProgress = "(" + (i + 1) + "/" + _files.Count + ") " + file.Name;
                    string storedFile = GetStoredFileFullName(file, ToolCode);
                    Directory.CreateDirectory(Path.GetDirectoryName(storedFile));
                    using (WebClient client = new WebClient())
                    {
                        // The uuid name is escaped so characters such as spaces or '&' cannot
                        // break the query string, and TrimEnd avoids a double slash when the
                        // domain ends in '/'.
                        client.DownloadFile(_downOrUpgradeToolDao.UpgradeDomain.TrimEnd('/') + "/DownloadFile?uuidName=" + Uri.EscapeDataString(file.UuidName), storedFile);
                    }
                    // An empty Md5 skips the check, and the comparison ignores case, so digests
                    // differing only in letter case match.
                    if (!string.IsNullOrEmpty(file.Md5) && !string.Equals(file.Md5, MD5Crypt.Encrypt(File.ReadAllBytes(storedFile)), StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception("文件" + file.Name + "校验失败");
                    }
                    // The temporary file is deleted only after a successful copy; a failed check
                    // or copy leaves it on disk.
                    File.Copy(storedFile, GetInstallFullName(file, ToolCode), true);
                    File.Delete(storedFile);
                    CurValue = i + 1;
                }
                // The version is recorded only after every file is installed, and an empty version
                // leaves the stored one unchanged.
                if (!string.IsNullOrEmpty(server.Version))
                {
                    _downOrUpgradeToolDao.InsertOrUpdateToolVersion(ToolCode, server.Version);
                }
                CurValue = MaxValue;
                CurProgress = "完成";
                Suc = true;
            }
            catch (Exception ex)
            {
                Log.WriteLog("下载或升级工具" + ToolName + "失败", ex);
                CurProgress = "失败：" + ex.Message;
                Suc = false;
            }
            finally
            {
                // Cleared in finally so pollers see the run end on success and failure alike; Suc
                // and CurProgress are assigned before this line.
                InExc = false;
            }
        }
    }
}
