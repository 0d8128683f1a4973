/*
 * Reads and writes per-table last-update times in Sys_dataUpdateInfo, keyed by a table name
 * string. It also offers thin helpers that go through the inherited Session: insert-or-update by
 * key, delete by key, purge rows flagged with 1 through the typed session or raw SQL, and clear
 * user-sort relations.
 */
#region

using System;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;

#endregion

namespace Renrafen.ToolBox.Dao
{
    internal class ToolBaseDataDao : BaseDao, IToolBaseDataDao
    {
        #region IToolBaseDataDao 成员

        /// <summary>
        /// 获取最后更新时间
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DateTime GetLastUpdateTime(string tableName)
        {
            // "order by id desc" selects the newest record with dataType 1 for this table name.
            // When none exists the method returns 1 Jan 2000.
            string whereStr = "dataType={0} and tableName={1} order by id desc";

            var lastTime = Session.GetFristEntityByWhere<Sys_dataUpdateInfo>(whereStr, 1, tableName);

            DateTime resultTime = DateTime.Now;

            if (lastTime == null)
            {
                resultTime = new DateTime(2000, 1, 1);
            }
            else
            {
                resultTime = lastTime.Updatetime;
            }

            return resultTime;
        }

        /// <summary>
        /// 更新获取时间
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="lastUpdateTime"></param>
        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            string whereStr = "dataType={0} and tableName={1} order by id desc";

            var entity = Session.GetFristEntityByWhere<Sys_dataUpdateInfo>(whereStr, 1, tableName);

            if (entity == null)
            {
                // A missing record is created with Datatype 1, so the filter above finds it on
                // later calls.
                entity = new Sys_dataUpdateInfo();
                entity.Datatype = 1;
                entity.Tablename = tableName;
                entity.Updatetime = lastUpdateTime;
                Session.Insert(entity);
            }
            else
            {
                entity.Updatetime = lastUpdateTime;
                Session.UpdateByKey(entity);
            }
        }

        public string GetLoginDomainName()
        {
            return LoginDomainName;
        }

        public void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity
        {
            if (entity == null)
            {
                return;
            }
            Session.InsertOrUpdateByKey(entity);
        }

        public void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity
        {
            if (string.IsNullOrEmpty(delFieldName))
            {
                return;
            }

            Session.DeleteByWhere<T>(delFieldName + "=1");
        }

        public void DeleteDataByKey<T>(string keyValue) where T : BaseEntity
        {
            if (string.IsNullOrEmpty(keyValue))
            {
                return;
            }

            Session.DeleteByKey<T>(keyValue);
        }

        public void DeleteDataWhichHasDel(string tableName, string delFieldName)
        {
            if (string.IsNullOrEmpty(delFieldName) || string.IsNullOrEmpty(tableName))
            {
                return;
            }

            try
            {
                // Builds the statement from the names, for example "Tool_x" and "del" give "delete
                // from Tool_x where del=1". Failures are logged and swallowed, so the caller sees
                // no exception.
                string sqlStr = "delete from " + tableName + " where " + delFieldName + "=1";
                Session.ExecuteNonQuery(sqlStr);
            }
            catch (Exception ex)
            {
                Log.WriteLog("删除" + tableName + "垃圾数据失败", ex);
            }
        }

        public void ClearUserSortRel()
        {
            Session session = Session;
            // Deletes every relation row, then removes this table's timestamp record, so
            // GetLastUpdateTime("sys_userSortRel") falls back to 1 Jan 2000. The two statements
            // run without a transaction here.
            string sqlUser = "delete from sys_userSortRel"; //清除用户
            session.ExecuteNonQuery(sqlUser);

            sqlUser = "delete from Sys_dataUpdateInfo where dataType=1 and tableName='sys_userSortRel'";
            session.ExecuteNonQuery(sqlUser);
        }

        #endregion
    }
}
