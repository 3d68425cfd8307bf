// Stands in for SQL Server's client (System.Data.SqlClient), which the program uses for the
// online server: the connection is the OLE DB stand-in's connection to MariaDB (the same reading
// of the connection string, the same session settings); opening it is what connects.
using System.Data.Common;
using System.Data.OleDb;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        internal readonly OleDbConnection Inner;

        public SqlConnection() { Inner = new OleDbConnection(); }
        public SqlConnection(string connectionString) { Inner = new OleDbConnection(connectionString); }

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new NotSupportedException();
        protected override DbCommand CreateDbCommand() => new SqlCommand(null, this);
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }
}
