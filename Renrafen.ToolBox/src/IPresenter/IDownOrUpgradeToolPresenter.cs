/*
 * Presenter contract for fetching or upgrading a tool by its tool code. NeedDownloadOrUpgrade
 * hands back the file list and start file through out parameters, and DownloadOrUpgradeTool takes
 * that list. The outcome arrives through DownloadOrUpgradeFinish. The view is a UserControl for
 * the host to embed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ApiClient.Upgrade;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 工具下载与升级
    /// </summary>
    internal interface IDownOrUpgradeToolPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        event DownloadOrUpgradeFinishEventHandler DownloadOrUpgradeFinish;
        UserControl DownOrUpgradeToolView { get; }
        bool InDownloadOrUpgrade(string toolCode);
        bool NeedDownloadOrUpgrade(string toolCode, out IList<FileBean> files, out string startFile);
        void DownloadOrUpgradeTool(string toolCode, string toolName, IList<FileBean> files);
        int DownloadOrUpgradeCount();
    }

    /// <summary>
    /// 工具下载或升级结束
    /// </summary>
    public delegate void DownloadOrUpgradeFinishEventHandler(bool downloadOrUpgradeSuc, string toolCode, string toolName);
}
