// Stands in for SQL Server's BACKUP DATABASE … TO DISK = … and RESTORE DATABASE … FROM DISK = …
// sent through the OLE DB provider: the named database of the local MariaDB is written to that
// file as SQL, or loaded back from it, with MySqlBackup.NET (NuGet MySqlBackup.NET.MySqlConnector).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OleDb
{
    internal static class DiskBackup
    {
        private static readonly Regex Statement = new Regex(@"^\s*(BACKUP|RESTORE)\s+DATABASE\s+\[?(\w+)\]?\s+(?:TO|FROM)\s+DISK\s*=\s*(?:\?|N?'((?:[^']|'')*)')",
            RegexOptions.IgnoreCase);

        internal static bool Handles(string sql) => sql != null && Statement.IsMatch(sql);

        /// <summary>
        /// Runs the statement on a connection of its own to the same server (the program's
        /// connection keeps its session settings), the file from the ? parameter or the quoted name.
        /// </summary>
        internal static int Run(OleDbConnection connection, string sql, OleDbParameterCollection parameters)
        {
            Match m = Statement.Match(sql);
            string file = m.Groups[3].Success ? m.Groups[3].Value.Replace("''", "'") : Convert.ToString(((OleDbParameter)parameters[0]).Value);
            var b = new MySqlConnectionStringBuilder(OleDbConnection.ToMySql(connection.ConnectionString)) { Database = m.Groups[2].Value, ConvertZeroDateTime = true };
            try
            {
                using (var c = new MySqlConnection(b.ConnectionString))
                using (var cmd = new MySqlCommand { Connection = c })
                using (var mb = new MySqlBackup(cmd))
                {
                    c.Open();
                    if (m.Groups[1].Value.Equals("BACKUP", StringComparison.OrdinalIgnoreCase))
                    {
                        mb.ExportInfo.TablesToBeExportedDic = AllColumns(c);
                        mb.ExportToFile(file);
                    }
                    else mb.ImportFromFile(file);
                }
            }
            catch (MySqlException e) { throw new OleDbException(e); }
            return -1;
        }

        /// <summary>
        /// Each table with the select of its rows. MySqlBackup pairs the columns of SELECT * with
        /// the rows of SHOW FULL COLUMNS by position, and SELECT * leaves an INVISIBLE column
        /// (the identity columns the positional inserts skip) out: the columns after one are
        /// selected as text, which MariaDB turns back into their own types on restore, and the
        /// identity column is numbered again.
        /// </summary>
        private static Dictionary<string, string> AllColumns(MySqlConnection c)
        {
            var columns = new Dictionary<string, List<string>>();
            var shifted = new HashSet<string>();
            using (var cmd = new MySqlCommand("SELECT c.TABLE_NAME, c.COLUMN_NAME, c.EXTRA FROM information_schema.COLUMNS c JOIN information_schema.TABLES t ON t.TABLE_SCHEMA = c.TABLE_SCHEMA AND t.TABLE_NAME = c.TABLE_NAME "
                + "WHERE c.TABLE_SCHEMA = DATABASE() AND t.TABLE_TYPE = 'BASE TABLE' ORDER BY c.TABLE_NAME, c.ORDINAL_POSITION", c))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    string table = r.GetString(0), column = "`" + r.GetString(1) + "`";
                    if (!columns.ContainsKey(table)) columns[table] = new List<string>();
                    if (r.GetString(2).IndexOf("INVISIBLE", StringComparison.OrdinalIgnoreCase) >= 0) shifted.Add(table);
                    else columns[table].Add(shifted.Contains(table) ? "CAST(" + column + " AS CHAR) AS " + column : column);
                }
            var selects = new Dictionary<string, string>();
            foreach (var t in columns) selects[t.Key] = "SELECT " + string.Join(", ", t.Value) + " FROM `" + t.Key + "`";
            return selects;
        }
    }
}
