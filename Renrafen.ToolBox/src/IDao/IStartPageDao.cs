/*
 * Data access contract for the start page: other tools, a tool's platforms and version, tool
 * updates, the shop list and deletion, and the tips shown there.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// Implemented by StartPageDao.
    /// </summary>
    internal interface IStartPageDao : Renrafen.ToolBox.Common.IDaoBase
    {
        IList<Tool_productsInfo> GetOtherTools();
        IList<Tool_SysInfo> GetToolSysInfo(string toolCode);
        Tool_version GetToolVer(string toolCode);
        void UpdateTool(Tool_productsInfo tool);
        void DeleteShop(int shopId);
        Sys_shop GetShopById(int shopId);
        IList<Sys_shop> GetShops();
        IList<Renrafen.ToolBox.Business.ViewEntity.ToolTipViewEntity> GetToolTips();
    }
}
