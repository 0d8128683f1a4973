/*
 * Uses the same three-call lifecycle, but OnCloseTool takes neither the view nor an exit flag and
 * only sets cancelClose.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ToolPresenter_ShopSet.
    /// </summary>
    internal interface IToolPresenter_ShopSet : Renrafen.ToolBox.Common.IPresenterBase
    {
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList);
        void OnOpenTool(ToolViewBase toolView);
        void OnCloseTool(out bool cancelClose);
    }
}
