/*
 * Each member takes no input and returns a list, typed as product info, shop rows and tip view
 * entities.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.Business.ViewEntity;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 起始页：其它工具、网店与提示
    /// </summary>
    internal interface IStartPageService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<Tool_productsInfo> GetOtherTools();
        IList<Sys_shop> GetShops();
        IList<ToolTipViewEntity> GetToolTips();
    }
}
