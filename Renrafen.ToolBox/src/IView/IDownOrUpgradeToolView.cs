/*
 * Declares only RemoveAllProgressBar; DownOrUpgradeToolPresenter casts to the concrete view for
 * its per-tool progress calls.
 */
namespace Renrafen.ToolBox.IView
{
    /// <summary>
    /// 工具下载升级页
    /// </summary>
    internal interface IDownOrUpgradeToolView : Renrafen.ToolBox.Common.IViewBase
    {
        void RemoveAllProgressBar();
    }
}
