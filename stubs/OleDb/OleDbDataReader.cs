// Stands in for SQL Server's OLE DB provider (System.Data.OleDb with Provider=SQLOLEDB): the
// reader holds every row of its results, so the connection is free for the next command at once
// (SQLOLEDB opens a further connection when a reader is left open; the code relies on that).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private sealed class Result { public string[] Names; public Type[] Types; public string[] TypeNames; public List<object[]> Rows = new List<object[]>(); }

        private readonly List<Result> results = new List<Result>();
        private readonly int recordsAffected;
        private int current, row = -1;
        private bool closed;

        internal OleDbDataReader(MySqlDataReader r)
        {
            do
            {
                if (r.FieldCount == 0) continue;
                var res = new Result { Names = new string[r.FieldCount], Types = new Type[r.FieldCount], TypeNames = new string[r.FieldCount] };
                for (int i = 0; i < r.FieldCount; i++) { res.Names[i] = r.GetName(i); res.Types[i] = r.GetFieldType(i); res.TypeNames[i] = r.GetDataTypeName(i); }
                while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); res.Rows.Add(v); }
                results.Add(res);
            } while (r.NextResult());
            recordsAffected = r.RecordsAffected;
        }

        private Result Res => current < results.Count ? results[current] : null;
        private object[] Row => row >= 0 && row < Res.Rows.Count ? Res.Rows[row] : throw new InvalidOperationException("No data exists for the row/column.");

        public override bool HasRows => Res != null && Res.Rows.Count > 0;
        public override bool Read() => Res != null && ++row < Res.Rows.Count;
        public override bool NextResult() { row = -1; return ++current < results.Count; }
        /// <summary>
        /// Close only sets the flag, so Read, NextResult and the getters keep working on the held
        /// rows afterwards; the real reader throws InvalidOperationException when these are called
        /// after it is closed.
        /// </summary>
        public override void Close() => closed = true;
        public override bool IsClosed => closed;
        public override int Depth => 0;
        public override int FieldCount => Res?.Names.Length ?? 0;
        public override int RecordsAffected => recordsAffected;
        public override string GetName(int i) => Res.Names[i];
        public override Type GetFieldType(int i) => Res.Types[i];
        public override string GetDataTypeName(int i) => Res.TypeNames[i];
        public override int GetOrdinal(string name)
        {
            int i = Array.FindIndex(Res.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            return i >= 0 ? i : throw new IndexOutOfRangeException(name);
        }
        public override object GetValue(int i) => Row[i];
        public override int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); Array.Copy(Row, values, n); return n; }
        public override bool IsDBNull(int i) => Row[i] is DBNull;
        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        /// <summary>
        /// These getters go through Convert, so an integer 1 from MariaDB gives true from
        /// GetBoolean. The real reader performs no conversion and throws InvalidCastException
        /// unless the value already has the requested type.
        /// </summary>
        public override bool GetBoolean(int i) => Convert.ToBoolean(Row[i]);
        public override byte GetByte(int i) => Convert.ToByte(Row[i]);
        public override char GetChar(int i) => Convert.ToChar(Row[i]);
        public override DateTime GetDateTime(int i) => Convert.ToDateTime(Row[i]);
        public override decimal GetDecimal(int i) => Convert.ToDecimal(Row[i]);
        public override double GetDouble(int i) => Convert.ToDouble(Row[i]);
        public override float GetFloat(int i) => Convert.ToSingle(Row[i]);
        public override Guid GetGuid(int i) => (Guid)Row[i];
        public override short GetInt16(int i) => Convert.ToInt16(Row[i]);
        public override int GetInt32(int i) => Convert.ToInt32(Row[i]);
        public override long GetInt64(int i) => Convert.ToInt64(Row[i]);
        public override string GetString(int i) => (string)Row[i];
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])Row[i];
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - offset));
            Array.Copy(b, offset, buffer, bufferOffset, n);
            return n;
        }
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length)
        {
            var s = GetString(i);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - offset));
            s.CopyTo((int)offset, buffer, bufferOffset, n);
            return n;
        }
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
