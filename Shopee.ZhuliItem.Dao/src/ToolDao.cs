/*
 * Upkeep operations on the tool database: a null-tolerant upsert, purging rows whose delete flag
 * equals 1, reading and writing table update times through ToolServer.BaseData, a cached login
 * domain, filling blank shipping template names, trimming pdd_uploadInfo, and creating tables on
 * first run. Most methods that run raw SQL log a failure and carry on instead of throwing.
 * CreateToolDb has no such handler, so its errors reach the caller.
 */
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.IDao;
using System;
using System.Linq;

namespace Shopee.ZhuliItem.Dao
{
    public class ToolDao : CommonBaseDao, IToolDao
    {
        #region IToolDao 成员
        #region 公用
        /// <summary>
        /// 插入或更新
        /// </summary>
        public void InsertOrUpdateEntity<T>(T entity) where T : BaseEntity
        {
            // A null entity is ignored without error.
            if (entity == null)
            {
                return;
            }

            Session.InsertOrUpdateByKey<T>(entity);
        }


        /// <summary>
        /// 删除标记为已删除的数据
        /// </summary>
        public void DeleteDataWhichHasDel<T>(string delFieldName) where T : BaseEntity, new()
        {
            if (string.IsNullOrEmpty(delFieldName))
            {
                return;
            }

            // For delFieldName "isDel" the filter becomes "isDel=1".
            string whereSql = delFieldName + "=1";
            Session.DeleteByWhere<T>(whereSql);
        }

        /// <summary>
        /// 删除标记为已删除的数据
        /// </summary>
        public void DeleteDataWhichHasDel(string tableName, string delFieldName)
        {
            if (string.IsNullOrEmpty(delFieldName) || string.IsNullOrEmpty(tableName))
            {
                return;
            }

            try
            {
                // For "sp_img" and "isDel" this runs "delete from sp_img where isDel=1".
                string sql = "delete from " + tableName + " where " + delFieldName + "=1";
                Session.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("删除" + tableName + "垃圾数据失败", ex);
            }

        }

        /// <summary>
        /// 获取表的最后更新时间
        /// </summary>
        public DateTime GetLastUpdateTime(string tableName)
        {
            return Renrafen.ToolBox.Tool.ToolServer.BaseData.GetLastUpdateTime(tableName);
        }

        /// <summary>
        /// 更新表的最后更新时间
        /// </summary>
        public void UpdateLastUpdateTime(string tableName, DateTime lastUpdateTime)
        {
            Renrafen.ToolBox.Tool.ToolServer.BaseData.UpdateLastUpdateTime(tableName, lastUpdateTime);
        }
        #endregion

        #region 一些补救措施
        /// <summary>
        /// 获取登录域名
        /// </summary>
        public string GetLoginDomainName()
        {
            // The domain is read from config once per instance; if the config yields an empty
            // value, it is read again on the next call.
            if (string.IsNullOrEmpty(_loginDomainName))
            {
                _loginDomainName = AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }

            return _loginDomainName;
        }

        public static int templateMaxId = 0;
        public static int templateLableMaxId = 0;
       
        /// <summary>
        /// 更新快递运单名称
        /// </summary>
        public void UpdateShipTemplateName()
        {
            try
            {
                // Only templates whose name is null take the company name; names already set are
                // kept.
                string sql = "update sys_shipTemplate set shipTemplateName=shipCompanyName where shipTemplateName is null";
                Session.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.WriteLog("更新快递单模版名称失败", ex);
            }
        }


        private string _loginDomainName = string.Empty;
        #endregion

        #region 上传数据
        public string GetUpdateSql()
        {
            // Returns an XML declaration followed by an empty root element.
            string sqlXml = string.Empty;
            sqlXml += "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>";
            
            sqlXml += "</root>";
            return sqlXml;
        }

        public int GetUploadInfoCount() {
            try {
                string sql = "select count(*) from pdd_uploadInfo";
                // On failure this returns 0, the same value as an empty table.
                return Session.ExecuteScalarToInt(sql);
            } catch (Exception ex) {
                Log.WriteLog("获取上传数量失败", ex);
                return 0;
            }
        }

        public void deleteUploadInfo(int deleteNums) {
            try {
                // Removes the rows with the lowest ids first: with deleteNums 10, the ten smallest
                // ids go. top() is SQL Server syntax.
                string sql = "delete from pdd_uploadInfo where id in (select top("+deleteNums+") id from pdd_uploadInfo order by id)";
                Session.ExecuteNonQuery(sql);
            } catch (Exception ex) {
                Log.WriteLog("获取上传数量失败", ex);
            }
        }
        #endregion



        #endregion

        #region 工具数据库

        /// <summary>
        /// 工具数据库还没有商品表时，执行随程序发布的建表脚本（Sql/ToolDb.sql，以 GO 分隔）
        /// </summary>
        public void CreateToolDb() {
            // The presence of sp_pddItem is taken to mean the whole script has already run, so if
            // that table exists the script is skipped even when other tables are missing.
            string testTableExistSql = @"select count(*) from INFORMATION_SCHEMA.TABLES where table_name='sp_pddItem'";
            if (Session.ExecuteScalarToInt(testTableExistSql) > 0) {
                return;
            }
            string script;
            // The resource name has to match the embedded file; if no resource has that name, the
            // stream is null and the StreamReader constructor throws.
            using (var reader = new System.IO.StreamReader(typeof(ToolDao).Assembly.GetManifestResourceStream("Shopee.ZhuliItem.Dao.Sql.ToolDb.sql"))) {
                script = reader.ReadToEnd();
            }
            // GO separates batches and is not SQL, so the script is split on lines that hold only
            // GO, matched case-sensitively. Blank pieces are skipped.
            foreach (string sql in System.Text.RegularExpressions.Regex.Split(script, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline)) {
                if (sql.Trim().Length > 0) {
                    Session.ExecuteNonQuery(sql);
                }
            }
        }

        #endregion

        #region localPicUploadFail

        public void CreateSpFailLocalPic() {
            try {
                string testTableExistSql = @"select count(*) from INFORMATION_SCHEMA.TABLES where table_name='sp_FailLocalPic'";
                int tableExitsCount = Session.ExecuteScalarToInt(testTableExistSql);
                // The table is created only when it is absent; a failure to check or create it is
                // logged and not rethrown.
                if (tableExitsCount <= 0) {
                    string createSql = @" create table sp_FailLocalPic
                            (
                             id int identity(1,1) primary key,
                             itemId int null,
                             imgUrl nvarchar(200) null,
                             shopId int null
                            )";
                    Session.ExecuteNonQuery(createSql);
                }
            } catch (Exception ex) {
                Log.WriteLog("本地图片上传失败表新增失败", ex);
            }
        }

        #endregion
    }
}
