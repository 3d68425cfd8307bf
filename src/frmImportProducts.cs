/*
 * Reads products from the first sheet of an Excel workbook into a preview table, marks each row
 * with a check result, and inserts the rows marked OK into mProduct inside one database
 * transaction. SHOW opens the file through Excel interop and maps the row-1 headings to column
 * numbers. It then copies each row into dtRead, calling Check before the row is added, so the
 * duplicate test sees only earlier rows. SAVE works only from dtRead. It numbers new products from
 * the highest stored PrdCode, resolves unit, tax and HSN codes with Code, and finds or creates
 * category and company rows with MasterCode. dtRead is the state shared between reading and
 * saving; RefreshForm clears it, so a save needs a fresh read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Update › Import from Excel: products read from the first sheet of an Excel file the
    /// user picks (headings in row 1, named as Columns lists, in any order; a row a product up to
    /// the first without a name), checked (a name and pack already in the master or earlier in
    /// the file, a unit or tax not in the masters) and the good ones added to the product master
    /// as the product screen adds them (PrdCode 'PRD' + the highest number + 1). A category or
    /// company not yet in the masters is added as the product screen's own boxes add one.
    /// </summary>
    public partial class frmImportProducts : Form, ICommon
    {
        /// <summary>The headings the file may have; Product is the one it must have.</summary>
        static readonly string[] Columns = { "Product", "Pack Size", "Unit", "Category", "Company", "Purchase Tax", "Sale Tax", "HSN", "Purchase Rate", "Sale Rate", "MRP", "Barcode", "Qty In Box" };
        /// <summary>
        /// Filled by SHOW with one text column for each Columns entry plus Status, and null until a
        /// file is read; SAVE checks for that before doing anything.
        /// </summary>
        DataTable dtRead;

        public frmImportProducts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the shortcut keys to the ICommon actions and returns true so a handled key goes no
        /// further; any other key goes to the base handler. Ctrl+H reads the file in txtFile again.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmImportProducts_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            lblColumns.Text = "Headings in row 1: " + string.Join(", ", Columns);
            RefreshForm();
        }

        public void RefreshForm()
        {
            // Clearing dtRead as well as the grid means a later SAVE stops at 'Read The Excel File
            // First' until the file is read again.
            txtFile.Text = "";
            dtRead = null;
            dgvPreview.DataSource = null;
            lblResult.Text = "";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel Files|*.xlsx;*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
                // Picking a file reads it at once, so the preview and the counts follow the chosen
                // file.
                SHOW();
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>Reads the file's products into the preview, each with its check's result.</summary>
        public void SHOW()
        {
            Excel.Application xlApp = null;
            try
            {
                // A missing or blank path fails here, before Excel is started, and the catch below
                // shows the message.
                if (!System.IO.File.Exists(txtFile.Text)) throw new Exception("Select Excel File");
                xlApp = new Excel.Application();
                Excel.Workbook wb = xlApp.Workbooks.Open(txtFile.Text);
                Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets.get_Item(1);
                // Case-insensitive keys let a heading such as 'pack size' match the Columns
                // spelling, so later lookups by the Columns names still find it.
                Dictionary<string, int> columnAt = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                // Only the first 50 columns of row 1 are scanned. A heading that appears twice
                // maps to the later column, and cells that match no Columns entry are ignored.
                for (int c = 1; c <= 50; c++)
                {
                    object header = ws.Cells[1, c].Value2;
                    if (header != null && Columns.Contains(header.ToString().Trim(), StringComparer.OrdinalIgnoreCase)) columnAt[header.ToString().Trim()] = c;
                }
                if (!columnAt.ContainsKey("Product")) throw new Exception("Heading 'Product' Not Found In Row 1");

                dtRead = new DataTable();
                foreach (string c in Columns) dtRead.Columns.Add(c);
                dtRead.Columns.Add("Status");
                // The loop has no upper bound: reading stops at the first row whose Product cell
                // is empty or only spaces, so data below a blank name is never read.
                for (int r = 2; ; r++)
                {
                    object name = ws.Cells[r, columnAt["Product"]].Value2;
                    if (name == null || name.ToString().Trim() == "") break;
                    DataRow row = dtRead.NewRow();
                    // A heading absent from the file gives an empty string. Invariant culture
                    // makes a numeric cell such as 12.5 come out with a dot, which Num later
                    // parses with the same culture.
                    foreach (string c in Columns)
                        row[c] = columnAt.ContainsKey(c) ? Convert.ToString((object)ws.Cells[r, columnAt[c]].Value2, System.Globalization.CultureInfo.InvariantCulture).Trim() : "";
                    // Check runs before the row is added, so its in-file duplicate test sees only
                    // the rows above. The first of two equal rows can still be OK while the second
                    // becomes Duplicate, whatever status the first one got.
                    row["Status"] = Check(row);
                    dtRead.Rows.Add(row);
                }
                // Closing with false discards any change to the workbook.
                wb.Close(false);
                dgvPreview.DataSource = dtRead;
                // Example: 10 rows read with 7 marked OK gives '10 Products Read, 7 To Import'.
                lblResult.Text = dtRead.Rows.Count + " Products Read, " + dtRead.AsEnumerable().Count(x => x.Field<string>("Status") == "OK") + " To Import";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs after success or failure, so the Excel process started above is quit and
                // its COM object released even when a file or heading error was thrown.
                if (xlApp != null)
                {
                    xlApp.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                }
            }
        }

        /// <summary>
        /// Runs the given lookup with the trimmed name and the company as its two parameters and
        /// returns the first column of the first row. A blank name returns '' without a query, and
        /// so does a name with no match, so callers treat '' as not found. Passing tr lets SAVE run
        /// the lookup inside its transaction.
        /// </summary>
        private static string Code(string sql, string name, OleDbTransaction tr = null)
        {
            if (name.Trim() == "") return "";
            DataTable dt = MisData.Query(tr, sql, name.Trim(), GeneralClass.CompID);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>"OK", or why the row cannot be added.</summary>
        private string Check(DataRow row)
        {
            // The tests run in order and the first failure is returned. Product and pack are
            // matched by the database against mProduct for this company, and case-insensitively
            // against the rows read before this one.
            string product = row["Product"].ToString(), pack = row["Pack Size"].ToString();
            if (MisData.Query(" Select PrdCode from mProduct Where Product=? and PackSize=? and CompId=? ", product, pack, GeneralClass.CompID).Rows.Count > 0
                || dtRead.AsEnumerable().Any(x => string.Equals(x.Field<string>("Product"), product, StringComparison.OrdinalIgnoreCase) && string.Equals(x.Field<string>("Pack Size"), pack, StringComparison.OrdinalIgnoreCase)))
                return "Duplicate";
            // A blank unit fails here too, because Code returns '' for a blank name.
            if (Code(" Select UntCode from mUnit Where Unit=? and CompId=? ", row["Unit"].ToString()) == "") return "Unknown Unit";
            // Each tax falls back to the other when it is blank. Example: an empty Purchase Tax
            // with Sale Tax 'X' checks 'X' for both, while two empty cells leave '' and give
            // Unknown Tax. SAVE repeats the same fallback, so what is checked here is what gets
            // stored.
            string purTax = row["Purchase Tax"].ToString() != "" ? row["Purchase Tax"].ToString() : row["Sale Tax"].ToString();
            string saleTax = row["Sale Tax"].ToString() != "" ? row["Sale Tax"].ToString() : row["Purchase Tax"].ToString();
            if (Code(" Select TaxCode from mTax Where TaxName=? and CompId=? ", purTax) == "" || Code(" Select TaxCode from mTax Where TaxName=? and CompId=? ", saleTax) == "") return "Unknown Tax";
            return "OK";
        }

        private static decimal Num(object s)
        {
            decimal d;
            // Accepts any number style under invariant culture, so '1,250.50' gives 1250.50. Text
            // that does not parse, or an empty cell, gives 0.
            return decimal.TryParse(Convert.ToString(s), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>The master's code for a name, the master row added first when there is none (code: prefix + the highest tail + 1).</summary>
        private static string MasterCode(OleDbTransaction tr, string table, string codeCol, string nameCol, string prefix, int tail, int first, string name)
        {
            // Returns the existing code for the trimmed name in this company, adding a row only
            // when there is none; a blank name gives '' and adds nothing. Every query runs on tr,
            // so a category added for one row is found by later rows of the same import, and the
            // max below counts it.
            if (name.Trim() == "") return "";
            DataTable dt = MisData.Query(tr, " Select " + codeCol + " from " + table + " Where " + nameCol + "=? and CompId=? ", name.Trim(), GeneralClass.CompID);
            if (dt.Rows.Count > 0) return dt.Rows[0][0].ToString();
            // The highest code is taken over the whole table, with no company filter, and its last
            // tail characters are the number. Example for categories: a max of CAT10007 with tail
            // 5 gives 10007, so the new code is CAT10008; an empty table gives CAT10001. Companies
            // work the same way with CMKT, tail 4 and 1001.
            dt = MisData.Query(tr, " Select right(max(" + codeCol + ")," + tail + ") from " + table);
            string code = prefix + (dt.Rows[0][0] is DBNull ? first : Convert.ToInt32(dt.Rows[0][0]) + 1);
            MisData.Exec(tr, " Insert into " + table + " (CompId, " + codeCol + ", " + nameCol + ") values (?, ?, ?) ", GeneralClass.CompID, code, name.Trim());
            return code;
        }

        /// <summary>Adds the rows checked OK to the product master, in one transaction, and tells the counts.</summary>
        public void SAVE()
        {
            OleDbTransaction tr = null;
            try
            {
                // Works only from the rows read and checked by SHOW; the database is not checked
                // again here.
                if (dtRead == null || dtRead.Rows.Count == 0) throw new Exception("Read The Excel File First");
                // Only status OK is taken, so rows already marked Imported by an earlier save are
                // not inserted twice.
                var good = dtRead.AsEnumerable().Where(x => x.Field<string>("Status") == "OK").ToList();
                if (good.Count == 0) throw new Exception("No Product To Import");
                if (MessageBox.Show("Are you sure to Import " + good.Count + " Products ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // Users other than ADMIN need a rights row for this form with OpSave set. Single
                // throws when there is not exactly one row for the form name, and the catch shows
                // that message. This check comes after the confirmation.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                }
                // The next product number is read once, before the transaction, then counted up in
                // memory. Substring(3) drops the three-letter prefix: a max of PRD100045 gives
                // 100046, so the first new product is PRD100046. An empty table starts at
                // PRD100001.
                DataTable last = MisData.Query(" Select max(PrdCode) from mProduct ");
                int next = last.Rows[0][0] is DBNull ? 100001 : Convert.ToInt32(last.Rows[0][0].ToString().Substring(3)) + 1;
                // Every insert, including the categories and companies added by MasterCode, joins
                // this transaction, so an error on any row rolls back all of them.
                tr = GeneralClass.con.BeginTransaction();
                foreach (DataRow row in good)
                {
                    // This is the same tax fallback as in Check, so each code found here is the
                    // one Check confirmed.
                    string purTax = row["Purchase Tax"].ToString() != "" ? row["Purchase Tax"].ToString() : row["Sale Tax"].ToString();
                    string saleTax = row["Sale Tax"].ToString() != "" ? row["Sale Tax"].ToString() : row["Purchase Tax"].ToString();
                    // Post-increment gives this row the current number and the next row the one
                    // after it.
                    string code = "PRD" + next++;
                    // The barcode is stored in ProdUsrCode, both taxes as Trade and Exclusive, and
                    // the status as Active. Qty In Box falls back to 1 when it is blank, zero or
                    // negative. A blank or unknown HSN stores an empty code, since Check does not
                    // test HSN.
                    MisData.Exec(tr, " Insert into mProduct (CompId, PrdCode, ProdUsrCode, Product, PackSize, UntCode, CatCode, CompMkt, TaxCode, TaxOn, TaxMrpType, TaxCodeS, TaxOnS, TaxMrpTypeS, "
                        + " PurcRate, SaleRate, MRP, QtyBox, HsnCode, PrdStatus) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                        GeneralClass.CompID, code, row["Barcode"].ToString(), row["Product"].ToString(), row["Pack Size"].ToString(),
                        Code(" Select UntCode from mUnit Where Unit=? and CompId=? ", row["Unit"].ToString(), tr),
                        MasterCode(tr, "mCategory", "CatCode", "Category", "CAT", 5, 10001, row["Category"].ToString()),
                        MasterCode(tr, "mCompanyMkt", "ComMktCode", "CompanyMkt", "CMKT", 4, 1001, row["Company"].ToString()),
                        Code(" Select TaxCode from mTax Where TaxName=? and CompId=? ", purTax, tr), "Trade", "Exclusive",
                        Code(" Select TaxCode from mTax Where TaxName=? and CompId=? ", saleTax, tr), "Trade", "Exclusive",
                        Num(row["Purchase Rate"]), Num(row["Sale Rate"]), Num(row["MRP"]), Num(row["Qty In Box"]) > 0 ? Num(row["Qty In Box"]) : 1,
                        Code(" Select HsnCode from mHsn Where HsnName=? and CompId=? ", row["HSN"].ToString(), tr), "Active");
                    // Marking the row shows in the grid what went in and keeps a second Ctrl+S
                    // from importing it again.
                    row["Status"] = "Imported";
                }
                tr.Commit();
                // Skipped counts every row that was not OK at save time. Example: 10 read and 7 OK
                // gives '7 Products Imported, 3 Skipped'.
                MessageBox.Show(good.Count + " Products Imported, " + (dtRead.Rows.Count - good.Count) + " Skipped", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lblResult.Text = good.Count + " Products Imported, " + (dtRead.Rows.Count - good.Count) + " Skipped";
            }
            catch (Exception ex)
            {
                // Connection is null once a transaction has been committed, so only an uncommitted
                // transaction is rolled back.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            SAVE();
        }

        /// <summary>
        /// MODIFY, DELETE, LIST and PRINT are empty, so their shortcut keys do nothing on this
        /// screen.
        /// </summary>
        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void LIST()
        {
        }

        public void PRINT()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }
    }
}
