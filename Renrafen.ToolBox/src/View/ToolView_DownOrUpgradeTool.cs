/*
 * Adapts the ToolViewBase lifecycle for the tool download-and-upgrade page by forwarding each call
 * to a presenter that ObjectGetter supplies when the view is constructed. Initialising returns the
 * presenter's list of base data to update through the out parameter. Closing hands the presenter
 * this view and the app-exit flag, then returns its cancel decision. Opening the advert simply
 * opens the tool.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 系统工具“工具下载升级”的页面，按 SysToolEnum.Tool_DownOrUpgrade 注册
    /// </summary>
    internal class ToolView_DownOrUpgradeTool : ToolViewBase
    {
        private IToolPresenter_DownOrUpgradeTool _presenter = ObjectGetter.GetPresenter<IToolPresenter_DownOrUpgradeTool>();

        public override void InitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            _presenter.OnInitialTool(out needUpdateBaseDataTypeList);
        }

        public override void OpenTool()
        {
            _presenter.OnOpenTool(this);
        }

        public override void CloseTool(bool beforeAppExit, out bool cancelClose, params string[] parms)
        {
            _presenter.OnCloseTool(beforeAppExit, this, out cancelClose);
        }

        public override void OpenAdvert()
        {
            OpenTool();
        }
    }
}
