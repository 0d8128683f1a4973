/*
 * Has the same three lifecycle hooks as the shop-set and start-page tool presenters, with
 * identical signatures.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ToolPresenter_ViewTool.
    /// </summary>
    internal interface IToolPresenter_ViewTool : Renrafen.ToolBox.Common.IPresenterBase
    {
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList);
        void OnOpenTool(ToolViewBase toolView);
        void OnCloseTool(out bool cancelClose);
    }
}
