// Stands in for SQL Server's client (System.Data.SqlClient): commands go to MariaDB through
// MySqlConnector. Text goes through the OLE DB stand-in's T-SQL rewrite with @name parameters; a
// stored procedure is CALLed with its parameters in the order they were added. A table-valued
// (Structured) parameter @x becomes a temporary table x holding the DataTable's rows for the
// length of the call, which the procedure reads.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand
    {
        private SqlConnection connection;
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; this.connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlConnection Connection { get => connection; set => connection = value; }
        public new SqlParameterCollection Parameters => parameters;
        protected override DbConnection DbConnection { get => connection; set => connection = (SqlConnection)value; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        /// <summary>
        /// The transaction is always null and a set is dropped, so commands run outside any
        /// transaction; SqlClient's SqlCommand keeps the transaction it is given.
        /// </summary>
        protected override DbTransaction DbTransaction { get => null; set { } }

        /// <summary>
        /// Does nothing here, unlike SqlClient, which tries to stop the running command.
        /// </summary>
        public override void Cancel() { }
        /// <summary>
        /// Does nothing here; SqlClient readies the command on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlParameter();

        private T Run<T>(Func<MySqlCommand, T> f)
        {
            if (connection == null) throw new InvalidOperationException("ExecuteNonQuery: Connection property has not been initialized.");
            // Both messages name ExecuteNonQuery whichever execute method was called, where
            // SqlClient names the method actually used.
            if (connection.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection. The connection's current state is closed.");
            MySqlConnection db = connection.Inner.Inner;
            var tables = parameters.Cast<SqlParameter>().Where(p => p.SqlDbType == SqlDbType.Structured).ToList();
            var values = parameters.Cast<SqlParameter>().Where(p => p.SqlDbType != SqlDbType.Structured).ToList();
            try
            {
                foreach (var p in tables) Load(db, p.ParameterName.TrimStart('@'), (DataTable)p.Value);
                using (var m = new MySqlCommand { Connection = db, CommandTimeout = CommandTimeout })
                {
                    // A stored procedure gets its arguments by position, in the order they were
                    // added, not matched by name as in SqlClient, so they must be added in the
                    // procedure's own order.
                    m.CommandText = CommandType == CommandType.StoredProcedure
                        ? "CALL " + CommandText + "(" + string.Join(",", values.Select(p => p.ParameterName)) + ")"
                        : TSql.Rewrite(CommandText, connection.Inner.IsCharColumn);
                    foreach (var p in values) m.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                    return f(m);
                }
            }
            catch (MySqlException e) { throw new OleDbException(e); }
            finally
            {
                foreach (var p in tables) Exec(db, "DROP TEMPORARY TABLE IF EXISTS `" + p.ParameterName.TrimStart('@') + "`");
            }
        }

        private static void Exec(MySqlConnection db, string sql, params object[] args)
        {
            using (var c = new MySqlCommand(sql, db))
            {
                for (int i = 0; i < args.Length; i++) c.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                c.ExecuteNonQuery();
            }
        }

        /// <summary>Makes temporary table name with the DataTable's columns and rows.</summary>
        private static void Load(MySqlConnection db, string name, DataTable t)
        {
            Exec(db, "DROP TEMPORARY TABLE IF EXISTS `" + name + "`");
            Exec(db, "CREATE TEMPORARY TABLE `" + name + "` (" + string.Join(", ", t.Columns.Cast<DataColumn>().Select(c => "`" + c.ColumnName + "` " + ColumnType(c.DataType))) + ")");
            string insert = "INSERT INTO `" + name + "` VALUES (" + string.Join(", ", t.Columns.Cast<DataColumn>().Select(c => "@p" + c.Ordinal)) + ")";
            foreach (DataRow r in t.Rows) Exec(db, insert, r.ItemArray);
        }

        private static string ColumnType(Type t) =>
            t == typeof(int) ? "INT" : t == typeof(long) ? "BIGINT" : t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? "DECIMAL(18,4)"
            : t == typeof(DateTime) ? "DATETIME" : t == typeof(bool) ? "BOOLEAN" : "VARCHAR(500)";

        public override int ExecuteNonQuery() => Run(m => m.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(m => m.ExecuteScalar());
        /// <summary>The reader holds every row of the first result, so the connection is free at once.</summary>
        public new DbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new DbDataReader ExecuteReader(CommandBehavior behavior) => ExecuteDbDataReader(behavior);
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            Run(m => { var t = new DataTable(); using (var r = m.ExecuteReader()) t.Load(r); return t.CreateDataReader(); });
    }

    public sealed class SqlParameter : DbParameter
    {
        public SqlParameter() { }
        public SqlParameter(string name, object value) { ParameterName = name; Value = value; }
        public SqlParameter(string name, SqlDbType dataType) { ParameterName = name; SqlDbType = dataType; }

        public SqlDbType SqlDbType { get; set; }
        /// <summary>
        /// DbType is kept apart from SqlDbType here; in SqlClient, setting either one updates the
        /// other.
        /// </summary>
        public override DbType DbType { get; set; }
        /// <summary>
        /// Direction is never read, so output and return values are not written back to the
        /// parameter as SqlClient does.
        /// </summary>
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public SqlParameter Add(string name, SqlDbType type) { var p = new SqlParameter(name, type); items.Add(p); return p; }
        public SqlParameter AddWithValue(string name, object value) { var p = new SqlParameter(name, value); items.Add(p); return p; }

        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override int Add(object value) { items.Add((SqlParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value as SqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        public override int IndexOf(object value) => items.IndexOf(value as SqlParameter);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (SqlParameter)value);
        public override void Remove(object value) => items.Remove(value as SqlParameter);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => items[index] = (SqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (SqlParameter)value;
    }
}
