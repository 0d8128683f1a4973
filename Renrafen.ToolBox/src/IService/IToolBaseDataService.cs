/*
 * UpdateToolBaseData takes the same ToolBaseDataTypeEnum list that IToolBaseDataPresenter.Start
 * accepts.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 工具所需的基础数据
    /// </summary>
    internal interface IToolBaseDataService : Renrafen.ToolBox.Common.IServiceBase
    {
        void UpdateToolBaseData(IList<ToolBaseDataTypeEnum> baseDataTypeList);
    }
}
