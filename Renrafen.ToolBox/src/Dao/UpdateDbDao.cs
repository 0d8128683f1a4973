/*
 * Applies a list of SQL statements to a database inside one transaction per list. UpdateDb works
 * on the inherited session, and first builds the schema from an embedded script when the sys_user
 * table is missing. UpdateToolDb opens a separate SQL Server session from a connection string and
 * skips that step. The strict path rolls back and rethrows on any failure that is not listed as
 * allowed. The AllowAllSqlFail path skips data-changing statements and ignores every statement
 * error. Both refresh the session's schema after a successful commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.ToolBox.IDao;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Dao
{
    class UpdateDbDao : BaseDao, IUpdateDbDao
    {
        #region IUpdateDbDao 成员

        public void UpdateDb(IList<string> sqlList,Dictionary<string, bool> dicSqlAllowError)
        {
            Session session = this.Session;
            // The schema check runs before the update list, in its own transaction, so the updates
            // meet existing tables. If creation throws, the update list never runs.
            CreateDbIfNoTable(session);
            UpdateDb(session, sqlList, dicSqlAllowError);
        }

        public void UpdateToolDb(string toolConnString, IList<string> sqlList, Dictionary<string, bool> dicSqlAllowError)
        {
            // A new session is built on each call for the given connection string, always typed as
            // SQL Server.
            Session session = new Session(DbTypeEnum.SqlServer, toolConnString);
            UpdateDb(session, sqlList, dicSqlAllowError);
        }

        public void UpdateDbAllowAllSqlFail(IList<string> sqlList)
        {
            UpdateDbAllowAllSqlFail(this.Session, sqlList);
        }

        public void UpdateToolDbAllowAllSqlFail(string toolConnString, IList<string> sqlList)
        {
            Session session = new Session(DbTypeEnum.SqlServer, toolConnString);
            UpdateDbAllowAllSqlFail(session, sqlList);
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 本地数据库还没有表时（首次启动），先执行随程序发布的建表脚本（Sql/ToolBoxDb.sql，以 GO 分隔）
        /// </summary>
        private void CreateDbIfNoTable(Session session)
        {
            // The presence of a sys_user table is taken to mean the schema exists. If it is there,
            // nothing in the script is checked or run.
            if (session.ExecuteScalarToInt("select count(*) from INFORMATION_SCHEMA.TABLES where table_name='sys_user'") > 0)
            {
                return;
            }
            string script;
            using (var reader = new System.IO.StreamReader(typeof(UpdateDbDao).Assembly.GetManifestResourceStream("Renrafen.ToolBox.Dao.Sql.ToolBoxDb.sql")))
            {
                script = reader.ReadToEnd();
            }
            IList<string> sqlList = new List<string>();
            // The pattern is case-sensitive and must fill a whole line, so "GO" alone on a line
            // splits the script while "go" or "GO;" does not. Example: two CREATE TABLE
            // statements, each followed by a GO line, give two statements plus a blank tail that
            // is dropped below.
            foreach (string sql in System.Text.RegularExpressions.Regex.Split(script, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
            {
                if (sql.Trim().Length > 0)
                {
                    sqlList.Add(sql);
                }
            }
            // A null allow-list means any failing statement rolls back the whole script and
            // rethrows.
            UpdateDb(session, sqlList, null);
        }

        private void UpdateDbAllowAllSqlFail(Session session, IList<string> sqlList)
        {
            if (sqlList == null || sqlList.Count < 1 || session == null)
            {
                return;
            }
            string sql = null;
            try
            {
                session.BeginTransaction();                
                for (int i = 0; i < sqlList.Count; i++)
                {
                    sql = sqlList[i];
                    //不允许更新数据
                    if (!string.IsNullOrEmpty(sql) && (sql.StartsWith("DELETE FROM", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("Insert", StringComparison.OrdinalIgnoreCase) || sql.StartsWith("Update", StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }
                    // Each statement's own failure is caught and ignored, so later statements
                    // still run and the commit still happens.
                    try
                    {
                        session.ExecuteNonQuery(sql);
                    }
                    catch (Exception ex) { }
                }
                session.Commit();
            }
            catch (Exception ex)
            {
                // Only errors outside the per-statement catch, such as BeginTransaction or Commit
                // failing, reach here.
                session.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }
            session.ReloadDbSchema();
        }
        private void UpdateDb(Session session,IList<string> sqlList, Dictionary<string, bool> dicSqlAllowError) 
        {
            if (sqlList == null || sqlList.Count<1 || session==null)
            {
                return;
            }
            // With no allow-list, an empty one is used, which makes every failure fatal.
            if (dicSqlAllowError == null) 
            {
                dicSqlAllowError = new Dictionary<string, bool>();
            }
            string sql = null;
            try
            {
                session.BeginTransaction();
                for (int i = 0; i < sqlList.Count; i++)
                {
                    sql = sqlList[i];
                    try 
                    {
                        session.ExecuteNonQuery(sql); 
                    }
                    catch (Exception ex) 
                    {
                        // Tolerance is by exact statement text: only the dictionary's keys are
                        // compared with the statement, and its bool values are never read.
                        if (!dicSqlAllowError.ContainsKey(sql))
                        {
                            throw ex;
                        }
                    }
                }
                session.Commit();
            }
            catch (Exception ex)
            {
                session.Rollback();
                // sql is still null only if the failure came before the first statement was taken,
                // such as in BeginTransaction. Otherwise the log names the statement last
                // attempted; after a Commit failure that is the final one.
                if (string.IsNullOrEmpty(sql))
                {
                    Log.WriteLog(ex);
                }
                else
                {
                    Log.WriteLog("执行数据库语句" + sql + "失败", ex);
                }
                throw ex;
            }
            // Reached only after a commit; a rollback rethrows first and skips the refresh.
            session.ReloadDbSchema();
        }
        #endregion
    }
}
