/*
 * Opens the start page: it gets the IStartPagePresenter from ObjectGetter, calls
 * InitialStartPageView, and then places StartPageView, cast to UserControl, in the tool view. No
 * base data is marked for refresh, and closing is never cancelled.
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
    class ToolPresenter_StartPage : IToolPresenter_StartPage
    {
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            needUpdateBaseDataTypeList = null;
        }

        public void OnOpenTool(ToolViewBase toolView)
        {
            var startPagePresenter = ObjectGetter.GetPresenter<IStartPagePresenter>();
            startPagePresenter.InitialStartPageView();
            // The cast throws InvalidCastException if StartPageView is not a UserControl.
            toolView.DisplayView((UserControl)startPagePresenter.StartPageView);
        }

        public void OnCloseTool(out bool cancelClose)
        {
            cancelClose = false;
        }
    }
}
