/*
 * Service behind tool download and upgrade. NeedDownloadOrUpdate returns the file list and start
 * file for a tool code, and StartDownOrUpdate takes that list. Progress and completion arrive
 * through the two delegate-typed events, each carrying the tool code. Version and product info are
 * read by tool code.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by DownOrUpgradeToolService.
    /// </summary>
    internal interface IDownOrUpgradeToolService : Renrafen.ToolBox.Common.IServiceBase
    {
        Tool_version GetToolVer(string toolCode);
        Tool_productsInfo GetToolByCode(string toolCode);
        bool NeedDownloadOrUpdate(string toolCode, out IList<Renrafen.ApiClient.Upgrade.FileBean> files, out string startFile);
        void StartDownOrUpdate(string toolCode, string toolName, IList<Renrafen.ApiClient.Upgrade.FileBean> files);
        event DownOrUpgradeFinishEventHandler DownOrUpgradeFinish;
        event DownOrUpgradeProgressChangedEventHandler DownOrUpgradeProgressChanged;
    }
}
