/*
 * Refreshes the base data a tool needs before it opens. It hands the requested list of base-data
 * kinds to the injected service, and a null or empty list skips the call.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Presenter
{
    /// <summary>
    /// 打开工具前更新工具所需的基础数据
    /// </summary>
    class ToolBaseDataPresenter : IToolBaseDataPresenter
    {
        /// <summary>
        /// Set once by the constructor and used without a null check, so the container has to
        /// supply the service.
        /// </summary>
        private IToolBaseDataService _toolBaseDataService = null;

        public ToolBaseDataPresenter(IToolBaseDataService toolBaseDataService)
        {
            _toolBaseDataService = toolBaseDataService;
        }

        public void Start(IList<ToolBaseDataTypeEnum> baseDataTypeList)
        {
            if (baseDataTypeList == null || baseDataTypeList.Count <= 0)
            {
                return;
            }
            _toolBaseDataService.UpdateToolBaseData(baseDataTypeList);
        }
    }
}
