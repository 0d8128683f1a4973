// Stand-in for SQL Server Compact's SqlCeConnection: opens the .sdf file named by "Data Source" as a
// SQLite database through Mono.Data.Sqlite. Password, Max Database Size and the other SQL CE keys
// are accepted and ignored; a missing file (and its folder) is created on open.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection _inner = new SqliteConnection();
        private string _connectionString;
        private string _file;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return _inner; }
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = value ?? string.Empty;
                object source;
                if (!builder.TryGetValue("Data Source", out source) && !builder.TryGetValue("DataSource", out source))
                {
                    throw new ArgumentException("连接串缺少 Data Source");
                }
                _file = source.ToString();
                if (Path.DirectorySeparatorChar == '/')
                {
                    // On Unix-style systems backslashes become slashes, so DataSource returns this
                    // converted path rather than the text given, as SQL CE's own class would.
                    _file = _file.Replace('\\', '/');
                }
                _inner.ConnectionString = "Data Source=" + _file + ";Version=3;Default Timeout=30";
            }
        }

        public override string Database
        {
            get { return string.Empty; }
        }

        public override string DataSource
        {
            get { return _file; }
        }

        public override string ServerVersion
        {
            get { return _inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(_file));
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            _inner.Open();
        }

        public override void Close()
        {
            _inner.Close();
        }

        /// <summary>
        /// The isolation level is ignored and a SQLite transaction is returned, while SQL CE's
        /// BeginTransaction honours ReadCommitted, RepeatableRead or Serializable and returns a
        /// SqlCeTransaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return _inner.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            SqlCeCommand command = new SqlCeCommand();
            command.Connection = this;
            return command;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
