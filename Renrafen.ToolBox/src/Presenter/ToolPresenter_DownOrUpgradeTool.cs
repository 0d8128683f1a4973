/*
 * Opens and closes the download-or-upgrade tool. Opening takes the IDownOrUpgradeToolPresenter
 * from ObjectGetter and shows its view inside the given tool view; closing detaches every child
 * control and clears the progress bars of any that implement IDownOrUpgradeToolView.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Presenter
{
    class ToolPresenter_DownOrUpgradeTool : IToolPresenter_DownOrUpgradeTool
    {
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            // Outputs null rather than an empty list, so a caller that enumerates it must check
            // for null first.
            needUpdateBaseDataTypeList = null;
        }

        public void OnOpenTool(ToolViewBase toolView)
        {
            var downOrUpgradeToolPresenter = ObjectGetter.GetPresenter<IDownOrUpgradeToolPresenter>();
            toolView.DisplayView((UserControl)downOrUpgradeToolPresenter.DownOrUpgradeToolView);
        }

        public void OnCloseTool(bool beforeAppExit, ToolViewBase toolView, out bool cancelClose)
        {
            cancelClose = false;
            // Nothing is detached when the app is exiting or no view is given; cancelClose stays
            // false on every path.
            if (toolView == null || beforeAppExit)
            {
                return;
            }

            // The controls are copied first because removing from toolView.Controls while indexing
            // it shifts the rest down. With three controls, removing index 0 and moving to index 1
            // would skip the control that slid into slot 0.
            IList<Control> controlList = new List<Control>();
            for (var i = 0; i < toolView.Controls.Count; i++)
            {
                controlList.Add(toolView.Controls[i]);
            }

            foreach (Control c in controlList)
            {
                toolView.Controls.Remove(c);
                c.Parent = null;

                if (c is IDownOrUpgradeToolView)
                {
                    var dowupView = c as IDownOrUpgradeToolView;
                    if (dowupView != null)
                    {
                        dowupView.RemoveAllProgressBar();
                    }
                }
            }
        }
    }
}
