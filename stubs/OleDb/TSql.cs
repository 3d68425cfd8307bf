// Part of the stand-in for SQL Server's OLE DB provider: rewrites the T-SQL forms the program
// sends that MariaDB rejects or reads otherwise. SQL that needs none of them passes unchanged.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal sealed class TSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex Literal = new Regex("'(?:[^']|'')*'");
        private static readonly Regex Marker = new Regex("'\u0001(\\d+)\u0001'");
        private static readonly Regex Token = new Regex(
            @"(?<s>'[^']*')|(?<w>(?:\[[^\]]*\]|[A-Za-z_@#$][\w@#$]*)(?:\.(?:\[[^\]]*\]|[A-Za-z_@#$][\w@#$]*))*)|(?<n>\d+(?:\.\d+)?)|(?<sp>\s+)|(?<p>.)", RegexOptions.Singleline);
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "and", "or", "not", "in", "exists", "values", "on", "as", "when", "then", "else", "case", "end", "select", "from",
            "where", "join", "by", "is", "like", "between", "set", "into", "table", "union", "all", "distinct", "having",
            "over", "if", "begin", "null", "inner", "left", "right", "outer", "cross", "full", "group", "order", "asc", "desc", "top",
        };

        private readonly List<string> literals;
        private readonly Func<string, bool> isCharColumn;

        private TSql(List<string> literals, Func<string, bool> isCharColumn) { this.literals = literals; this.isCharColumn = isCharColumn; }

        /// <summary>
        /// Rewrites sql for MariaDB. isCharColumn (may be null) tells whether a bare column name
        /// holds text, for '+' between two columns.
        /// </summary>
        internal static string Rewrite(string sql, Func<string, bool> isCharColumn)
        {
            if (string.IsNullOrWhiteSpace(sql)) return sql;
            var lits = new List<string>();
            // String literals are set aside so that no rule looks inside them.
            string masked = Literal.Replace(sql, x => { lits.Add(x.Value); return "'\u0001" + (lits.Count - 1) + "\u0001'"; });
            var t = new TSql(lits, isCharColumn);
            var parts = t.Split(masked);
            string result = parts.Count == 1 ? t.Statement(masked) : string.Join(";\n", parts.Select(t.Statement));
            return result == masked ? sql : Marker.Replace(result, x => lits[int.Parse(x.Groups[1].Value)]);
        }

        private sealed class Tok
        {
            public string Text; public char Kind; public bool IsStr;
            public Tok(string text, char kind, bool isStr = false) { Text = text; Kind = kind; IsStr = isStr; }
        }

        private static List<Tok> Tokenize(string s) =>
            Token.Matches(s).Cast<Match>().Select(m => new Tok(m.Value,
                m.Groups["s"].Success ? 's' : m.Groups["w"].Success ? 'w' : m.Groups["n"].Success ? 'n' : m.Groups["sp"].Success ? ' ' : 'p', m.Groups["s"].Success)).ToList();

        /// <summary>Splits s at the tokens where isSep holds outside parentheses.</summary>
        private static List<string> SplitTop(string s, Func<Tok, bool> isSep)
        {
            var parts = new List<string>(); var cur = new Text.StringBuilder(); int depth = 0;
            foreach (var t in Tokenize(s))
            {
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                if (depth == 0 && isSep(t)) { parts.Add(cur.ToString()); cur.Clear(); continue; }
                cur.Append(t.Text);
            }
            parts.Add(cur.ToString());
            return parts;
        }

        private static readonly Regex StatementStart = new Regex(@"(?<![\w#@])(insert\s+into|update\s+[#\w\[\].]+\s+set|delete\s+from|create\s+table|drop\s+table)\b", I);

        /// <summary>A batch of statements without ';' (as SQL Server takes them) becomes a list.</summary>
        private List<string> Split(string s)
        {
            var cuts = new List<int>();
            int depth = 0, pos = 0;
            var starts = new HashSet<int>(StatementStart.Matches(s).Cast<Match>().Select(m => m.Index));
            foreach (var t in Tokenize(s))
            {
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                // A new statement begins at ';' or, outside parentheses, at INSERT INTO, UPDATE …
                // SET, DELETE FROM, CREATE TABLE or DROP TABLE. Other statements in a batch
                // without ';' are not separated, whereas SQL Server parses any batch.
                if (depth == 0 && (t.Text == ";" || (starts.Contains(pos) && s.Substring(0, pos).Trim().Length > 0))) cuts.Add(pos);
                pos += t.Text.Length;
            }
            var parts = new List<string>(); int from = 0;
            foreach (int c in cuts.Concat(new[] { s.Length }))
            {
                string p = s.Substring(from, c - from).TrimStart(';');
                if (p.Trim().Length > 0) parts.Add(p);
                from = c;
            }
            return parts.Count == 0 ? new List<string> { s } : parts;
        }

        private string Unquote(string marker) { string l = literals[int.Parse(Marker.Match(marker).Groups[1].Value)]; return l.Substring(1, l.Length - 2).Replace("''", "'"); }

        private string Statement(string s)
        {
            Match m;
            // IF COL_LENGTH('t','c') IS NULL BEGIN ... END: a compound statement MariaDB runs as one.
            m = Regex.Match(s, @"^\s*IF\s+COL_LENGTH\s*\(\s*('[^']*')\s*,\s*('[^']*')\s*\)\s+IS\s+NULL\s+BEGIN\s+(.*)\s+END\s*$", I);
            if (m.Success)
                return "BEGIN NOT ATOMIC IF NOT EXISTS (SELECT 1 FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = "
                    + m.Groups[1].Value + " AND COLUMN_NAME = " + m.Groups[2].Value + ") THEN " + Statement(m.Groups[3].Value) + "; END IF; END";
            // exec sp_rename 't.[a]' , 'b'
            m = Regex.Match(s, @"^\s*exec\s+sp_rename\s+('[^']*')\s*,\s*('[^']*')\s*$", I);
            if (m.Success)
            {
                string obj = Unquote(m.Groups[1].Value); int dot = obj.LastIndexOf('.');
                return "ALTER TABLE " + obj.Substring(0, dot) + " RENAME COLUMN " + obj.Substring(dot + 1) + " TO [" + Unquote(m.Groups[2].Value) + "]";
            }
            // X.dbo.t names table t of database X; dbo.t is t.
            s = Regex.Replace(s, @"(?<=[\w\]])\.(?:dbo|\[dbo\])\.", ".", I);
            s = Regex.Replace(s, @"(?<![\w.\]])dbo\.", "", I);
            // Select ... into X from Y: the copy makes its table.
            m = Regex.Match(s, @"^\s*select\s+(?<cols>[^()]*?)\s+into\s+(?<t>[#\w\[\].]+)\s+from\s+(?<rest>.*)$", I);
            if (m.Success) s = "CREATE TABLE " + m.Groups["t"].Value + " AS SELECT " + m.Groups["cols"].Value + " FROM " + m.Groups["rest"].Value;
            s = Regex.Replace(s, @"^\s*create\s+table\s+#", "CREATE TEMPORARY TABLE #", I);
            s = UpdateFrom(s);
            s = Regex.Replace(s, @"\balter\s+column\b", "MODIFY COLUMN", I);
            if (Regex.IsMatch(s, @"^\s*(create|alter)\s", I)) s = Types(s);
            // SELECT TOP n ... becomes ... LIMIT n.
            m = Regex.Match(s, @"^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+(.*?)(\s*)$", I);
            if (m.Success) s = m.Groups[1].Value + m.Groups[3].Value + " LIMIT " + m.Groups[2].Value + m.Groups[4].Value;
            s = SelectAliases(s);
            s = Expr(s);
            // starting (mSeries.Starting) is a plain name in SQL Server but a reserved word in MariaDB.
            s = Regex.Replace(s, @"(?<![\w`\[])starting(?![\w`\]])", "`Starting`", I);
            // #t (a temporary table) is a quoted name; '#' would open a comment.
            return Regex.Replace(s, @"(?<![\w`])#(\w+)", "`#$1`");
        }

        private static string Types(string s)
        {
            // Only these type names are mapped. time(7) becomes TIME(6) because MariaDB stores at
            // most microseconds, whereas SQL Server keeps 100-nanosecond steps.
            s = Regex.Replace(s, @"(?<![\w\[])bit(?![\w\]])", "BOOLEAN", I);
            s = Regex.Replace(s, @"(?<![\w\[])smalldatetime(?![\w\]])", "DATETIME", I);
            s = Regex.Replace(s, @"(?<![\w\[])money(?![\w\]])", "DECIMAL(19,4)", I);
            s = Regex.Replace(s, @"(?<![\w\[])n?varchar\s*\(\s*max\s*\)", "LONGTEXT", I);
            s = Regex.Replace(s, @"(?<![\w\[])varbinary\s*\(\s*max\s*\)", "LONGBLOB", I);
            return Regex.Replace(s, @"(?<![\w\[])time\s*\(\s*7\s*\)", "TIME(6)", I);
        }

        /// <summary>UPDATE t SET ... FROM ... [WHERE ...] becomes MariaDB's multi-table UPDATE.</summary>
        private static string UpdateFrom(string s)
        {
            var m = Regex.Match(s, @"^\s*update\s+(?<t>[#\w\[\].]+)\s+set\s+(?<set>.+?)\s+from\s+(?<from>.+?)(?<where>\s+where\s+.*)?$", I);
            if (!m.Success || m.Groups["set"].Value.Count(c => c == '(') != m.Groups["set"].Value.Count(c => c == ')')) return s;
            string t = m.Groups["t"].Value, from = m.Groups["from"].Value, alias = t;
            var a = Regex.Match(from, @"(?:^|[\s,])" + Regex.Escape(t) + @"\s+(?:as\s+)?(?<a>[A-Za-z_]\w*)", I);
            if (a.Success && !Keywords.Contains(a.Groups["a"].Value)) alias = a.Groups["a"].Value;
            else if (!Regex.IsMatch(from, @"(?:^|[\s,])" + Regex.Escape(t) + @"(?:\s|,|$)", I)) from = t + ", " + from;
            var sets = SplitTop(m.Groups["set"].Value, x => x.Text == ",")
                .Select(x => Regex.Replace(x, @"^(\s*)([\w\[\]]+)(\s*=)", "$1" + alias + ".$2$3"));
            return "UPDATE " + from + " SET " + string.Join(",", sets) + m.Groups["where"].Value;
        }

        /// <summary>In a select list, T-SQL's "name = expr" is "expr AS name".</summary>
        private static string SelectAliases(string s)
        {
            var m = Regex.Match(s, @"^(\s*(?:insert\s+into\s+[^\s(]+\s+)?select\s+)(.*?)(\s+from\s.*)$", I);
            if (!m.Success || !m.Groups[2].Value.Contains("=")) return s;
            var items = SplitTop(m.Groups[2].Value, x => x.Text == ",")
                .Select(x => Regex.Replace(x, @"^(\s*)([A-Za-z_]\w*)\s*=\s*(.+?)(\s*)$", "$1$3 AS $2$4", I));
            return m.Groups[1].Value + string.Join(",", items) + m.Groups[3].Value;
        }

        /// <summary>Rewrites functions and '+' at every level of parentheses.</summary>
        private string Expr(string s)
        {
            var toks = Tokenize(s);
            var items = new List<Tok>();
            for (int i = 0; i < toks.Count; i++)
            {
                if (toks[i].Text != "(") { items.Add(toks[i]); continue; }
                int depth = 0, j = i;
                for (; j < toks.Count; j++) { if (toks[j].Text == "(") depth++; if (toks[j].Text == ")" && --depth == 0) break; }
                if (j == toks.Count) { items.Add(toks[i]); continue; }
                string inner = string.Concat(toks.Skip(i + 1).Take(j - i - 1).Select(x => x.Text));
                int w = items.Count - 1;
                while (w >= 0 && items[w].Kind == ' ') w--;
                if (w >= 0 && items[w].Kind == 'w' && !Keywords.Contains(items[w].Text))
                {
                    string head = string.Concat(items.Skip(w).Select(x => x.Text));
                    items.RemoveRange(w, items.Count - w);
                    items.Add(Call(head, inner));
                }
                else items.Add(new Tok("(" + Expr(inner) + ")", 'g'));
                i = j;
            }
            Concat(items);
            return string.Concat(items.Select(x => x.Text));
        }

        private static readonly Regex CharType = new Regex(@"^\s*n?(?:var)?char\s*(?:\(\s*(\d+)\s*\))?\s*$", I);

        private Tok Call(string head, string inner)
        {
            string name = head.Trim();
            if (name.Equals("isnull", StringComparison.OrdinalIgnoreCase) && SplitTop(inner, x => x.Text == ",").Count == 2)
                return new Tok("IFNULL(" + Expr(inner) + ")", 'c');
            if (name.Equals("convert", StringComparison.OrdinalIgnoreCase))
            {
                var args = SplitTop(inner, x => x.Text == ",");
                if (args.Count >= 2)
                {
                    string x = Expr(args[1]).Trim(), style = args.Count > 2 ? args[2].Trim() : null;
                    var c = CharType.Match(args[0]);
                    if (c.Success)
                    {
                        string len = c.Groups[1].Success ? c.Groups[1].Value : null;
                        // Only styles 103 and 120 are formatted. Any other style is dropped and
                        // the value is cast as plain text, whereas SQL Server applies each style
                        // it defines.
                        string fmt = style == "103" ? "%d/%m/%Y" : style == "120" ? "%Y-%m-%d %H:%i:%s" : null;
                        if (fmt == null) return new Tok("CAST(" + x + " AS CHAR" + (len != null ? "(" + len + ")" : "") + ")", 'c', true);
                        string f = "DATE_FORMAT(" + x + ", '" + fmt + "')";
                        return new Tok(len != null ? "LEFT(" + f + ", " + len + ")" : f, 'c', true);
                    }
                    return new Tok("CAST(" + x + " AS " + SqlType(args[0]) + ")", 'c');
                }
            }
            if (name.Equals("cast", StringComparison.OrdinalIgnoreCase))
            {
                var args = SplitTop(inner, x => x.Kind == 'w' && x.Text.Equals("as", StringComparison.OrdinalIgnoreCase));
                if (args.Count == 2)
                {
                    var c = CharType.Match(args[1]);
                    if (c.Success) return new Tok("CAST(" + Expr(args[0]) + " AS CHAR" + (c.Groups[1].Success ? "(" + c.Groups[1].Value + ")" : "") + ")", 'c', true);
                    return new Tok("CAST(" + Expr(args[0]) + " AS " + SqlType(args[1]) + ")", 'c');
                }
            }
            return new Tok(head + "(" + Expr(inner) + ")", 'c');
        }

        private static string SqlType(string t)
        {
            t = t.Trim();
            return Regex.IsMatch(t, @"^(int|integer|bigint)$", I) ? "SIGNED" : Regex.Replace(t, @"^numeric\b", "DECIMAL", I);
        }

        /// <summary>
        /// a + b + c, where one side is text (a quoted string, a CAST/CONVERT to varchar, or a
        /// column that holds text), becomes CONCAT(a, b, c).
        /// </summary>
        private void Concat(List<Tok> items)
        {
            bool Operand(Tok t) => t.Kind == 's' || t.Kind == 'n' || t.Kind == 'g' || t.Kind == 'c' || (t.Kind == 'w' && !Keywords.Contains(t.Text));
            int Next(int k) { k++; while (k < items.Count && items[k].Kind == ' ') k++; return k; }
            int Prev(int k) { k--; while (k >= 0 && items[k].Kind == ' ') k--; return k; }
            for (int i = 0; i < items.Count; i++)
            {
                if (!Operand(items[i])) continue;
                var ops = new List<int> { i };
                int j = i;
                while (true)
                {
                    int k = Next(j); if (k >= items.Count || items[k].Text != "+") break;
                    int n = Next(k); if (n >= items.Count || !Operand(items[n])) break;
                    ops.Add(n); j = n;
                }
                if (ops.Count < 2) continue;
                int before = Prev(i), after = Next(j);
                bool arithmetic = (before >= 0 && "-*/%".Contains(items[before].Text)) || (after < items.Count && "-*/%".Contains(items[after].Text));
                // Whether '+' joins text is guessed from the operands: a quoted string, a cast to
                // text, or bare column names of which one is text in any table of the database.
                // SQL Server decides by the actual types, so here '+' next to -, *, / or %, or
                // beside a '?' parameter, stays arithmetic.
                bool text = !arithmetic && (ops.Any(o => items[o].IsStr)
                    || (isCharColumn != null && ops.All(o => items[o].Kind == 'w') && ops.Any(o => isCharColumn(Bare(items[o].Text)))));
                if (!text) { i = j; continue; }
                var concat = new Tok("CONCAT(" + string.Join(", ", ops.Select(o => items[o].Text)) + ")", 'c', true);
                items.RemoveRange(i, j - i + 1);
                items.Insert(i, concat);
            }
        }

        private static string Bare(string word) => word.Substring(word.LastIndexOf('.') + 1).Trim().Trim('[', ']', '`');

        private static readonly Regex BoolValue = new Regex(@"^(\s*)'(true|false)'(\s*)$", I);

        /// <summary>
        /// SQL Server's bit takes the text 'True'/'False' (bool.ToString(), as the screens write it);
        /// MariaDB's BOOLEAN does not. In INSERT … VALUES and UPDATE … SET such a literal bound for a
        /// BOOLEAN column becomes 1/0. columns(table) gives the table's columns in order, each with
        /// whether it is BOOLEAN.
        /// </summary>
        internal static string Booleans(string sql, Func<string, List<KeyValuePair<string, bool>>> columns)
        {
            // Only INSERT … VALUES and UPDATE … SET are converted. SQL Server also converts
            // 'True'/'False' compared with a bit column in WHERE, which here stays text.
            if (sql == null || !Regex.IsMatch(sql, "'(true|false)'", I)) return sql;
            string Bit(string v) => BoolValue.Replace(v, x => x.Groups[1].Value + (x.Groups[2].Value.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0") + x.Groups[3].Value);
            bool IsBool(List<KeyValuePair<string, bool>> cols, string name) => cols.Any(c => c.Value && c.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
            var m = Regex.Match(sql, @"^(?<head>\s*insert\s+into\s+(?<t>[\w\[\]`.]+)\s*(?:\((?<cols>[^()]*)\))?\s*values\s*\()(?<vals>.*)(?<tail>\)\s*)$", I);
            if (m.Success)
            {
                var vals = SplitTop(m.Groups["vals"].Value, x => x.Text == ",");
                if (vals.Any(v => v.Count(c => c == '(') != v.Count(c => c == ')'))) return sql;
                var cols = columns(Bare(m.Groups["t"].Value));
                var names = m.Groups["cols"].Success ? m.Groups["cols"].Value.Split(',').Select(Bare).ToList() : cols.Select(c => c.Key).ToList();
                for (int i = 0; i < vals.Count && i < names.Count; i++)
                    if (IsBool(cols, names[i])) vals[i] = Bit(vals[i]);
                return m.Groups["head"].Value + string.Join(",", vals) + m.Groups["tail"].Value;
            }
            m = Regex.Match(sql, @"^(?<head>\s*update\s+(?<t>[\w\[\]`.]+)\s+set\s)(?<rest>.*)$", I);
            if (m.Success)
            {
                string rest = m.Groups["rest"].Value;
                string set = SplitTop(rest, x => x.Kind == 'w' && x.Text.Equals("where", StringComparison.OrdinalIgnoreCase))[0];
                var cols = columns(Bare(m.Groups["t"].Value));
                var items = SplitTop(set, x => x.Text == ",").Select(x =>
                {
                    var a = Regex.Match(x, @"^(\s*([\w\[\]`.]+)\s*=)(.*)$", I);
                    return a.Success && IsBool(cols, Bare(a.Groups[2].Value)) ? a.Groups[1].Value + Bit(a.Groups[3].Value) : x;
                });
                return m.Groups["head"].Value + string.Join(",", items) + rest.Substring(set.Length);
            }
            return sql;
        }
    }
}
