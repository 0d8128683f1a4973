/*
 * Gives tools read access to system settings and read-write access to user settings, each
 * addressed by section group, section and key. Every call is forwarded to the injected config
 * service, and no fallback is applied here. The defaultValue argument is simply handed on.
 */
using System.Collections.Generic;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// 系统配置与用户配置，转给配置 service
    /// </summary>
    class ConfigData : Renrafen.ToolBox.Tool.IConfigData
    {
        private Renrafen.ToolBox.IService.ToolServer.IConfigDataService _service = null;

        public ConfigData(Renrafen.ToolBox.IService.ToolServer.IConfigDataService service)
        {
            _service = service;
        }

        public string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            return _service.GetSysConfig(sectionGroup, section, configKey, defaultValue);
        }

        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            return _service.GetUserConfig(sectionGroup, section, configKey, defaultValue);
        }

        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            _service.SetUserConfig(sectionGroup, section, configKey, configValue);
        }

        /// <summary>
        /// Returns the keys and values of a single user section as a dictionary built by the
        /// service.
        /// </summary>
        public Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section)
        {
            return _service.GetUserConfigBySection(sectionGroup, section);
        }
    }
}
