/*
 * Reads and writes configuration entries addressed by section group, section and key, keeping
 * system-level settings apart from user-level ones. Every member forwards directly to the injected
 * IConfigDataDao, including the caller's default value, which the DAO decides when to return.
 */
using System.Collections.Generic;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.IService.ToolServer;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Service.ToolServer
{
    class ConfigDataService : Renrafen.ToolBox.IService.ToolServer.IConfigDataService, IServiceBase
    {
        IConfigDataDao _configDataDao = null;
        public ConfigDataService(IConfigDataDao configDataDao)
        {
            _configDataDao = configDataDao;
        }

        #region IConfigDataService 成员

        public string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            return _configDataDao.GetSysConfig(sectionGroup, section, configKey, defaultValue);
        }
        /// <summary>
        /// Same addressing as GetSysConfig, but reads from the user-level settings.
        /// </summary>
        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            return _configDataDao.GetUserConfig(sectionGroup, section, configKey, defaultValue);
        }

        /// <summary>
        /// Writes only user-level settings; this service has no setter for system-level ones.
        /// </summary>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            _configDataDao.SetUserConfig(sectionGroup, section, configKey, configValue);
        }

        /// <summary>
        /// Returns every user-level key and value in one section as a dictionary.
        /// </summary>
        public Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section)
        {
            return _configDataDao.GetUserConfigBySection(sectionGroup, section);
        }

        #endregion
    }
}
