// Stands in for SQL Server's OLE DB provider (System.Data.OleDb with Provider=SQLOLEDB): commands
// go to MariaDB through MySqlConnector after the T-SQL rewrite in TSql.cs; '?' parameters bind by
// position as in OLE DB.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using MySqlConnector;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; this.connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get => connection; set => connection = value; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters => parameters;
        protected override DbConnection DbConnection { get => connection; set => connection = (OleDbConnection)value; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OleDbTransaction)value; }

        public override void Cancel() { }
        public override void Prepare() { }
        public new OleDbParameter CreateParameter() => new OleDbParameter();
        protected override DbParameter CreateDbParameter() => CreateParameter();

        private MySqlCommand Make()
        {
            if (connection == null) throw new InvalidOperationException("The Connection property has not been initialized.");
            if (connection.State != ConnectionState.Open) throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
            // A transaction already committed or rolled back (it has no connection then) is none: the
            // command runs without one, as SQL Server's provider runs it.
            var m = new MySqlCommand { Connection = connection.Inner, Transaction = Transaction?.Connection == null ? null : Transaction.Inner, CommandTimeout = CommandTimeout };
            // A stored procedure takes its parameters by position, as OLE DB binds them.
            m.CommandText = CommandType == CommandType.StoredProcedure
                ? "CALL " + CommandText + "(" + string.Join(",", Enumerable.Repeat("?", parameters.Count)) + ")"
                : TSql.Rewrite(CommandText, connection.IsCharColumn);
            // INSERT INTO t VALUES (…) into a table with an identity column: the identity is left out
            // by naming the other columns, as SQL Server does.
            var ins = System.Text.RegularExpressions.Regex.Match(m.CommandText, @"^\s*insert\s+into\s+([\w\[\]`.]+)\s+values\s*\(", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (ins.Success)
            {
                string cols = connection.IdentityInsertColumns(ins.Groups[1].Value.Trim('[', ']', '`'));
                if (cols != null) m.CommandText = m.CommandText.Insert(ins.Groups[1].Index + ins.Groups[1].Length, " " + cols);
            }
            var values = parameters.Cast<OleDbParameter>().Select(p => p.Value).ToList();
            if (CommandType != CommandType.StoredProcedure) m.CommandText = TSql.Booleans(BitTexts(m.CommandText, values), connection.BooleanColumns);
            foreach (object v in values)
                m.Parameters.Add(new MySqlParameter { Value = v ?? DBNull.Value });
            return m;
        }

        /// <summary>
        /// A 'True'/'False' text parameter (bool.ToString()) goes into sql as that literal and out
        /// of values, so that TSql.Booleans makes it 1/0 where it is bound to a BOOLEAN column, as
        /// SQL Server turns it into a bit; bound to a text column it stays the text.
        /// </summary>
        private static string BitTexts(string sql, List<object> values)
        {
            bool IsBit(object v) => v is string s && bool.TryParse(s, out _);
            if (!values.Any(IsBit)) return sql;
            int n = 0;
            return System.Text.RegularExpressions.Regex.Replace(sql, "'(?:[^']|'')*'|\\?", x =>
            {
                if (x.Value != "?" || n >= values.Count || !IsBit(values[n])) { if (x.Value == "?") n++; return x.Value; }
                string literal = "'" + values[n] + "'";
                values.RemoveAt(n);
                return literal;
            });
        }

        /// <summary>
        /// Commands of two threads on one connection (the main window's background work and a screen
        /// it opens) run one after the other, as SQL Server's provider serves both.
        /// </summary>
        private T Run<T>(Func<MySqlCommand, T> f)
        {
            lock (connection ?? new object())
                try { using (var m = Make()) return f(m); }
                catch (MySqlException e) { throw new OleDbException(e); }
        }

        public override int ExecuteNonQuery() =>
            DiskBackup.Handles(CommandText) ? DiskBackup.Run(connection, CommandText, parameters) : Run(m => m.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(m => m.ExecuteScalar());
        public new OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) => Run(m => { using (var r = m.ExecuteReader()) return new OleDbDataReader(r); });
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);
    }

    public enum OleDbType
    {
        BigInt = 20, Boolean = 11, Date = 7, Decimal = 14, Integer = 3, Numeric = 131, VarBinary = 204, VarChar = 200,
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; OleDbType = dataType; }

        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type) { var p = new OleDbParameter(name, type); items.Add(p); return p; }
        public OleDbParameter AddWithValue(string name, object value) { var p = new OleDbParameter(name, value); items.Add(p); return p; }

        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value as OleDbParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        public override int IndexOf(object value) => items.IndexOf(value as OleDbParameter);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => items.Remove(value as OleDbParameter);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => items[index] = (OleDbParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (OleDbParameter)value;
    }
}
