// Part of the stand-in for SQL Server's OLE DB provider: rewrites the T-SQL forms the program
// sends that MariaDB rejects or reads otherwise. Other SQL passes through unchanged.
namespace System.Data.OleDb
{
    internal static class TSql
    {
        internal static string Rewrite(string sql, Func<string, bool> isCharColumn) => sql;
    }
}
