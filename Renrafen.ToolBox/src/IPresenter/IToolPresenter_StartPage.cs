/*
 * Follows the OnInitialTool, OnOpenTool, OnCloseTool sequence, and closing is vetoed only through
 * the cancelClose out value.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ToolPresenter_StartPage.
    /// </summary>
    internal interface IToolPresenter_StartPage : Renrafen.ToolBox.Common.IPresenterBase
    {
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList);
        void OnOpenTool(ToolViewBase toolView);
        void OnCloseTool(out bool cancelClose);
    }
}
