/*
 * Start takes the same ToolBaseDataTypeEnum list that the ToolPresenter contracts' OnInitialTool
 * methods hand back.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// 下载工具所需的基础数据
    /// </summary>
    internal interface IToolBaseDataPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start(IList<ToolBaseDataTypeEnum> baseDataTypeList);
    }
}
