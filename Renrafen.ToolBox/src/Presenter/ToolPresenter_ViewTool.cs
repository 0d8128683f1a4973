/*
 * Opens the viewer tool through the IViewToolPresenter from ObjectGetter. It starts the presenter
 * with the first tool argument when one exists and then shows its View in the tool view.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Presenter
{
    class ToolPresenter_ViewTool : IToolPresenter_ViewTool
    {
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            needUpdateBaseDataTypeList = null;
        }

        public void OnOpenTool(ToolViewBase toolView)
        {
            var viewToolPresenter = ObjectGetter.GetPresenter<IViewToolPresenter>();

            // Only Args[0] is used; with null or empty Args, Start is skipped and the view is
            // still displayed.
            if (toolView.Args != null && toolView.Args.Length > 0)
                viewToolPresenter.Start(toolView.Args[0]);

            toolView.DisplayView((UserControl)viewToolPresenter.View);
        }

        public void OnCloseTool(out bool cancelClose)
        {
            cancelClose = false;
        }
    }
}
