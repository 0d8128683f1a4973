/*
 * Same config signatures as IConfigDataDao except GetSysConfigData, so no DataTable is exposed
 * here. User config can be read singly, read by section, or written.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.IService.ToolServer
{
    /// <summary>
    /// Implemented by ConfigDataService.
    /// </summary>
    internal interface IConfigDataService : Renrafen.ToolBox.Common.IServiceBase
    {
        string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue);
        string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue);
        void SetUserConfig(string sectionGroup, string section, string configKey, string configValue);
        Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section);
    }
}
