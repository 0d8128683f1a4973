/*
 * Base class shared by the data-access classes: it opens sessions on the local database, lazily
 * reads domain names and the page size from the application configuration, and offers helpers for
 * paging, copying DataTable rows and reading or writing system and per-user settings. Every read
 * of Session builds a new Session from AppConfig.DbType and the connection string, so methods that
 * need a lookup followed by a write keep one instance in a local. Cached config values live in
 * instance fields, so each DAO object reads a setting once unless the value came back empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ApiClient.Request.UserService;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ApiClient.Request.Upgrade;
using Renrafen.ApiClient.Response.Upgrade;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// Dao层基类
    /// </summary>
    class BaseDao
    {
        /// <summary>
        /// SQLSERVERCE数据库会话
        /// </summary>
        protected Session Session
        {
            get { return new Session(AppConfig.DbType, AppConfig.SqlServerCe_Conn); }
        }

        private string _loginDomainName = null;
        /// <summary>
        /// 登录域
        /// </summary>
        protected string LoginDomainName
        {
            get 
            {
                // Re-reads the configuration whenever the cached value is null or empty, so an
                // empty setting is looked up again on every access; the other domain properties
                // below follow the same pattern.
                if (string.IsNullOrEmpty(_loginDomainName))
                {
                    _loginDomainName = AppConfig.GetConfig("AppConfig","Domain","Login");
                }
                return _loginDomainName; 
            }
        }

        private string _photoDomainName = null;
        /// <summary>
        /// 获取图片域
        /// </summary>
        protected string  PhotoDomainName
        {
            get 
            {
                if (string.IsNullOrEmpty(_photoDomainName))
                {
                    _photoDomainName = AppConfig.GetConfig("AppConfig", "Domain", "Photo");
                }
                return _photoDomainName; 
            }
        }

        private string _upgradeDomainName = null;
        /// <summary>
        /// 升级域名
        /// </summary>
        protected string UpgradeDomainName
        {
            get
            {
                if (string.IsNullOrEmpty(_upgradeDomainName))
                {
                    _upgradeDomainName = AppConfig.GetConfig("AppConfig", "Domain", "Upgrade");
                }
                return _upgradeDomainName;
            }
        }

        private string _userServiceDomainName = null;
        /// <summary>
        /// 获取用户中心域名
        /// </summary>
        protected string UserServiceDomainName
        {
            get
            {
                if (string.IsNullOrEmpty(_userServiceDomainName))
                {
                    _userServiceDomainName = AppConfig.GetConfig("AppConfig", "Domain", "UserService");
                }
                return _userServiceDomainName;
            }
        }

        private string _webSite = null;
        /// <summary>
        /// 获取网站域名
        /// </summary>
        protected string WebSiteDomainName
        {
            get
            {
                if (string.IsNullOrEmpty(_webSite))
                {
                    _webSite = AppConfig.GetConfig("AppConfig", "Domain", "WebSite");
                }
                return _webSite;
            }
        }

        /// <summary>
        /// Zero means not yet loaded; a positive value is the cached page size.
        /// </summary>
        private int _pageSize = 0;

        /// <summary>
        /// 每页大小
        /// </summary>
        protected int PageSize
        {
            get
            {
                if (_pageSize <= 0)
                {
                    _pageSize = DataConvert.ToInt(AppConfig.GetConfig("AppConfig", "Basic", "PageSize"));
                    // If the setting is missing or does not convert to a positive number, fall
                    // back to 15 rows per page, which then stays cached.
                    if (_pageSize <= 0)
                    {
                        _pageSize = 15;
                    }
                }
                return _pageSize;
            }
        }

        /// <summary>
        /// 根据总记录数计算总页数
        /// </summary>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        protected int GetTotalPage(int totalCount)
        {
            int total = 0;
            // Ceiling division: with PageSize 15, 30 records give 30 / 15 = 2 pages, 31 records
            // give 31 / 15 + 1 = 3 pages, and 0 records give 0 pages.
            if (totalCount % PageSize == 0)
            {
                total = totalCount / PageSize;
            }
            else
            {
                total = totalCount / PageSize + 1;
            }

            return total;
        }

        /// <summary>
        /// 根据工具code获取工具实体
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        public Tool_productsInfo GetToolByCode(string toolCode)
        {
            // Returns the first tool whose code matches, or null when the query yields null or no
            // rows.
            IList<Tool_productsInfo> toolList = Session.GetEntityListByWhere<Tool_productsInfo>("code={0}", toolCode);

            if (toolList == null || toolList.Count <= 0)
            {
                return null;
            }
            else
            {
                return toolList[0];
            }
        }

        /// <summary>
        /// 根据原来的表结构返回一个新的表结构
        /// </summary>
        /// <param name="oldDt"></param>
        /// <returns></returns>
        protected DataTable GetNewDt(DataTable oldDt, DataRow oldRow)
        {
            DataRow[] arr = null;
            // A null row becomes a null array, which the array overload treats as no rows and
            // answers with an empty copy of the schema.
            if (oldRow != null)
            {
                arr = new DataRow[] { oldRow };
            }

            return GetNewDt(oldDt, arr);
        }

        /// <summary>
        /// 新根据原来的表结构和新的行数据返回一个新的表
        /// </summary>
        /// <param name="oldDt"></param>
        /// <param name="oldRows"></param>
        /// <returns></returns>
        protected DataTable GetNewDt(DataTable oldDt, DataRow[] oldRows)
        {
            // With no source table there is no schema to copy, so an empty table without columns
            // is returned.
            if (oldDt == null)
            {
                return new DataTable();
            }

            // Clone copies the columns and constraints but none of the rows.
            DataTable dt = oldDt.Clone();
            if (oldRows == null || oldRows.Length <= 0)
            {
                return dt;
            }

            for (int i = 0; i < oldRows.Length; i++)
            {
                DataRow newRow = dt.NewRow();
                // A DataRow that belongs to one table cannot be added to another, so each row's
                // values are copied into a row created by the new table; the values must fit the
                // cloned schema in count and type.
                newRow.ItemArray = oldRows[i].ItemArray;

                dt.Rows.Add(newRow);
            }

            return dt;
        }
        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetSysConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            // Reads a system setting from Sys_sysConfig by group, section and key; unlike
            // GetUserConfig it never writes, and returns defaultValue when no row matches.
            string where = "sectionGroup={0} and sectionName={1} and configKey={2}";
            object[] values = new object[] { sectionGroup, section, configKey };
            Sys_sysConfig entity = Session.GetFristEntityByWhere<Sys_sysConfig>(where, values);
            if (entity == null) return defaultValue;
            return entity.Configvalue;
        }
        /// <summary>
        /// 获取用户个性化配置
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultValue)
        {
            // One session is kept for both the lookup and the possible insert.
            Session session = Session;
            string userName = CurrentLoginUser.UserName;

            string where = "sectionGroup={0} and sectionName={1} and configKey={2}";
            object[] values = new object[] { sectionGroup, section, configKey };
            // Rows are matched on group, section and key; userName is only recorded on rows this
            // method creates.
            Sys_userConfig entity = session.GetFristEntityByWhere<Sys_userConfig>(where, values);
            // On a miss the default is saved as a new row, so the next call with the same key
            // finds it and returns the stored value instead.
            if (entity == null)
            {
                entity = new Sys_userConfig();
                entity.Sectiongroup = sectionGroup;
                entity.Sectionname = section;
                entity.Configkey = configKey;
                entity.Configvalue = defaultValue;
                entity.Sszgusername = userName;

                session.Insert<Sys_userConfig>(entity);

                return defaultValue;
            }
            else
            {
                return entity.Configvalue;
            }
        }

       /// <summary>
        /// 保存用户个性化配置
       /// </summary>
       /// <param name="sectionGroup"></param>
       /// <param name="section"></param>
       /// <param name="configKey"></param>
       /// <param name="configValue"></param>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            // A null or empty group, section or key makes the call return without writing
            // anything.
            if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(section) || string.IsNullOrEmpty(configKey)) return;

            Session session = Session;
            string userName = CurrentLoginUser.UserName;

            string where = "sectionGroup={0} and sectionName={1} and configKey={2}";
            object[] values = new object[] { sectionGroup, section, configKey };
            Sys_userConfig entity = session.GetFristEntityByWhere<Sys_userConfig>(where, values);
            // Inserts when no row matches the three key parts, otherwise overwrites the value on
            // the existing row and updates it by primary key.
            if (entity == null)
            {
                entity = new Sys_userConfig();
                entity.Sectiongroup = sectionGroup;
                entity.Sectionname = section;
                entity.Configkey = configKey;
                entity.Configvalue = configValue;
                entity.Sszgusername = userName;

                session.Insert<Sys_userConfig>(entity);
            }
            else
            {
                entity.Configvalue = configValue;

                session.UpdateByKey<Sys_userConfig>(entity);
            }
        }
    }
}
