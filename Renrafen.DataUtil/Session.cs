using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// 数据库会话：按实体（BaseEntity，表名和列值在 EntityCustom 中，主键列 id）存取，也可直接执行 SQL。
    /// where 串中的 {0}、{1}… 换成命令参数。每次调用用一个连接；BeginTransaction 之后，同一线程上
    /// 同一连接串的所有会话都走这个事务，直到 Commit 或 Rollback。
    /// </summary>
    public class Session
    {
        private const string KeyName = "id";

        private class TransContext
        {
            public DbConnection Connection;
            public DbTransaction Transaction;
            public int Depth;
        }

        /// <summary>
        /// Thread-static, so each thread has its own transaction map. It stays null on a thread
        /// until that thread first calls BeginTransaction, which is why it is created lazily
        /// instead of initialised here.
        /// </summary>
        [ThreadStatic]
        private static Dictionary<string, TransContext> _transactions;

        /// <summary>
        /// Shared by all threads and sessions. Keys are "connection string|table name", compared
        /// case-insensitively. Every access goes through lock (_schemas), which also guards
        /// _identityTables.
        /// </summary>
        private static readonly Dictionary<string, HashSet<string>> _schemas = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 主键 id 为自增列的表（键同 _schemas）：插入时由数据库给 id
        /// </summary>
        private static readonly HashSet<string> _identityTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private readonly DbTypeEnum _dbType;
        private readonly string _connString;

        public Session(DbTypeEnum dbType, string connString)
        {
            _dbType = dbType;
            _connString = connString;
        }

        #region 连接与事务

        /// <summary>
        /// SqlServer 和 SqlCeOle 都由 SQL Server Compact 的连接打开
        /// </summary>
        private DbConnection CreateConnection()
        {
            // _dbType has no effect on the connection type.
            return new SqlCeConnection(_connString);
        }

        private TransContext CurrentTransaction
        {
            get
            {
                TransContext ctx;
                // A null connection string is keyed as the empty string, the same key used in
                // BeginTransaction and EndTransaction.
                if (_transactions != null && _transactions.TryGetValue(_connString ?? string.Empty, out ctx))
                {
                    return ctx;
                }
                return null;
            }
        }

        public void BeginTransaction()
        {
            TransContext ctx = CurrentTransaction;
            if (ctx != null)
            {
                // A nested BeginTransaction only counts a level and reuses the open transaction.
                // Each level needs a matching Commit.
                ctx.Depth++;
                return;
            }
            ctx = new TransContext();
            ctx.Connection = CreateConnection();
            ctx.Connection.Open();
            ctx.Transaction = ctx.Connection.BeginTransaction();
            ctx.Depth = 1;
            if (_transactions == null)
            {
                _transactions = new Dictionary<string, TransContext>();
            }
            _transactions[_connString ?? string.Empty] = ctx;
        }

        public void Commit()
        {
            TransContext ctx = CurrentTransaction;
            // Without a transaction this does nothing. Only the Commit that brings Depth to 0
            // commits; inner Commits just count down.
            if (ctx == null || --ctx.Depth > 0)
            {
                return;
            }
            EndTransaction(ctx, true);
        }

        public void Rollback()
        {
            TransContext ctx = CurrentTransaction;
            // Ends the whole transaction whatever the depth. Commits from outer levels then find
            // no context and do nothing, and later work on this thread runs without a transaction.
            if (ctx != null)
            {
                EndTransaction(ctx, false);
            }
        }

        private void EndTransaction(TransContext ctx, bool commit)
        {
            // The context is removed before committing. If Commit or Rollback throws, the thread
            // is still left with no transaction, and the finally still closes the connection.
            _transactions.Remove(_connString ?? string.Empty);
            try
            {
                if (commit)
                {
                    ctx.Transaction.Commit();
                }
                else
                {
                    ctx.Transaction.Rollback();
                }
            }
            finally
            {
                ctx.Connection.Dispose();
            }
        }

        /// <summary>
        /// 在当前事务的连接上执行，没有事务时临时打开一个连接
        /// </summary>
        private TResult Run<TResult>(Func<DbConnection, DbTransaction, TResult> work)
        {
            TransContext ctx = CurrentTransaction;
            if (ctx != null)
            {
                // The shared connection stays open here; only EndTransaction disposes it.
                return work(ctx.Connection, ctx.Transaction);
            }
            using (DbConnection conn = CreateConnection())
            {
                conn.Open();
                return work(conn, null);
            }
        }

        private static DbCommand CreateCommand(DbConnection conn, DbTransaction tran, string sql, object[] values)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.Transaction = tran;
            if (values != null && values.Length > 0)
            {
                // "{0}", "{1}"… become "@p0", "@p1"…, for example "a={0} and b={1}" becomes "a=@p0
                // and b=@p1". Placeholders inside string literals are replaced too. One parameter
                // is added per value, whether the SQL uses it or not. With no values the braces
                // stay in the SQL as written.
                sql = Regex.Replace(sql, @"\{(\d+)\}", "@p$1");
                for (int i = 0; i < values.Length; i++)
                {
                    AddParameter(cmd, "@p" + i, values[i]);
                }
            }
            cmd.CommandText = sql;
            return cmd;
        }

        private static void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter parm = cmd.CreateParameter();
            parm.ParameterName = name;
            if (value == null)
            {
                value = DBNull.Value;
            }
            else if (value is Enum)
            {
                // Enums are sent as int. Convert.ToInt32 throws OverflowException for an enum
                // value outside the int range.
                value = Convert.ToInt32(value);
            }
            parm.Value = value;
            cmd.Parameters.Add(parm);
        }

        #endregion

        #region 直接执行 SQL

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            return Run((conn, tran) =>
            {
                using (DbCommand cmd = CreateCommand(conn, tran, sql, values))
                {
                    return cmd.ExecuteNonQuery();
                }
            });
        }

        private object ExecuteScalar(string sql, object[] values)
        {
            return Run((conn, tran) =>
            {
                using (DbCommand cmd = CreateCommand(conn, tran, sql, values))
                {
                    return cmd.ExecuteScalar();
                }
            });
        }

        public int ExecuteScalarToInt(string sql, params object[] values)
        {
            return DataConvert.ToInt(ExecuteScalar(sql, values));
        }

        public string ExecuteScalarToString(string sql, params object[] values)
        {
            return DataConvert.ToString(ExecuteScalar(sql, values));
        }

        public DataTable GetDataTable(string sql, params object[] values)
        {
            return Run((conn, tran) =>
            {
                using (DbCommand cmd = CreateCommand(conn, tran, sql, values))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    return ReadTable(reader);
                }
            });
        }

        /// <summary>
        /// 分页取数据，pageIndex 从 1 开始
        /// </summary>
        public DataTable GetDataTable(string sql, object[] values, int pageIndex, int pageSize)
        {
            return GetDataTable(PagedSql(sql, pageIndex, pageSize), values);
        }

        /// <summary>
        /// sql 为一个查询，返回它的行数
        /// </summary>
        public int GetCount(string sql, params object[] values)
        {
            // The derived table needs an alias (t_count). The inner query must be valid as a
            // subquery.
            return ExecuteScalarToInt("select count(*) from (" + sql + ") t_count", values);
        }

        /// <summary>
        /// 重新读取表结构（执行过 DDL 之后）
        /// </summary>
        public void ReloadDbSchema()
        {
            lock (_schemas)
            {
                // The "|" separator keeps one connection string from matching another that merely
                // starts with it. Only the column sets are dropped here; _identityTables is
                // refreshed the next time Columns reads the table.
                string prefix = (_connString ?? string.Empty) + "|";
                List<string> keys = new List<string>(_schemas.Keys);
                foreach (string key in keys)
                {
                    if (key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        _schemas.Remove(key);
                    }
                }
            }
        }

        #endregion

        #region 实体查询

        public IList<T> GetEntityListByWhere<T>(string where, params object[] values) where T : BaseEntity
        {
            return GetEntityList<T>(SelectSql<T>("*", where, false), values);
        }

        public IList<T> GetEntityListByWhere<T>(string where, object[] values, bool noLock) where T : BaseEntity
        {
            return GetEntityList<T>(SelectSql<T>("*", where, noLock), values);
        }

        /// <summary>
        /// 只取一列
        /// </summary>
        public IList<T> GetEntityListByWhere<T>(string where, object[] values, string fieldName) where T : BaseEntity
        {
            return GetEntityListByWhere<T>(where, values, new string[] { fieldName });
        }

        /// <summary>
        /// 只取指定的列
        /// </summary>
        public IList<T> GetEntityListByWhere<T>(string where, object[] values, string[] fieldNames) where T : BaseEntity
        {
            return GetEntityList<T>(SelectSql<T>("[" + string.Join("],[", fieldNames) + "]", where, false), values);
        }

        /// <summary>
        /// 分页取实体，pageIndex 从 1 开始
        /// </summary>
        public IList<T> GetEntityListByWhere<T>(string where, object[] values, int pageIndex, int pageSize) where T : BaseEntity
        {
            return GetEntityListByWhere<T>(where, values, pageIndex, pageSize, false);
        }

        public IList<T> GetEntityListByWhere<T>(string where, object[] values, int pageIndex, int pageSize, bool noLock) where T : BaseEntity
        {
            return GetEntityList<T>(PagedSql(SelectSql<T>("*", where, noLock), pageIndex, pageSize), values);
        }

        /// <summary>
        /// 第一个符合条件的实体，没有时为 null
        /// </summary>
        public T GetFristEntityByWhere<T>(string where, params object[] values) where T : BaseEntity
        {
            IList<T> list = GetEntityListByWhere<T>(where, values);
            // Reads every matching row, then keeps the first.
            return list.Count > 0 ? list[0] : null;
        }

        public T GetEntityByKey<T>(int key) where T : BaseEntity
        {
            return GetEntityByKey<T>(key, false);
        }

        public T GetEntityByKey<T>(int key, bool noLock) where T : BaseEntity
        {
            IList<T> list = GetEntityListByWhere<T>(KeyName + "={0}", new object[] { key }, noLock);
            return list.Count > 0 ? list[0] : null;
        }

        public IList<T> GetAllEntity<T>() where T : BaseEntity
        {
            // A null where means no where clause, so every row is returned.
            return GetEntityListByWhere<T>(null);
        }

        public IList<int> GetIdListByWhere<T>(string where, params object[] values) where T : BaseEntity
        {
            DataTable dt = GetDataTable(SelectSql<T>("[" + KeyName + "]", where, false), values);
            IList<int> list = new List<int>();
            foreach (DataRow row in dt.Rows)
            {
                list.Add(DataConvert.ToInt(row[0]));
            }
            return list;
        }

        public DataTable GetDataTable<T>(string where, params object[] values) where T : BaseEntity
        {
            return GetDataTable(SelectSql<T>("*", where, false), values);
        }

        public DataTable GetDataTable<T>(string where, object[] values, bool noLock) where T : BaseEntity
        {
            return GetDataTable(SelectSql<T>("*", where, noLock), values);
        }

        public int GetCount<T>(string where, params object[] values) where T : BaseEntity
        {
            return ExecuteScalarToInt(SelectSql<T>("count(*)", where, false), values);
        }

        public int GetCount<T>(string where, object[] values, bool noLock) where T : BaseEntity
        {
            return ExecuteScalarToInt(SelectSql<T>("count(*)", where, noLock), values);
        }

        #endregion

        #region 实体增删改

        /// <summary>
        /// 插入实体；id 为自增列或没有给 id 时取数据库生成的 id 写回实体
        /// </summary>
        public T Insert<T>(T entity) where T : BaseEntity
        {
            return Run((conn, tran) => InsertOne(conn, tran, entity, false));
        }

        public IList<T> InsertList<T>(IList<T> list) where T : BaseEntity
        {
            if (list == null || list.Count == 0)
            {
                return list;
            }
            // All inserts share one transaction, so any failure rolls back the whole list. Entries
            // are replaced in place by the returned entities. A null or empty list is returned as
            // is, without opening a transaction.
            return InOneTransaction(() =>
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i] = Insert(list[i]);
                }
                return list;
            });
        }

        /// <summary>
        /// 按 id 更新实体中已设置的其它列
        /// </summary>
        public T UpdateByKey<T>(T entity) where T : BaseEntity
        {
            return Run((conn, tran) =>
            {
                EntityCustom ec = entity.EntityCustom;
                List<string> sets = new List<string>();
                List<object> values = new List<object>();
                foreach (Field field in Columns(conn, tran, ec))
                {
                    // id is never updated. It goes last as the key parameter: with columns a and b
                    // the SQL is "set [a]={0},[b]={1} where [id]={2}".
                    if (string.Equals(field.FieldName, KeyName, StringComparison.OrdinalIgnoreCase)) continue;
                    sets.Add("[" + field.FieldName + "]={" + values.Count + "}");
                    values.Add(field.FieldValue);
                }
                // With no column besides id, nothing is executed and the entity is returned as is,
                // even if no row has that id.
                if (sets.Count > 0)
                {
                    string sql = "update [" + ec.Name + "] set " + string.Join(",", sets) + " where [" + KeyName + "]={" + values.Count + "}";
                    values.Add(KeyValue(ec));
                    using (DbCommand cmd = CreateCommand(conn, tran, sql, values.ToArray()))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                return entity;
            });
        }

        /// <summary>
        /// 按给定 id 更新实体中已设置的其它列
        /// </summary>
        public T UpdateByKey<T>(T entity, int key) where T : BaseEntity
        {
            // Overwrites any id already set on the entity.
            entity.EntityCustom.SetValue(KeyName, key);
            return UpdateByKey(entity);
        }

        /// <summary>
        /// id 已在表中时更新，否则按给定的 id 插入
        /// </summary>
        public T InsertOrUpdateByKey<T>(T entity) where T : BaseEntity
        {
            return InOneTransaction(() =>
            {
                EntityCustom ec = entity.EntityCustom;
                int key = KeyValue(ec);
                // An id of 0 always means a new row. The check and the insert run in one
                // transaction. keepKey true makes the insert write the given id even into an
                // identity column.
                if (key != 0 && ExecuteScalarToInt("select count(*) from [" + ec.Name + "] where [" + KeyName + "]={0}", key) > 0)
                {
                    return UpdateByKey(entity);
                }
                return Run((conn, tran) => InsertOne(conn, tran, entity, true));
            });
        }

        public int DeleteByKey<T>(T entity) where T : BaseEntity
        {
            EntityCustom ec = entity.EntityCustom;
            return ExecuteNonQuery("delete from [" + ec.Name + "] where [" + KeyName + "]={0}", KeyValue(ec));
        }

        public int DeleteByKey<T>(object key) where T : BaseEntity
        {
            // The key goes in as a parameter. A null key becomes DBNull, which no "=" comparison
            // matches.
            return ExecuteNonQuery("delete from [" + TableName<T>() + "] where [" + KeyName + "]={0}", key);
        }

        public int DeleteByWhere<T>(string where, params object[] values) where T : BaseEntity
        {
            // An empty or blank where deletes every row in the table.
            return ExecuteNonQuery("delete from [" + TableName<T>() + "]" + WhereClause(where), values);
        }

        #endregion

        #region 内部

        private TResult InOneTransaction<TResult>(Func<TResult> work)
        {
            BeginTransaction();
            try
            {
                TResult result = work();
                // Commit is inside the try. If it throws, the context is already gone, so the
                // Rollback below does nothing.
                Commit();
                return result;
            }
            catch
            {
                // Rollback ends the transaction at every level, including an outer one begun by
                // the caller.
                Rollback();
                throw;
            }
        }

        private T InsertOne<T>(DbConnection conn, DbTransaction tran, T entity, bool keepKey) where T : BaseEntity
        {
            EntityCustom ec = entity.EntityCustom;
            IList<Field> fields = Columns(conn, tran, ec);
            bool hasKey;
            lock (_schemas)
            {
                // An explicit id is written only when it is nonzero and either keepKey is set or
                // the table's id is not an identity column. The lock is needed because
                // _identityTables is shared.
                hasKey = KeyValue(ec) != 0 && (keepKey || !_identityTables.Contains(SchemaKey(ec)));
            }
            List<string> names = new List<string>();
            List<string> parms = new List<string>();
            List<object> values = new List<object>();
            foreach (Field field in fields)
            {
                if (!hasKey && string.Equals(field.FieldName, KeyName, StringComparison.OrdinalIgnoreCase)) continue;
                names.Add("[" + field.FieldName + "]");
                parms.Add("{" + values.Count + "}");
                values.Add(field.FieldValue);
            }
            // With no writable column the row is inserted with column defaults.
            string sql = names.Count == 0
                ? "insert into [" + ec.Name + "] default values"
                : "insert into [" + ec.Name + "] (" + string.Join(",", names) + ") values (" + string.Join(",", parms) + ")";
            using (DbCommand cmd = CreateCommand(conn, tran, sql, values.ToArray()))
            {
                cmd.ExecuteNonQuery();
            }
            if (!hasKey)
            {
                // Must run on the same connection and transaction straight after the insert. The
                // value read back becomes the entity's id.
                using (DbCommand cmd = CreateCommand(conn, tran, "select @@IDENTITY", null))
                {
                    ec.SetValue(KeyName, DataConvert.ToInt(cmd.ExecuteScalar()));
                }
            }
            return entity;
        }

        private static int KeyValue(EntityCustom ec)
        {
            return DataConvert.ToInt(ec[KeyName]);
        }

        /// <summary>
        /// _schemas 与 _identityTables 中表的键：连接串和表名
        /// </summary>
        private string SchemaKey(EntityCustom ec)
        {
            return (_connString ?? string.Empty) + "|" + ec.Name;
        }

        /// <summary>
        /// 实体中已设置、且表中存在的列
        /// </summary>
        private IList<Field> Columns(DbConnection conn, DbTransaction tran, EntityCustom ec)
        {
            string key = SchemaKey(ec);
            HashSet<string> columns;
            // The query below runs outside the lock. Two threads may both read the schema, and the
            // later write wins with the same content.
            lock (_schemas)
            {
                _schemas.TryGetValue(key, out columns);
            }
            if (columns == null)
            {
                columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                bool identity = false;
                // "where 1=0" returns column names and schema with no rows.
                using (DbCommand cmd = CreateCommand(conn, tran, "select * from [" + ec.Name + "] where 1=0", null))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        columns.Add(reader.GetName(i));
                    }
                    foreach (DataRow row in reader.GetSchemaTable().Rows)
                    {
                        // The table counts as identity only when the column named id is
                        // auto-increment.
                        identity |= string.Equals(DataConvert.ToString(row["ColumnName"]), KeyName, StringComparison.OrdinalIgnoreCase)
                            && DataConvert.ToBoolean(row["IsAutoIncrement"]);
                    }
                }
                lock (_schemas)
                {
                    _schemas[key] = columns;
                    // Remove keeps the set right after ReloadDbSchema when a table loses its
                    // identity column.
                    if (identity) _identityTables.Add(key); else _identityTables.Remove(key);
                }
            }
            List<Field> fields = new List<Field>();
            // Keeps entity field order. Names the table lacks are dropped silently, and matching
            // ignores case.
            foreach (Field field in ec.Fields)
            {
                if (columns.Contains(field.FieldName))
                {
                    fields.Add(field);
                }
            }
            return fields;
        }

        private static string TableName<T>() where T : BaseEntity
        {
            // Builds a throwaway instance to read the table name. T needs a public parameterless
            // constructor, or Activator throws MissingMethodException.
            return Activator.CreateInstance<T>().EntityCustom.Name;
        }

        private static string WhereClause(string where)
        {
            if (string.IsNullOrEmpty(where) || where.Trim().Length == 0)
            {
                return string.Empty;
            }
            // A where that starts with "order by" is appended without "where", so callers can pass
            // only an ordering.
            if (Regex.IsMatch(where, @"^\s*order\s+by\b", RegexOptions.IgnoreCase))
            {
                return " " + where;
            }
            return " where " + where;
        }

        private static string SelectSql<T>(string columns, string where, bool noLock) where T : BaseEntity
        {
            // with(nolock) sits between the table name and the where clause.
            return "select " + columns + " from [" + TableName<T>() + "]" + (noLock ? " with(nolock)" : "") + WhereClause(where);
        }

        private static string PagedSql(string sql, int pageIndex, int pageSize)
        {
            // pageSize is not checked. Page 3 of 20 gives "offset 40 rows fetch next 20 rows
            // only".
            if (pageIndex < 1) pageIndex = 1;
            // Only text after the last ")" is searched, so an order by inside a subquery does not
            // count. Without any ")", LastIndexOf gives -1 and the whole SQL is searched.
            string tail = sql.Substring(sql.LastIndexOf(')') + 1);
            if (!Regex.IsMatch(tail, @"\border\s+by\b", RegexOptions.IgnoreCase))
            {
                // OFFSET/FETCH needs an order by. "order by 1" sorts by the first selected column.
                sql += " order by 1";
            }
            return sql + " offset " + ((pageIndex - 1) * pageSize) + " rows fetch next " + pageSize + " rows only";
        }

        private IList<T> GetEntityList<T>(string sql, object[] values) where T : BaseEntity
        {
            DataTable dt = GetDataTable(sql, values);
            IList<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T entity = Activator.CreateInstance<T>();
                foreach (DataColumn column in dt.Columns)
                {
                    object value = row[column];
                    // DBNull is turned into null before it is stored in the entity.
                    entity.EntityCustom.SetValue(column.ColumnName, value is DBNull ? null : value);
                }
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// 读成 DataTable；一列的值类型不一致时该列用 object
        /// </summary>
        private static DataTable ReadTable(DbDataReader reader)
        {
            DataTable dt = new DataTable();
            int count = reader.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++)
                {
                    try
                    {
                        // A cell that throws FormatException becomes DBNull instead of failing the
                        // whole read.
                        row[i] = reader.GetValue(i);
                    }
                    catch (FormatException)
                    {
                        row[i] = DBNull.Value;
                    }
                }
                rows.Add(row);
            }
            for (int i = 0; i < count; i++)
            {
                Type type = null;
                foreach (object[] row in rows)
                {
                    if (row[i] is DBNull) continue;
                    Type t = row[i].GetType();
                    // The column takes the runtime type shared by all non-null values. Any mix,
                    // such as Int32 and Int64, gives object.
                    type = type == null || type == t ? t : typeof(object);
                }
                if (type == null)
                {
                    // With no rows, or only nulls, the reader's declared type is used.
                    type = reader.GetFieldType(i) ?? typeof(object);
                }
                string name = reader.GetName(i);
                string unique = name;
                // Repeated names get a number: two "id" columns become "id" and "id1", and a third
                // becomes "id2".
                for (int n = 1; dt.Columns.Contains(unique); n++)
                {
                    unique = name + n;
                }
                dt.Columns.Add(unique, type);
            }
            foreach (object[] row in rows)
            {
                // Rows are added only after every column type is known.
                dt.Rows.Add(row);
            }
            return dt;
        }

        #endregion
    }
}
