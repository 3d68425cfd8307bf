// Stands in for SQL Server's OLE DB provider (System.Data.OleDb with Provider=SQLOLEDB): the
// connection hands the program's connection string on to a local MariaDB through MySqlConnector.
using System.Collections.Generic;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString;
        internal MySqlConnection Inner;
        internal OleDbTransaction Current;
        private readonly Dictionary<string, bool> charColumns = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { this.connectionString = connectionString; }

        public override string ConnectionString { get => connectionString; set => connectionString = value; }
        public override string Database => Inner?.Database;
        public override string DataSource => Inner?.DataSource;
        public override string ServerVersion => Inner?.ServerVersion;
        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;

        /// <summary>
        /// Data Source (a host, or "host,port"; "(local)", "." and "localhost" mean this machine;
        /// any other host is the online server, below), Initial Catalog, User ID / UserID and
        /// Password are taken over. The port comes from DRATAVIO_DB_PORT (3306 unless set) unless
        /// Data Source names one.
        /// </summary>
        internal static string ToMySql(string oleDb)
        {
            var src = new DbConnectionStringBuilder();
            src.ConnectionString = oleDb ?? "";
            string Get(params string[] keys)
            {
                foreach (var k in keys)
                    if (src.TryGetValue(k, out object v)) return Convert.ToString(v).Trim();
                return "";
            }
            string host = Get("Data Source", "Server");
            string port = Environment.GetEnvironmentVariable("DRATAVIO_DB_PORT");
            int comma = host.IndexOf(',');
            if (comma >= 0) { port = host.Substring(comma + 1).Trim(); host = host.Substring(0, comma).Trim(); }
            if (host == "" || host == "." || host.Equals("(local)", StringComparison.OrdinalIgnoreCase) || host.Equals("localhost", StringComparison.OrdinalIgnoreCase))
                host = "127.0.0.1";
            else if (host != "127.0.0.1")
            {
                // Any other server (the online server's address) is the one DRATAVIO_ONLINE_DB
                // names (host[:port]); unset, it is this machine's, on DRATAVIO_DB_PORT.
                string online = Environment.GetEnvironmentVariable("DRATAVIO_ONLINE_DB") ?? "";
                int colon = online.IndexOf(':');
                host = (colon >= 0 ? online.Substring(0, colon) : online).Trim();
                if (host == "") host = "127.0.0.1";
                port = colon >= 0 ? online.Substring(colon + 1).Trim() : Environment.GetEnvironmentVariable("DRATAVIO_DB_PORT");
            }
            var b = new MySqlConnectionStringBuilder
            {
                Server = host,
                Port = uint.Parse(string.IsNullOrEmpty(port) ? "3306" : port),
                Database = Get("Initial Catalog", "Database"),
                UserID = Get("User ID", "UserID", "uid"),
                Password = Get("Password", "pwd"),
                AllowUserVariables = true,
                NoBackslashEscapes = true,
            };
            return b.ConnectionString;
        }

        public override void Open()
        {
            if (Inner == null) Inner = new MySqlConnection(ToMySql(connectionString));
            try
            {
                Inner.Open();
                // MSSQL lets [brackets] through (PIPES_AS_CONCAT and ANSI_QUOTES come with it); a
                // backslash in a string is a plain character, as in SQL Server.
                using (var c = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',MSSQL,NO_BACKSLASH_ESCAPES')", Inner))
                    c.ExecuteNonQuery();
            }
            catch (MySqlException e) { throw new OleDbException(e); }
        }

        public override void Close() { Inner?.Close(); Current = null; }

        public new OleDbTransaction BeginTransaction() => (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null) throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            return Current = new OleDbTransaction(this, Inner.BeginTransaction());
        }

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);

        protected override void Dispose(bool disposing) { if (disposing) Inner?.Dispose(); Inner = null; base.Dispose(disposing); }

        /// <summary>True when a column of this name in the current database holds text (for '+').</summary>
        internal bool IsCharColumn(string name)
        {
            if (charColumns.TryGetValue(name, out bool known)) return known;
            using (var c = new MySqlCommand("SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND COLUMN_NAME = @n AND DATA_TYPE IN ('char','varchar','text','tinytext','mediumtext','longtext')", Inner, Current?.Inner))
            {
                c.Parameters.AddWithValue("@n", name);
                return charColumns[name] = Convert.ToInt64(c.ExecuteScalar()) > 0;
            }
        }

        /// <summary>table's columns in order (invisible ones left out), each with whether it is BOOLEAN (tinyint(1)).</summary>
        internal List<KeyValuePair<string, bool>> BooleanColumns(string table)
        {
            var cols = new List<KeyValuePair<string, bool>>();
            using (var c = new MySqlCommand("SELECT COLUMN_NAME, COLUMN_TYPE, EXTRA FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t ORDER BY ORDINAL_POSITION", Inner, Current?.Inner))
            {
                c.Parameters.AddWithValue("@t", table);
                using (var r = c.ExecuteReader())
                    while (r.Read())
                        if (r.GetString(2).IndexOf("INVISIBLE", StringComparison.OrdinalIgnoreCase) < 0)
                            cols.Add(new KeyValuePair<string, bool>(r.GetString(0), r.GetString(1).StartsWith("tinyint(1)", StringComparison.OrdinalIgnoreCase)));
            }
            return cols;
        }

        private readonly Dictionary<string, string> identityInsertColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// For a table with an identity (AUTO_INCREMENT) column: its other columns, in order, as an
        /// insert column list; null for any other table. SQL Server leaves an identity column out of
        /// an INSERT … VALUES that names no columns, MariaDB does not.
        /// </summary>
        internal string IdentityInsertColumns(string table)
        {
            if (identityInsertColumns.TryGetValue(table, out string known)) return known;
            var names = new List<string>();
            bool identity = false;
            using (var c = new MySqlCommand("SELECT COLUMN_NAME, EXTRA FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t ORDER BY ORDINAL_POSITION", Inner, Current?.Inner))
            {
                c.Parameters.AddWithValue("@t", table);
                using (var r = c.ExecuteReader())
                    while (r.Read())
                    {
                        string extra = r.GetString(1);
                        if (extra.IndexOf("INVISIBLE", StringComparison.OrdinalIgnoreCase) >= 0) continue;
                        if (extra.IndexOf("auto_increment", StringComparison.OrdinalIgnoreCase) >= 0) identity = true;
                        else names.Add("`" + r.GetString(0) + "`");
                    }
            }
            return identityInsertColumns[table] = identity ? "(" + string.Join(",", names) + ")" : null;
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;
        internal readonly MySqlTransaction Inner;
        internal OleDbTransaction(OleDbConnection connection, MySqlTransaction inner) { this.connection = connection; Inner = inner; }
        private bool ended;
        // As SQL Server's, a transaction that is committed or rolled back has no connection.
        public new OleDbConnection Connection => ended ? null : connection;
        protected override DbConnection DbConnection => Connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() { Inner.Commit(); connection.Current = null; ended = true; }
        public override void Rollback() { Inner.Rollback(); connection.Current = null; ended = true; }
    }

    /// <summary>A database error, carrying MariaDB's message.</summary>
    public sealed class OleDbException : DbException
    {
        internal OleDbException(MySqlException inner) : base(inner.Message, inner) { }
    }
}
