using System.Collections.Generic;
using BusinessEntity.CommonDataModel;
using BusinessEntity;
using Renrafen.ToolBox.Tool;
using ShopeeZhuli.DataAccess;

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
