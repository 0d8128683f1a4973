/*
 * Reads configuration values by section group and section name. System settings come back as a raw
 * DataTable of non-deleted Sys_sysConfig rows. User settings are flattened into a key/value
 * dictionary built from the configKey and configValue columns of Sys_userConfig.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Dao.ToolServer
{
    class ConfigDataDao : BaseDao, IConfigDataDao
    {

        /// <summary>
        /// 获取系统配置数据
        /// </summary>
        /// <param name="sectionGroup">配置段分组</param>
        /// <param name="section">配置段</param>
        /// <returns></returns>
        public DataTable GetSysConfigData(string sectionGroup, string section)
        {
            string where = "sectionGroup={0} and sectionName={1} and del=0";
            return Session.GetDataTable<Sys_sysConfig>(where, new object[] { sectionGroup,section });
        }

        /// <summary>
        /// 获取当前用户的配置数据
        /// </summary>
        /// <param name="sectionGroup">配置段分组</param>
        /// <param name="section">配置段</param>
        /// <returns></returns>
        public Dictionary<string, string> GetUserConfigBySection(string sectionGroup, string section)
        {
            string where = "sectionGroup={0} and sectionName={1}";
            // Unlike the system query, this one does not filter out deleted rows.
            DataTable dt = Session.GetDataTable<Sys_userConfig>(where, sectionGroup, section);
            Dictionary<string, string> keyValueDic = new Dictionary<string, string>();
            // A null or empty result gives an empty dictionary, never null.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return keyValueDic;
            }
            string key = string.Empty;
            string value = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                key = DataConvert.ToString(dt.Rows[i]["configKey"]);
                value = DataConvert.ToString(dt.Rows[i]["configValue"]);
                // Indexer assignment means a repeated configKey keeps the value of the last row
                // read instead of throwing.
                keyValueDic[key] = value;
            }
            return keyValueDic;
        }
}
}
