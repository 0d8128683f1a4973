/*
 * Read access to Sys_sysInfo records, either all of them or one looked up by its int id.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService.ToolServer
{
    /// <summary>
    /// Implemented by SysDataService.
    /// </summary>
    internal interface ISysDataService : Renrafen.ToolBox.Common.IServiceBase
    {
        IList<Sys_sysInfo> GetSysInfos();
        Sys_sysInfo GetSysInfoById(int sysId);
    }
}
