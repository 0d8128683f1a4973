/*
 * Given a tool code, returns its details as a ToolViewEntity, its sorts as one string, and
 * ProductAskViewEntity items.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 工具详情
    /// </summary>
    internal interface IViewToolService : Renrafen.ToolBox.Common.IServiceBase
    {
        ToolViewEntity GetToolByCode(string toolCode);
        string GetToolSorts(string toolCode);
        IList<ProductAskViewEntity> GetProductAsks(string toolCode);
    }
}
