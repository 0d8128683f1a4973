/*
 * Tool lifecycle in three calls. OnInitialTool returns the base data types to update, OnOpenTool
 * receives the view, and OnCloseTool can refuse through cancelClose. Only this variant gets the
 * view and an app-exit flag on close.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// Implemented by ToolPresenter_DownOrUpgradeTool.
    /// </summary>
    internal interface IToolPresenter_DownOrUpgradeTool : Renrafen.ToolBox.Common.IPresenterBase
    {
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList);
        void OnOpenTool(ToolViewBase toolView);
        void OnCloseTool(bool beforeAppExit, ToolViewBase toolView, out bool cancelClose);
    }
}
