/*
 * Sort and system lists each return a default entry as an out value. FindTool filters by a
 * condition list, orders by ToolSortTypeEnum and returns one page, with totalPage as an out value.
 * FindToolNoPage takes the same filter and order without a page.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by FindToolService.
    /// </summary>
    internal interface IFindToolService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<Bean> GetToolSortList(out Bean defaultToolSort);
        IList<Bean> GetToolSysList(out Bean defaultToolSys);
        IList<ToolViewEntity> FindTool(IList<ConditionViewEntity> listCondition, ToolSortTypeEnum sortType, int page, out int totalPage);
        IList<ToolViewEntity> FindToolNoPage(IList<ConditionViewEntity> listCondition, ToolSortTypeEnum sortType);
    }
}
