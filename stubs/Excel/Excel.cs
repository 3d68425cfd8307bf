// Stand-in for Microsoft.Office.Interop.Excel (Excel automation, not to be had here): the cells the
// program writes are kept, and the workbook is saved as CSV (the first sheet written under the
// file's own name, each further one as FILE-SheetName.csv) where the code saves it. A workbook
// the code opens that is a real Excel file (.xlsx or .xls) is read through ExcelDataReader: its
// sheets and their cells' values (Value2: numbers as double, dates as OLE dates, text as string).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlOpenXMLWorkbook = 51, xlOpenXMLWorkbookMacroEnabled = 52 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlExclusive = 3 }

    public interface _Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        Range ActiveCell { get; }
        void Quit();
    }

    public interface _Workbook
    {
        Sheets Worksheets { get; }
        void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
    }

    public class Application : _Application
    {
        public Application() { Workbooks = new Workbooks(this); }
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; private set; }
        internal Worksheet Active;
        /// <summary>
        /// The active cell is always the first cell of the sheet made or opened last, or a cell of
        /// no sheet, unlike Excel, where it follows the selection.
        /// </summary>
        public Range ActiveCell { get { return Active == null ? new Range(null, 1, 1) : Active.Cells[1, 1] as Range; } }
        /// <summary>
        /// Empty here; Excel's Quit ends the application.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        private readonly Application app;
        internal Workbooks(Application app) { this.app = app; }
        public Workbook Add(object template)
        {
            // The template argument is ignored, unlike Excel, which bases the workbook on it.
            return new Workbook(app);
        }
        /// <summary>
        /// Opens a workbook to be read, or written and saved again under the same name: an Excel
        /// file's sheets and values are loaded; any other file (or none) opens empty.
        /// </summary>
        public Workbook Open(string Filename, params object[] rest)
        {
            // Passwords, read-only and the other rest arguments are ignored, unlike Excel.
            var wb = Add(null);
            wb.FileName = Filename;
            if (IsExcelFile(Filename))
            {
                wb.Worksheets.Load(Filename);
                app.Active = wb.Worksheets.get_Item(1) as Worksheet;
            }
            return wb;
        }

        /// <summary>An .xlsx (a zip package, "PK") or an .xls (an OLE compound file).</summary>
        private static bool IsExcelFile(string file)
        {
            if (!File.Exists(file)) return false;
            var head = new byte[4];
            using (var f = File.OpenRead(file))
                if (f.Read(head, 0, 4) < 4) return false;
            return (head[0] == 0x50 && head[1] == 0x4B) || (head[0] == 0xD0 && head[1] == 0xCF && head[2] == 0x11 && head[3] == 0xE0);
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app)
        {
            Worksheets = new Sheets(this);
            app.Active = Worksheets.get_Item(1) as Worksheet;
        }
        public Sheets Worksheets { get; private set; }
        internal string FileName;

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            // FileFormat, Password and AccessMode are ignored here; Excel saves in the format
            // given.
            string file = Filename.ToString();
            FileName = file;
            bool first = true;
            for (int i = 1; i <= Worksheets.Count; i++)
            {
                var ws = (Worksheet)Worksheets.get_Item(i);
                if (ws.Empty) continue;
                string name = first ? file : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)),
                    Path.GetFileNameWithoutExtension(file) + "-" + ws.Name + ".csv");
                File.WriteAllText(name, ws.ToCsv(), Encoding.UTF8);
                first = false;
            }
            if (first) File.WriteAllText(file, "", Encoding.UTF8);
        }
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // The Filename argument is ignored, unlike Excel, which saves the changes under that
            // name.
            if (SaveChanges is bool && (bool)SaveChanges && FileName != null) SaveAs(FileName);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> list = new List<Worksheet>();
        internal Sheets(Workbook wb)
        {
            for (int i = 1; i <= 3; i++) list.Add(new Worksheet(wb) { Name = "Sheet" + i });
        }
        public int Count { get { return list.Count; } }

        /// <summary>Replaces the sheets with the file's, each with its cells' values.</summary>
        internal void Load(string file)
        {
            var wb = list[0].Workbook;
            list.Clear();
            using (var stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var ws = new Worksheet(wb) { Name = reader.Name };
                    for (int row = 1; reader.Read(); row++)
                        for (int col = 0; col < reader.FieldCount; col++)
                        {
                            object v = reader.GetValue(col);
                            if (v is DateTime) v = ((DateTime)v).ToOADate();
                            else if (v is int || v is long || v is decimal || v is float) v = Convert.ToDouble(v);
                            if (v != null) ws.Set(row, col + 1, v);
                        }
                    list.Add(ws);
                } while (reader.NextResult());
            }
            if (list.Count == 0) list.Add(new Worksheet(wb) { Name = "Sheet1" });
        }
        public object get_Item(object index)
        {
            if (index is string)
            {
                var ws = list.FirstOrDefault(s => s.Name == (string)index);
                // A sheet name not in the workbook adds a sheet of that name in this stub, unlike
                // Excel, which throws.
                if (ws == null) list.Add(ws = new Worksheet(list[0].Workbook) { Name = (string)index });
                return ws;
            }
            return list[Convert.ToInt32(index) - 1];
        }
        [System.Runtime.CompilerServices.IndexerName("Sheet")]
        public dynamic this[object index] { get { return get_Item(index); } }
    }

    public class Worksheet : _Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Values = new SortedDictionary<int, SortedDictionary<int, object>>();
        internal Worksheet(Workbook wb) { Workbook = wb; Cells = new Range(this, 1, 1); }
        internal Workbook Workbook;
        public string Name { get; set; }
        public Range Cells { get; private set; }
        public RangeOf Range { get { return new RangeOf(this); } }
        internal bool Empty { get { return Values.Count == 0; } }

        internal void Set(int row, int col, object value)
        {
            SortedDictionary<int, object> r;
            if (!Values.TryGetValue(row, out r)) Values[row] = r = new SortedDictionary<int, object>();
            r[col] = value;
        }
        internal object Get(int row, int col)
        {
            SortedDictionary<int, object> r;
            object v;
            return Values.TryGetValue(row, out r) && r.TryGetValue(col, out v) ? v : null;
        }

        internal string ToCsv()
        {
            var sb = new StringBuilder();
            if (Values.Count == 0) return "";
            int maxRow = Values.Keys.Max();
            int maxCol = Values.Values.Where(r => r.Count > 0).Select(r => r.Keys.Max()).DefaultIfEmpty(0).Max();
            for (int r = 1; r <= maxRow; r++)
            {
                var cells = new List<string>();
                for (int c = 1; c <= maxCol; c++)
                {
                    object v = Get(r, c);
                    string s = v == null ? "" : Convert.ToString(v);
                    if (s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0) s = "\"" + s.Replace("\"", "\"\"") + "\"";
                    cells.Add(s);
                }
                sb.Append(string.Join(",", cells)).Append("\r\n");
            }
            return sb.ToString();
        }
    }

    /// <summary>Worksheet.Range[from, to]: the block between two cells.</summary>
    public class RangeOf
    {
        private readonly Worksheet sheet;
        internal RangeOf(Worksheet sheet) { this.sheet = sheet; }
        public Range this[object cell1, object cell2]
        {
            get
            {
                var a = (Range)cell1;
                var b = (Range)cell2;
                return new Range(sheet, a.Row, a.Column, b.Row - a.Row + 1, b.Column - a.Column + 1);
            }
        }
    }

    public class Font
    {
        public object Color { get; set; }
        public object Bold { get; set; }
        public object Italic { get; set; }
        public object Underline { get; set; }
        public object FontStyle { get; set; }
    }

    /// <summary>A cell (or, for Cells, the sheet's grid from row/column 1): indexing it gives a cell,
    /// and assigning to that index writes the cell's value.</summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, col, rows, cols;
        internal Range(Worksheet sheet, int row, int col, int rows = 1, int cols = 1)
        {
            this.sheet = sheet; this.row = row; this.col = col; this.rows = rows; this.cols = cols;
        }
        public int Row { get { return row; } }
        public int Column { get { return col; } }
        public dynamic this[object rowIndex, object columnIndex]
        {
            get { return new Range(sheet, row - 1 + Convert.ToInt32(rowIndex), col - 1 + Convert.ToInt32(columnIndex)); }
            set
            {
                var r = value as Range;
                sheet.Set(row - 1 + Convert.ToInt32(rowIndex), col - 1 + Convert.ToInt32(columnIndex), r != null ? r.Value2 : value);
            }
        }
        public object Value2
        {
            // Only the block's first cell is read, unlike Excel, which gives a multi-cell range's
            // values as an array.
            get { return sheet == null ? null : sheet.Get(row, col); }
            set
            {
                if (sheet == null) return;
                var block = value as object[,];
                if (block == null) { sheet.Set(row, col, value); return; }
                for (int i = 0; i < Math.Min(rows, block.GetLength(0)); i++)
                    for (int j = 0; j < Math.Min(cols, block.GetLength(1)); j++)
                        sheet.Set(row + i, col + j, block[i, j]);
            }
        }
        public Font Font { get; } = new Font();
        /// <summary>
        /// Gives the same range, unlike Excel, which gives the whole row.
        /// </summary>
        public Range EntireRow { get { return this; } }
        public object NumberFormat { get; set; }
    }
}
