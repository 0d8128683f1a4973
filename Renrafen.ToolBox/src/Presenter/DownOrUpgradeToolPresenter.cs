/*
 * Tracks the tools currently downloading or upgrading in a dictionary keyed by tool code, hands
 * the actual work to the service, and relays the service's progress and finish events to the view.
 * DownloadOrUpgradeTool records the tool and draws an empty bar before starting the service, so
 * progress events can find the tool name. OnFinish clears the entry and the bar before raising
 * DownloadOrUpgradeFinish. The view is cast to the concrete DownOrUpgradeToolView for ShowProgress
 * and RemoveProgressBar, which the interface does not declare.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ApiClient.Upgrade;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.View;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 工具下载与升级：交给 DownOrUpgradeToolService 在后台进行，进度显示在下载升级页，结束时通知主窗体
    /// </summary>
    class DownOrUpgradeToolPresenter : IDownOrUpgradeToolPresenter
    {
        private IDownOrUpgradeToolService _downOrUpgradeToolService = null;
        private IDownOrUpgradeToolView _downOrUpgradeToolView = null;

        /// <summary>
        /// 正在下载或升级的工具：编码与名称
        /// </summary>
        private Dictionary<string, string> _inDownOrUpgrade = new Dictionary<string, string>();

        /// <summary>
        /// Raised after the finished tool has left the dictionary, so handlers see an updated
        /// DownloadOrUpgradeCount.
        /// </summary>
        public event DownloadOrUpgradeFinishEventHandler DownloadOrUpgradeFinish;

        public DownOrUpgradeToolPresenter(IDownOrUpgradeToolService downOrUpgradeToolService, IDownOrUpgradeToolView downOrUpgradeToolView)
        {
            _downOrUpgradeToolService = downOrUpgradeToolService;
            _downOrUpgradeToolView = downOrUpgradeToolView;
            _downOrUpgradeToolService.DownOrUpgradeProgressChanged += new DownOrUpgradeProgressChangedEventHandler(OnProgressChanged);
            _downOrUpgradeToolService.DownOrUpgradeFinish += new DownOrUpgradeFinishEventHandler(OnFinish);
        }

        /// <summary>
        /// The cast requires the injected view to be a UserControl; otherwise it throws
        /// InvalidCastException.
        /// </summary>
        public UserControl DownOrUpgradeToolView
        {
            get { return (UserControl)_downOrUpgradeToolView; }
        }

        /// <summary>
        /// True only between DownloadOrUpgradeTool and the service's finish event for that code.
        /// </summary>
        public bool InDownloadOrUpgrade(string toolCode)
        {
            return _inDownOrUpgrade.ContainsKey(toolCode);
        }

        /// <summary>
        /// Pure pass-through: the files and start file come straight from the service.
        /// </summary>
        public bool NeedDownloadOrUpgrade(string toolCode, out IList<FileBean> files, out string startFile)
        {
            return _downOrUpgradeToolService.NeedDownloadOrUpdate(toolCode, out files, out startFile);
        }

        public void DownloadOrUpgradeTool(string toolCode, string toolName, IList<FileBean> files)
        {
            // A repeat request for a tool already in progress is ignored, so the service is never
            // started twice for one code and only one bar exists per code.
            if (InDownloadOrUpgrade(toolCode))
            {
                return;
            }
            // Recorded before the service starts, because the progress handler looks up the name
            // by code.
            _inDownOrUpgrade[toolCode] = toolName;
            ((DownOrUpgradeToolView)_downOrUpgradeToolView).ShowProgress(toolCode, toolName, 100, 0, "等待下载并升级[" + toolName + "]，请稍候......");
            _downOrUpgradeToolService.StartDownOrUpdate(toolCode, toolName, files);
        }

        public int DownloadOrUpgradeCount()
        {
            return _inDownOrUpgrade.Count;
        }

        private void OnProgressChanged(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo)
        {
            string toolName;
            // TryGetValue leaves toolName null for a code that is not present, for example an
            // event arriving after finish; ShowProgress then receives a null name.
            _inDownOrUpgrade.TryGetValue(toolCode, out toolName);
            // Example: task "A" with empty info gives "A"; task "A" with info "50%" gives "A 50%".
            string info = string.IsNullOrEmpty(curProgressInfo) ? curTaskValue : curTaskValue + " " + curProgressInfo;
            ((DownOrUpgradeToolView)_downOrUpgradeToolView).ShowProgress(toolCode, toolName, maxValue, curValue, info);
        }

        private void OnFinish(bool suc, string toolCode, string toolName)
        {
            // Removed first, so a finish handler that calls DownloadOrUpgradeTool for the same
            // code is not ignored.
            _inDownOrUpgrade.Remove(toolCode);
            ((DownOrUpgradeToolView)_downOrUpgradeToolView).RemoveProgressBar(toolCode);
            if (DownloadOrUpgradeFinish != null)
            {
                DownloadOrUpgradeFinish(suc, toolCode, toolName);
            }
        }
    }
}
