/*
 * Checks for and launches upgrades of the running application through an external updater. The
 * updater lives in a configured directory next to an updateConfig.xml file. The version data
 * (proCode, curVer, lastVer) is read from that file through a lazily created XmlConfigUtil, and
 * NeedUpgrade passes it to UpgradeService.NeedUpdate along with the executable path. Upgrade
 * starts the updater with the executable's path as its argument. Repare first checks that the
 * updater exists, writes a concrete curVer into the config, then calls Upgrade.
 */
using System;
using System.IO;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService;
using System.Diagnostics;
using Renrafen.CommonUtil;
using System.Windows.Forms;
using Renrafen.ApiClient.Upgrade;

namespace Renrafen.ToolBox.Service
{
    class UpgradeToolBoxService : IUpgradeToolBoxService, IServiceBase
    {
        /// <summary>
        /// The download address returned by NeedUpdate is discarded; callers learn only whether an
        /// upgrade is needed, plus the mustUpgrade value.
        /// </summary>
        public bool NeedUpgrade(out bool mustUpgrade)
        {
            string curVersion = null;/* 当前版本 */
            string lastVersion = null;/* 最新版本 */
            string toolCode = GetToolBoxCode(out curVersion, out lastVersion);
            string DownUrl = "";
            return UpgradeService.NeedUpdate(toolCode, curVersion, Application.ExecutablePath, out mustUpgrade, out DownUrl);
        }

        public void Repare()
        {
            string appPath = this.UpdateAppFile;//升级程序路径
            // A missing updater is only logged here, whereas Upgrade throws in the same case.
            // Repare returns before touching the config.
            if (!File.Exists(appPath))
            {
                Log.WriteLog("修复失败，未找到升级程序");
                return;
            }

            string proCode = string.Empty;
            string curVersion = string.Empty;
            this.GetToolBoxCode(out proCode, out curVersion);
            // An empty value or "0.0" is replaced with "1.00.00", so curVer is never saved empty.
            if (string.IsNullOrEmpty(curVersion) || curVersion == "0.0")
            {
                curVersion = "1.00.00";
            }
            ConfigUtil.SaveXmlConfig("curVer", curVersion);

            Upgrade();
        }

        /// <summary>
        /// Returns as soon as the updater process has started, without waiting for it. Throws when
        /// UpdateApp.exe is missing.
        /// </summary>
        public void Upgrade()
        {
            string appPath = this.UpdateAppFile;//升级程序路径
            if (!File.Exists(appPath))
            {
                throw new Exception("未找到升级程序");
            }

            FileInfo files = new FileInfo(Application.ExecutablePath);

            #region 把文件名中的空格替换为逗号，防止启动升级程序后会把路径后的参数当作下一个路径
            string runPath = files.FullName;
            runPath = runPath.Replace(" ", ",");
            #endregion
            //启动升级程序
            Process p = new Process();

            p.StartInfo.FileName = appPath;
            // The updater receives "/c" followed by the path with spaces turned into commas. For
            // example, C:\My Apps\Tool.exe arrives as /c C:\My,Apps\Tool.exe.
            p.StartInfo.Arguments = "/c " + runPath;

            p.StartInfo.UseShellExecute = true;
            p.Start();
        }

        /// <summary>
        /// Returns proCode and fills the two version outputs, each with whatever GetXmlConfig
        /// yields for its key.
        /// </summary>
        public string GetToolBoxCode(out string curVersion, out string lastVersion)
        {
            curVersion = this.ConfigUtil.GetXmlConfig("curVer");
            lastVersion = this.ConfigUtil.GetXmlConfig("lastVer");
            return this.ConfigUtil.GetXmlConfig("proCode");
        }

        private XmlConfigUtil _configUtil = null;
        /// <summary>
        /// Created on first access and then reused for the life of this service instance, so the
        /// config file path is resolved once.
        /// </summary>
        private XmlConfigUtil ConfigUtil
        {
            get
            {
                if (_configUtil == null)
                {
                    _configUtil = new XmlConfigUtil(this.UpdateConfigFile);
                }
                return _configUtil;
            }
        }

        /// <summary>
        /// 升级信息配置文件路径
        /// </summary>
        private string UpdateConfigFile
        {
            get { return Path.Combine(this.UpdateAppPath, "updateConfig.xml"); }
        }
        /// <summary>
        /// 升级程序路径
        /// </summary>
        private string UpdateAppFile
        {
            get { return Path.Combine(this.UpdateAppPath, "UpdateApp.exe"); }
        }
        /// <summary>
        /// 升级程序目录
        /// </summary>
        private string UpdateAppPath
        {
            // The configured UpdatePath is appended straight to the base directory; no separator
            // is inserted between them.
            get { return AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("AppConfig", "Basic", "UpdatePath"); }
        }
    }
}
