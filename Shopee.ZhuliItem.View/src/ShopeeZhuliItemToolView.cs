/*
 * Tool entry view for the host: each lifecycle override forwards to the tool presenter.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 虾皮商品工具的入口视图：宿主从工具目录加载后创建它，由 ToolPresenter 初始化工具并显示商品列表
    /// </summary>
    public class ShopeeZhuliItemToolView : ToolViewBase
    {
        private IToolPresenter ToolPresenter
        {
            // The presenter is looked up again on every access rather than cached.
            get { return ObjectGetter.GetPresenter<IToolPresenter>(); }
        }

        public override void InitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList)
        {
            ToolPresenter.OnInitialTool(out needUpdateBaseDataTypeList);
        }

        public override void OpenTool()
        {
            ToolPresenter.OnOpenTool(this);
        }

        public override void CloseTool(bool beforeAppExit, out bool cancelClose, params string[] parms)
        {
            // The presenter may ask to cancel the close, but that request is overridden to false
            // when the application is exiting.
            ToolPresenter.OnCloseTool(out cancelClose);
            if (beforeAppExit)
            {
                cancelClose = false;
            }
        }

        public override void OpenAdvert()
        {
        }
    }
}
