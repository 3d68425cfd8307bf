using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// What the MIS screens share: their SQL with the values as ? parameters, in order, on the
    /// program's connection (or a transaction of it), the user names the audit rows carry as
    /// codes, and the dates those rows keep as text.
    /// </summary>
    static class MisData
    {
        public static DataTable Query(string sql, params object[] values)
        {
            return Query(null, sql, values);
        }

        public static DataTable Query(OleDbTransaction tr, string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            cmd.Transaction = tr;
            foreach (object v in values) cmd.Parameters.AddWithValue("?", v ?? "");
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        public static void Exec(string sql, params object[] values)
        {
            Exec(null, sql, values);
        }

        public static void Exec(OleDbTransaction tr, string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            cmd.Transaction = tr;
            foreach (object v in values) cmd.Parameters.AddWithValue("?", v ?? "");
            cmd.ExecuteNonQuery();
        }

        /// <summary>The user's name for a UserMaster code; the code itself when none matches.</summary>
        public static string UserName(string code)
        {
            DataTable dt = Query("Select UserName from UserMaster Where usrId=?", code);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : code;
        }

        /// <summary>
        /// Reads a date kept as text in the audit tables: day first ("dd/MM/yyyyy" of the sale
        /// screen, "dd/MM/yyyy hh:mm:ss"), year first ("yyyy-MM-dd HH:mm tt"), or as the culture wrote it.
        /// </summary>
        public static DateTime? TextDate(string s)
        {
            s = (s ?? "").Trim();
            string[] p = s.Split(' ')[0].Split('/', '-', '.');
            int a, b, c;
            if (p.Length == 3 && int.TryParse(p[0], out a) && int.TryParse(p[1], out b) && int.TryParse(p[2], out c))
            {
                try { return p[0].Length == 4 ? new DateTime(a, b, c) : new DateTime(c, b, a); }
                catch (ArgumentOutOfRangeException) { }
            }
            DateTime d;
            return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d.Date : (DateTime?)null;
        }
    }
}
