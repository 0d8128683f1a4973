/*
 * Adapts the ToolViewBase lifecycle for the shop settings page by forwarding each call to a
 * presenter that ObjectGetter supplies when the view is constructed. Closing differs from the
 * download page: it asks the presenter only for the cancel decision and passes it neither the view
 * nor the app-exit flag. Opening the advert opens the tool.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 系统工具“网店设置”的页面，按 SysToolEnum.Tool_ShopSet 注册
    /// </summary>
    internal class ToolView_ShopSet : ToolViewBase
    {
        private IToolPresenter_ShopSet _presenter = ObjectGetter.GetPresenter<IToolPresenter_ShopSet>();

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
            _presenter.OnCloseTool(out cancelClose);
        }

        public override void OpenAdvert()
        {
            OpenTool();
        }
    }
}
