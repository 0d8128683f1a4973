/*
 * Reads system settings and reads or writes per-user settings, each addressed by sectionGroup,
 * section and key. Reads take a defaultValue, and there is no setter for system settings.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 本地配置数据：系统配置与当前用户配置
    /// </summary>
    public interface IConfigData
    {
        string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue);
        string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue);
        void SetUserConfig(string sectionGroup, string section, string configKey, string configValue);
        Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section);
    }
}
