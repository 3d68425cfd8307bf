// Stands in for SQL Server's OLE DB provider (System.Data.OleDb with Provider=SQLOLEDB): Fill is
// the framework's own DbDataAdapter.Fill over the stand-in command, so the first table is named
// "Table" and TableMappings apply as with the real adapter.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }
}
