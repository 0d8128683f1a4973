/*
 * Reads and writes configuration values addressed by section group, section and key. System config
 * has getters only, while user config can also be set. Single-value getters take a defaultValue
 * from the caller. Whole sections come back as a DataTable for system config and as a key-value
 * Dictionary for user config.
 */
using System.Collections.Generic;
using System.Data;

namespace Renrafen.ToolBox.IDao.ToolServer
{
    /// <summary>
    /// Implemented by ConfigDataDao.
    /// </summary>
    internal interface IConfigDataDao : Renrafen.ToolBox.Common.IDaoBase
    {
        string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue);
        string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue);
        void SetUserConfig(string sectionGroup, string section, string configKey, string configValue);
        DataTable GetSysConfigData(string sectionGroup, string section);
        Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section);
    }
}
