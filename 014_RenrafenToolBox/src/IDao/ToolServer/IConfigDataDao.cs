using System.Collections.Generic;
using System.Data;

namespace Renrafen.ToolBox.IDao.ToolServer
{
    /// <summary>
    /// Implemented by ConfigDataDao.
    /// </summary>
    internal interface IConfigDataDao : Renrafen.ToolBox.Common.IDaoBase
    {
        DataTable GetSysConfigData(string sectionGroup, string section);
        Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section);
    }
}
