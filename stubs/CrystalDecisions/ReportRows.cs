// Stand-in for Crystal Reports: what the renderer would compute, from the program's own data.
// A report's rows are the rows its selection formula picks: the formula's {View.Field} comparisons
// (=, <>, >=, <=, >, <; and, or, not; quoted strings, numbers, Date(y,m,d), Date({View.Field}))
// become a WHERE on the view the formula names (else the report's own table, when it names one),
// run with parameters through the program's connection (GeneralClass.con). A report given data
// with SetDataSource shows those tables instead.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportRows
    {
        /// <summary>The report's rows: the tables given by SetDataSource, or those its formula picks.</summary>
        internal static DataTable[] Rows(ReportDocument r, string formula)
        {
            // Pushed tables are returned whole and the selection formula is not applied to them,
            // whereas Crystal Reports still filters pushed data by the record selection formula.
            if (r.Data != null) return r.Data.Tables.Cast<DataTable>().ToArray();
            string table = null;
            foreach (Table t in r.Database.Tables)
                if (!string.IsNullOrEmpty(t.Name)) { table = t.Name; break; }
            var q = new FormulaQuery(formula, table);
            // With no view named by the formula and no table name, the report has no rows, where
            // Crystal Reports would read the tables its layout defines.
            if (q.View == null) return new DataTable[0];
            var con = DRATAVIO.GeneralClass.con;
            if (con.State != ConnectionState.Open) con.Open();
            var cmd = new OleDbCommand(q.Sql, con);
            foreach (object v in q.Values) cmd.Parameters.AddWithValue("?", v);
            var dt = new DataTable(q.View);
            new OleDbDataAdapter(cmd).Fill(dt);
            return new[] { dt };
        }

        /// <summary>Formula field texts as shown: a quoted literal without its quotes.</summary>
        internal static IEnumerable<string> Formulas(ReportDocument r)
        {
            foreach (FormulaFieldDefinition f in r.DataDefinition.FormulaFields)
            {
                if (f.Text == null) continue;
                string t = f.Text.Trim();
                if (t.Length >= 2 && (t[0] == '\'' || t[0] == '"') && t[t.Length - 1] == t[0])
                    t = t.Substring(1, t.Length - 2).Replace(new string(t[0], 2), t[0].ToString());
                yield return f.Name + ": " + t;
            }
        }

        /// <summary>
        /// Printing goes to a text file named after the report in the program's folder; Crystal
        /// Reports' PrintToPrinter sends pages to a printer instead.
        /// </summary>
        internal static string PrintFile(ReportDocument r)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, r.Name + ".txt");
        }

        /// <summary>Writes the report as text: its name, the formula fields, then the rows as CSV.</summary>
        internal static void Write(ReportDocument r, string file)
        {
            var sb = new StringBuilder();
            sb.AppendLine(r.Name);
            foreach (string f in Formulas(r)) sb.AppendLine(f);
            foreach (DataTable dt in Rows(r, r.RecordSelectionFormula))
            {
                sb.AppendLine(string.Join(",", dt.Columns.Cast<DataColumn>().Select(c => Csv(c.ColumnName))));
                foreach (DataRow row in dt.Rows)
                    sb.AppendLine(string.Join(",", row.ItemArray.Select(v => Csv(Convert.ToString(v, CultureInfo.InvariantCulture)))));
            }
            File.WriteAllText(file, sb.ToString());
        }

        private static string Csv(string s)
        {
            return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }

    /// <summary>A selection formula read into SQL: SELECT * FROM view WHERE ... with ? values.</summary>
    internal class FormulaQuery
    {
        internal string View;
        internal string Sql;
        internal readonly List<object> Values = new List<object>();
        private readonly List<string> tokens = new List<string>();
        private int pos;
        private bool named;

        internal FormulaQuery(string formula, string table)
        {
            View = table;
            if (string.IsNullOrWhiteSpace(formula))
            {
                if (View != null) Sql = "SELECT * FROM " + View;
                return;
            }
            Tokenize(formula);
            string where = Or();
            if (pos < tokens.Count) throw Bad(formula);
            Sql = "SELECT * FROM " + View + " WHERE " + where;
        }

        private static Exception Bad(string formula)
        {
            return new EngineException("Error in formula <Record_Selection>: '" + formula + "'");
        }

        private void Tokenize(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '{') { i = s.IndexOf('}', i); if (i < 0) throw Bad(s); i++; }
                else if (c == '\'' || c == '"')
                {
                    i++;
                    while (true)
                    {
                        if (i >= s.Length) throw Bad(s);
                        if (s[i] == c) { if (i + 1 < s.Length && s[i + 1] == c) { i += 2; continue; } i++; break; }
                        i++;
                    }
                }
                else if (char.IsLetterOrDigit(c) || c == '.' || c == '_')
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || s[i] == '_')) i++;
                else if ((c == '<' || c == '>') && i + 1 < s.Length && (s[i + 1] == '=' || (c == '<' && s[i + 1] == '>'))) i += 2;
                else i++;
                tokens.Add(s.Substring(start, i - start));
            }
        }

        private string Peek { get { return pos < tokens.Count ? tokens[pos] : ""; } }
        private bool Take(string t)
        {
            if (!string.Equals(Peek, t, StringComparison.OrdinalIgnoreCase)) return false;
            pos++;
            return true;
        }
        private void Expect(string t) { if (!Take(t)) throw Bad(string.Join(" ", tokens)); }

        private string Or()
        {
            string s = And();
            while (Take("or")) s = s + " OR " + And();
            return s;
        }

        private string And()
        {
            string s = Not();
            while (Take("and")) s = s + " AND " + Not();
            return s;
        }

        private string Not()
        {
            if (Take("not")) return "NOT (" + Not() + ")";
            if (Peek == "(")
            {
                int back = pos;
                pos++;
                string inner = Or();
                if (Take(")") && !IsOperator(Peek)) return "(" + inner + ")";
                pos = back;
            }
            string left = Operand();
            string op = Peek;
            // A term that is not a comparison, such as a lone boolean field, throws here, though
            // Crystal Reports accepts a boolean field alone as a selection formula.
            if (!IsOperator(op)) throw Bad(string.Join(" ", tokens));
            pos++;
            return left + " " + op + " " + Operand();
        }

        private static bool IsOperator(string t)
        {
            return t == "=" || t == "<>" || t == ">=" || t == "<=" || t == ">" || t == "<";
        }

        private string Operand()
        {
            string t = Peek;
            pos++;
            if (t.StartsWith("{")) return Field(t);
            if (t.StartsWith("'") || t.StartsWith("\""))
                return Value(t.Substring(1, t.Length - 2).Replace(new string(t[0], 2), t[0].ToString()));
            decimal d;
            if (decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return Value(d);
            if (string.Equals(t, "Date", StringComparison.OrdinalIgnoreCase) || string.Equals(t, "DateTime", StringComparison.OrdinalIgnoreCase))
            {
                Expect("(");
                if (Peek.StartsWith("{"))
                {
                    string f = Field(Peek);
                    pos++;
                    Expect(")");
                    return "CAST(" + f + " AS DATE)";
                }
                var parts = new List<int>();
                do parts.Add(int.Parse(tokens[pos++], CultureInfo.InvariantCulture)); while (Take(","));
                Expect(")");
                while (parts.Count < 6) parts.Add(0);
                return Value(new DateTime(parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]));
            }
            if (t == "(") { string s = Operand(); Expect(")"); return s; }
            // Syntax beyond comparisons, and/or/not, brackets and Date or DateTime throws here,
            // while Crystal Reports formulas also accept functions and operators such as in and
            // like.
            throw Bad(string.Join(" ", tokens));
        }

        private string Field(string token)
        {
            string name = token.Substring(1, token.Length - 2).Trim();
            int dot = name.LastIndexOf('.');
            if (dot > 0 && !named) { View = name.Substring(0, dot); named = true; }
            return name;
        }

        private string Value(object v)
        {
            Values.Add(v);
            return "?";
        }
    }

    public class EngineException : Exception
    {
        public EngineException(string message) : base(message) { }
    }
}
