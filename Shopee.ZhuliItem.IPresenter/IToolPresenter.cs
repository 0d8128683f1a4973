/*
 * Declares the host's tool lifecycle: initialising reports which base data needs updating, and
 * closing can be cancelled.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.IPresenter
{
    /// <summary>
    /// 工具启动：初始化、打开、关闭
    /// </summary>
    public interface IToolPresenter
    {
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList);
        void OnOpenTool(ToolViewBase toolView);
        void OnCloseTool(out bool cancelClose);
    }
}
