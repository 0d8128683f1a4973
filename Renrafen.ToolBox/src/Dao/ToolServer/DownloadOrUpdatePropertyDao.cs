/*
 * Saves and removes property data grouped by sortId through the session inherited from BaseDao.
 * Each save method ignores a null argument and otherwise hands the entity to InsertOrUpdateByKey.
 * DeletePropertyAndValue removes the property values and properties of one sortId together inside
 * a single transaction. DeleteDataBySql runs caller-supplied statements one by one with no
 * transaction.
 */
using System;
using System.Collections.Generic;

using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;

namespace Renrafen.ToolBox.Dao.ToolServer
{
    class DownloadOrUpdatePropertyDao : BaseDao, IDownloadOrUpdatePropertyDao
    {
        /// <summary>
        /// Exposes the base class's LoginDomainName unchanged.
        /// </summary>
        public string DominName
        {
            get
            {
                return this.LoginDomainName;
            }
        }

        /// <summary>
        /// 获取下载属性信息
        /// </summary>
        /// <param name="sortId">栏目Id</param>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public Sys_downloadPropertyInfo GetDownloadPropertyInfo(int sortId,int type)
        {
            // The type argument fills {0} (sorttype) and sortId fills {1}; the first matching
            // record is returned, or whatever the session gives when none matches.
            string where = "sorttype={0} and sortId={1}";

            return this.Session.GetFristEntityByWhere<Sys_downloadPropertyInfo>(where,new object[] { type,sortId});
        }

        /// <summary>
        /// 保存或修改下载属性信息
        /// </summary>
        /// <param name="downloadPropertyInfo">下载信息</param>
        public void SaveDownloadPropertyInfo(Sys_downloadPropertyInfo downloadPropertyInfo)
        {
            // A null entity is ignored instead of raising an error; the other save methods below
            // follow the same rule.
            if (downloadPropertyInfo == null)
                return;

            this.Session.InsertOrUpdateByKey(downloadPropertyInfo);
        }

        /// <summary>
        /// 保存属性
        /// </summary>
        /// <param name="property"></param>
        public void InsertOrUpdateProperty(Sys_sysProperty property)
        {
            if (property == null)
                return;

            this.Session.InsertOrUpdateByKey(property);
        }

        /// <summary>
        /// 保存自定义属性
        /// </summary>
        /// <param name="customProperty"></param>
        public void InsertOrUpdateCustomProperty(Sys_customProperty customProperty)
        {
            if (customProperty == null)
                return;

            this.Session.InsertOrUpdateByKey(customProperty);
        }

        /// <summary>
        /// 保存属性值
        /// </summary>
        /// <param name="propertyValue"></param>
        public void InsertOrUpdatePropertyValue(Sys_sysPropertyValue propertyValue)
        {
            if (propertyValue == null)
                return;

            this.Session.InsertOrUpdateByKey(propertyValue);
        }

        /// <summary>
        /// 保存属性关系
        /// </summary>
        /// <param name="propertyRel"></param>
        public void InsertOrUpdatePropertyRel(Sys_prdPropertyRel propertyRel)
        {
            if (propertyRel == null)
                return;

            this.Session.InsertOrUpdateByKey(propertyRel);
        }

        /// <summary>
        /// 保存属性默认值
        /// </summary>
        /// <param name="propertyDefValue"></param>
        public void InsertOrUpdatePropertyDefValue(Sys_productDefaultValue propertyDefValue)
        {
            if (propertyDefValue == null)
                return;

            this.Session.InsertOrUpdateByKey(propertyDefValue);
        }

        /// <summary>
        /// 删除属性（删除时会同时删除属性及其属性值）
        /// </summary>
        /// <param name="sortId">栏目Id</param>
        public void DeletePropertyAndValue(int sortId)
        {
            Session session = this.Session;
            try
            {   
                string sql = string.Empty;
                // Both deletes share one transaction, so they commit together, or both are rolled
                // back on any exception.
                session.BeginTransaction();

                // Property values for the sortId are deleted first, then the properties for the
                // same sortId.
                sql = "delete from sys_sysPropertyValue where sortId=" + sortId;
                session.ExecuteNonQuery(sql);

                sql = "delete from sys_sysProperty where sortId=" + sortId;
                session.ExecuteNonQuery(sql);

                session.Commit();
            }
            catch(Exception e)
            {
                // After the rollback the exception is logged and thrown again, so callers still
                // see the failure.
                session.Rollback();

                Log.WriteLog("删除属性时出现异常", e);

                throw e;
            }
        }

        /// <summary>
        /// 保存栏目日志
        /// </summary>
        /// <param name="sysSortLog"></param>
        public void InsertOrUpdateSysSortLog(Sp_sysSortLog sysSortLog)
        {
            if (sysSortLog == null)
                return;

            this.Session.InsertOrUpdateByKey(sysSortLog);
        }

        /// <summary>
        /// 执行的SQL
        /// </summary>
        /// <param name="sqlList"></param>
        public void DeleteDataBySql(IList<string> sqlList)
        {
            // A null or empty list does nothing.
            if (sqlList == null || sqlList.Count <= 0)
                return;

            Session session = this.Session;

            for(int i=0;i<sqlList.Count;i++)
            {
                // Empty entries are skipped. The statements run in list order outside any
                // transaction, so an exception stops the loop and leaves the earlier statements
                // applied.
                if (string.IsNullOrEmpty(sqlList[i]))
                    continue;

                session.ExecuteNonQuery(sqlList[i]);
            }
        }
    }
}
