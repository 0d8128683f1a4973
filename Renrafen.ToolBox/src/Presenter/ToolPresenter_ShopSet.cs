/*
 * Opens the shop-settings tool by fetching the IShopSetPresenter from ObjectGetter, initializing
 * its view and then displaying it as a UserControl in the supplied tool view. Closing is never
 * cancelled.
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
    class ToolPresenter_ShopSet : IToolPresenter_ShopSet
    {
        public void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            needUpdateBaseDataTypeList = null;
        }

        public void OnOpenTool(ToolViewBase toolView)
        {
            var shopSetPresenter = ObjectGetter.GetPresenter<IShopSetPresenter>();

            // Runs before DisplayView, so the view is prepared by the time it is shown.
            shopSetPresenter.InitialView();
            toolView.DisplayView((UserControl)shopSetPresenter.ShopSetView);
        }

        public void OnCloseTool(out bool cancelClose)
        {
            cancelClose = false;
        }
    }
}
