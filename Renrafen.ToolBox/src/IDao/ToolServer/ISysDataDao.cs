/*
 * Reads Sys_sysInfo records, either the full list or one by the sysId that the other lookups are
 * keyed on.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao.ToolServer
{
    /// <summary>
    /// Implemented by SysDataDao.
    /// </summary>
    internal interface ISysDataDao : Renrafen.ToolBox.Common.IDaoBase
    {
        IList<Sys_sysInfo> GetSysInfos();
        Sys_sysInfo GetSysInfoById(int sysId);
    }
}
