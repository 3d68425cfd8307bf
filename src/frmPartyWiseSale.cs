/*
 * Shows one debtor party's sales over a date range in a grid, either as one row per invoice or
 * challan or as one row per product line, with a highlighted totals row, and can save the grid to
 * an Excel workbook. Load calls RefreshForm, which selects the invoice type, resets the from date
 * and reloads the party list. The grid is rebuilt by fillGridPartyDetail whenever the type
 * changes, the product-wise box is toggled, the to date loses focus or Ctrl+H is pressed.
 * GridSetting must run first, because it defines the columns whose indices the fill, the export
 * and the double-click handler all depend on. Every query goes through SelectionQuery on the
 * shared GeneralClass connection, and the SQL field is overwritten by each query in turn.
 */
namespace DRATAVIO {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Implements the ICommon actions so the shared keyboard shortcuts can call them; only CLOSE,
    /// SHOW and RefreshForm do any work here.
    /// </summary>
    public class frmPartyWiseSale : Form, ICommon {
        private Label lblTotal;
        private TextBox txtTotal;
        private Label lblBillsTo;
        private Label lblBillsFrom;
        private DateTimePicker dtpBillsTo;
        private DateTimePicker dtpBillsFrom;
        private ComboBox cbParty;
        private Label lblParty;
        private DataGridView dgvDetail;
        private CheckBox chbProductWise;
        private Label lblPlace;
        private Label lblAddress;
        private Label lblMobile;
        private ComboBox cbType;
        private Label label1;
        private Button btnExportToExcel;
        private IContainer components = null;
        /// <summary>
        /// Holds the most recent statement built by any method, so its value is only meaningful
        /// immediately after it is assigned.
        /// </summary>
        private string SQL = string.Empty;

        public frmPartyWiseSale() {
            this.InitializeComponent();
        }

        /// <summary>
        /// F5 and the Ctrl shortcuts run the matching ICommon action, and the key is still passed
        /// to the base class afterwards, so normal key handling continues. Ctrl+H rebuilds the
        /// grid, and Ctrl+X closes the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.F5) {
                this.RefreshForm();
            } else if (keyData == (Keys.S | Keys.Control)) {
                this.SAVE();
            } else if (keyData == (Keys.M | Keys.Control)) {
                this.MODIFY();
            } else if (keyData == (Keys.D | Keys.Control)) {
                this.DELETE();
            } else if (keyData == (Keys.X | Keys.Control)) {
                this.CLOSE();
            } else if (keyData == (Keys.L | Keys.Control)) {
                this.LIST();
            } else if (keyData == (Keys.H | Keys.Control)) {
                this.SHOW();
            } else if (keyData == (Keys.P | Keys.Control)) {
                this.PRINT();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Writes the visible grid to a new workbook. Grid headers go to row 1, and grid row j with
        /// column c goes to Excel cell (j+2, c+1). For example, the first data row's bill number in
        /// summary mode lands in B2.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e) {
            SaveFileDialog dialog1 = new SaveFileDialog();
            dialog1.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (dialog1.ShowDialog() == DialogResult.OK) {
                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                if (app == null) {
                    MessageBox.Show("Excel is not properly installed!!");
                } else {
                    Microsoft.Office.Interop.Excel._Workbook book = null;
                    Microsoft.Office.Interop.Excel._Worksheet[] sheets = new Microsoft.Office.Interop.Excel._Worksheet[6];
                    object missing = Type.Missing;
                    book = app.Workbooks.Add(missing);
                    sheets[0] = book.Worksheets[(object) 1];
                    // The worksheet takes the party name as its title; if Excel rejects the
                    // name, the default sheet name is kept.
                    try {
                        sheets[0].Name = this.cbParty.Text;
                    } catch (COMException) {
                    }
                    // A freshly added workbook's active cell is on the first row, so bolding its
                    // whole row bolds the headers written below.
                    Microsoft.Office.Interop.Excel.Range range = app.ActiveCell;
                    range.EntireRow.Font.Bold = true;
                    // The outer loop runs once, so headers are written only to row 1 of the first
                    // sheet.
                    for (int i = 0; i < 1; i++) {
                        for (int c = 0; c < this.dgvDetail.Columns.Count; c++) {
                            sheets[i].Cells[i + 1, c + 1] = this.dgvDetail.Columns[c].HeaderText.ToString();
                        }
                    }
                    // The date sits in column 2 in summary mode (after Party and Bill No.) and in
                    // column 1 in product-wise mode, matching GridSetting.
                    int dateColIndex = 2;
                    if (this.chbProductWise.Checked) {
                        dateColIndex = 1;
                    }
                    for (int j = 0; j < this.dgvDetail.Rows.Count; j++) {
                        for (int c = 0; c < this.dgvDetail.Columns.Count; c++) {
                            if (c != dateColIndex) {
                                // Empty or null cells are skipped, so the totals row only writes
                                // its amount (and quantity) cells.
                                if ((this.dgvDetail.Rows[j].Cells[c].Value != null) && (this.dgvDetail.Rows[j].Cells[c].Value.ToString().Trim() != "")) {
                                    sheets[0].Cells[j + 2, c + 1] = this.dgvDetail.Rows[j].Cells[c].Value.ToString();
                                }
                            } else if ((this.dgvDetail.Rows[j].Cells[c].Value != null) && (this.dgvDetail.Rows[j].Cells[c].Value.ToString().Trim() != "")) {
                                // The cell holds text already formatted as dd/MM/yyyy, so it
                                // is parsed with that exact pattern and the current culture before
                                // reformatting it as day, full month name and year.
                                string dateText = DateTime.ParseExact(this.dgvDetail.Rows[j].Cells[c].Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture).ToString("ddMMMMyyyy");
                                // The cell is first written with blanks and then overwritten.
                                // Wrapping the date in padding and quote characters keeps it as
                                // text, so Excel does not convert it. For example, 05/04/2014
                                // becomes 05April2014 under an English culture.
                                sheets[0].Cells[j + 2, c + 1] = "            ";
                                sheets[0].Cells[j + 2, c + 1] = "        '" + dateText + "        '";
                            }
                        }
                    }
                    // The workbook format follows the extension the user picked in the dialog;
                    // the legacy normal format is used for .xls and anything else.
                    book.SaveAs(dialog1.FileName, GeneralClass.ExcelFormat(dialog1.FileName), missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                    // Excel is closed and quit before the COM references are released (the sheet,
                    // then the workbook, then the application) so no reference is left open.
                    book.Close(true, missing, missing);
                    app.Quit();
                    for (int i = 0; i < 1; i++) {
                        Marshal.ReleaseComObject(sheets[i]);
                    }
                    Marshal.ReleaseComObject(book);
                    Marshal.ReleaseComObject(app);
                    MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Opening the list on focus lets the user pick a party straight away from the
        /// drop-down-only combo.
        /// </summary>
        private void cbParty_Enter(object sender, EventArgs e) {
            this.cbParty.DroppedDown = true;
        }

        /// <summary>
        /// Looks up the chosen party's place, address and mobile by name. If no row matches, the
        /// labels keep their previous text. The grid is not rebuilt here; that follows when focus
        /// leaves the to date, which comes later in tab order.
        /// </summary>
        private void cbParty_Leave(object sender, EventArgs e) {
            this.SQL =
                " Select Place,Address,Mobile from V_ParMas Where Party=? ";
            DataTable table = this.SelectionQuery(this.SQL, this.cbParty.Text);
            if (table.Rows.Count > 0) {
                this.lblPlace.Text = table.Rows[0][0].ToString();
                this.lblAddress.Text = table.Rows[0][1].ToString();
                this.lblMobile.Text = "Mobile No. : " + table.Rows[0][2].ToString();
            }
        }

        /// <summary>
        /// Index 0 is INVOICE and 1 is CHALLAN, and that index picks both the queries and the
        /// column captions.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e) {
            this.SHOW();
        }

        private void chbProductWise_CheckedChanged(object sender, EventArgs e) {
            this.fillGridPartyDetail();
        }

        /// <summary>
        /// Once Columns.Clear has run, the column count is 0, so the column-removal loop that
        /// follows is skipped. Errors are shown to the user, not thrown.
        /// </summary>
        private void ClearGrid() {
            try {
                this.dgvDetail.Columns.Clear();
                if (this.dgvDetail.Columns.Count >= 1) {
                    for (int k = this.dgvDetail.Columns.Count - 2; k >= 0; k--) {
                        this.dgvDetail.Columns.RemoveAt(k);
                    }
                }
                if (this.dgvDetail.Rows.Count > 1) {
                    for (int k = this.dgvDetail.Rows.Count - 2; k >= 0; k--) {
                        this.dgvDetail.Rows.RemoveAt(k);
                    }
                }
                this.dgvDetail.DataSource = null;
            } catch (Exception exception1) {
                MessageBox.Show(exception1.Message);
            }
        }

        public void CLOSE() {
            this.Close();
        }

        public void DELETE() {
        }

        /// <summary>
        /// Opens the double-clicked invoice in frmSale through GeneralClass statics. The bill
        /// number is column 1 in summary mode, because Party is column 0, and column 0 in
        /// product-wise mode. Double-clicking the totals row hits a null cell 0, and the exception
        /// is ignored, so nothing opens.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (this.dgvDetail.CurrentRow.Cells[0].Value.ToString() != null) {
                    if (!this.chbProductWise.Checked) {
                        GeneralClass.BillChhNoForOpen = this.dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    } else {
                        GeneralClass.BillChhNoForOpen = this.dgvDetail.CurrentRow.Cells[0].Value.ToString();
                    }
                    // The flag is set only while frmSale is created and shown, then cleared. For
                    // the challan type nothing opens, but the flag is still reset.
                    GeneralClass.isfromDoubleclick = true;
                    if (this.cbType.SelectedIndex == 0) {
                        GeneralClass.BillChallanMode = "Invoice";
                        frmSale sale1 = new frmSale();
                        sale1.MdiParent = this.MdiParent;
                        sale1.Show();
                    }
                    GeneralClass.isfromDoubleclick = false;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Only warns; an out-of-range from date is kept and used in the next query.
        /// </summary>
        private void dtpBillsFrom_Leave(object sender, EventArgs e) {
            if (this.dtpBillsFrom.Value < GeneralClass.FinYrSt) {
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Warns when the date passes the financial-year end but still rebuilds the grid with the
        /// chosen range.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e) {
            if (this.dtpBillsTo.Value > GeneralClass.FinyrEnd) {
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.SHOW();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the columns, runs the query for the current mode and type, copies the rows into
        /// the grid, then adds one blue totals row and copies its amount into txtTotal.
        /// </summary>
        private void fillGridPartyDetail() {
            this.GridSetting();
            if (!this.chbProductWise.Checked) {
                if (this.cbType.SelectedIndex == 0) {
                    // Company and party are bound to the two ? placeholders in that order. The
                    // dates are inlined as yyyy-MM-dd literals, and BETWEEN includes both end
                    // days. Cancelled invoices are excluded; challans have no such filter.
                    this.SQL = " Select Party, SalInvoiceNo, SalInvoiceDate, SalGrandTotal, ' '+SalRemarks as Remarks from tSale join mLedger on tSale.SalLdgCode=mLedger.LdgCode " +
                               " Where tSale.CompId=? and Party=?" +
                               " and SalSaleType !='CANCEL' and  SalInvoiceDate between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' ";
                } else {
                    this.SQL = " Select Party, SchChallanNo, SchChallanDate, SchGrandTotal, ' '+SchRemarks as Remarks from tSaleChallan join mLedger on tSaleChallan.SchLdgCode=mLedger.LdgCode " +
                               " Where tSaleChallan.CompId=? and Party=?" +
                               " and  SchChallanDate between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' ";
                }
                DataTable table = this.SelectionQuery(this.SQL, GeneralClass.CompID, this.cbParty.Text);
                int rowIndex = 0;
                foreach (DataRow row in table.AsEnumerable()) {
                   this.dgvDetail.Rows.Add();
                    this.dgvDetail.Rows[rowIndex].Cells[0].Value =row[0].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[1].Value = row[1].ToString();
                    // Dates are stored as dd/MM/yyyy text in the current culture's separator,
                    // which is the form the Excel export parses back with the same culture.
                    this.dgvDetail.Rows[rowIndex].Cells[2].Value = Convert.ToDateTime(row[2]).ToString("dd/MM/yyyy");
                    this.dgvDetail.Rows[rowIndex].Cells[3].Value = row[3].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[4].Value = row[4].ToString();
                    rowIndex++;
                }
                // This runs before the totals row is added, so the sum covers only the data rows.
                // Decimal sums keep the exact paise; the total is then rounded to 2 places.
                decimal totalAmount = Convert.ToDecimal(this.dgvDetail.Rows.Cast<DataGridViewRow>().Sum<DataGridViewRow>(r => Convert.ToDecimal(r.Cells[3].Value)));
                this.dgvDetail.Rows.Add();
                // rowIndex now equals the number of data rows, so the totals row lands just after
                // them. For example, bills of 100.50, 200.25 and 50 give 350.75 in column 3 of row
                // 3.
                this.dgvDetail.Rows[rowIndex].Cells[3].Value = Math.Round(totalAmount, 2).ToString();
                this.dgvDetail.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Blue;
                this.dgvDetail.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
                this.txtTotal.Text = Math.Round(totalAmount, 2).ToString();
            } else {
                if (this.cbType.SelectedIndex == 0) {
                    // Each invoice line is joined to its header on invoice number, company and
                    // financial-year code. Ordering by bill number then product keeps each bill's
                    // lines together.
                    this.SQL = " Select tSale.SalInvoiceNo, SalInvoiceDate, Product, PackSize, SalBatch, SalQty, SalRate, (SalQty*SalRate) as Amount, " +
                               " ' '+SalRemark1 as Remarks1, ' '+SalRemark2 as Remarks2 from tSale "+
                               " Join mLedger On tSale.SalLdgCode=mLedger.LdgCode join tSaleDetail on tSale.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSale.CompId=tSaleDetail.CompId and tSale.FnYrCode=tSaleDetail.FnYrCode " +
                               " Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode " +
                               " Where tSale.CompId=? and Party=?" +
                               " and tSale.SalSaleType !='CANCEL' and  SalInvoiceDate between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                               " Order By SalInvoiceNo, Product ";
                } else {
                    // Challan lines are joined to their header on challan number alone.
                    this.SQL = " Select tSaleChallan.SchChallanNo, SchChallanDate, Product, PackSize, SchBatch, SchQty, SchRate, (SchQty*SchRate) as Amount, " +
                               " ' '+SchRemark1 as Remarks1, ' '+SchRemark2 as Remarks2 from tSaleChallan " +
                               " Join mLedger On tSaleChallan.SchLdgCode=mLedger.LdgCode join tSaleChallanDetail on tSaleChallan.SchChallanNo=tSaleChallanDetail.SchChallanNo " +
                               " Join mProduct on tSaleChallanDetail.SchPrdCode=mProduct.PrdCode " +
                               " Where tSaleChallan.CompId=? and Party=?" +
                               " and  SchChallanDate between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                               " Order By SchChallanNo, Product ";
                }
                DataTable table = this.SelectionQuery(this.SQL, GeneralClass.CompID, this.cbParty.Text);
                int rowIndex = 0;
                foreach (DataRow row in table.AsEnumerable()) {
                    this.dgvDetail.Rows.Add();
                    this.dgvDetail.Rows[rowIndex].Cells[0].Value = row[0].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[1].Value =Convert.ToDateTime(row[1]).ToString("dd/MM/yyyy");
                    this.dgvDetail.Rows[rowIndex].Cells[2].Value = row[2].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[3].Value = row[3].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[4].Value = row[4].ToString();
                    // Quantity is shown to 3 places, and rate and amount to 2. The totals below
                    // sum these displayed strings. For example, 2.5 × 10.125 = 25.3125 is shown
                    // and summed as 25.31.
                    this.dgvDetail.Rows[rowIndex].Cells[5].Value = Math.Round(Convert.ToDecimal(row[5]), 3).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[6].Value = Math.Round(Convert.ToDecimal(row[6]), 2).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[7].Value = Math.Round(Convert.ToDecimal(row[7]), 2).ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[8].Value =row[8].ToString();
                    this.dgvDetail.Rows[rowIndex].Cells[9].Value = row[9].ToString();
                    rowIndex++;
                }
                // The totals are computed before the totals row exists, so only data rows are
                // summed.
                decimal totalQty = Convert.ToDecimal(this.dgvDetail.Rows.Cast<DataGridViewRow>().Sum<DataGridViewRow>(r => Convert.ToDecimal(r.Cells[5].Value)));
                decimal totalAmount = Convert.ToDecimal(this.dgvDetail.Rows.Cast<DataGridViewRow>().Sum<DataGridViewRow>(r => Convert.ToDecimal(r.Cells[7].Value)));
                this.dgvDetail.Rows.Add();
                this.dgvDetail.Rows[rowIndex].Cells[5].Value = Math.Round(totalQty, 3).ToString();
                this.dgvDetail.Rows[rowIndex].Cells[7].Value = Math.Round(totalAmount, 2).ToString();
                this.dgvDetail.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Blue;
                this.dgvDetail.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
                this.txtTotal.Text =Math.Round(totalAmount, 2).ToString();
            }
        }

        /// <summary>
        /// Lists only ledgers in the SUNDRY DEBTORS group for the current company, sorted by name.
        /// Because the combo is drop-down-only, cbParty.Text is always one of these names or empty.
        /// </summary>
        private void fillParty() {
            this.SQL =
                " Select Party from V_ParMas where GroupName='SUNDRY DEBTORS' and CompId=? Order by Party";
            DataTable table = this.SelectionQuery(this.SQL, GeneralClass.CompID);
            this.cbParty.Items.Clear();
            for (int i = 0; i < table.Rows.Count; i++) {
                this.cbParty.Items.Add(table.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Column order here is a contract: fillGridPartyDetail writes by index, the export treats
        /// column 2 (summary) or 1 (product-wise) as the date, and the double-click handler reads
        /// the bill number from column 1 or 0.
        /// </summary>
        private void GridSetting() {
            this.ClearGrid();
            if (!this.chbProductWise.Checked) {
                this.dgvDetail.Columns.Add("Party", "Party");
                if (this.cbType.SelectedIndex == 0) {
                    this.dgvDetail.Columns.Add("BillNo", "Bill No.");
                    this.dgvDetail.Columns.Add("Date", "Bill Date");
                } else {
                    this.dgvDetail.Columns.Add("BillNo", "Challan No.");
                    this.dgvDetail.Columns.Add("Date", "Challan Date");
                }
                this.dgvDetail.Columns.Add("Amount", "Bill Amount");
                this.dgvDetail.Columns.Add("Remarks", "Remarks");
                this.dgvDetail.Columns[0].Width = 0x1ae;
                this.dgvDetail.Columns[1].Width = 0x73;
                this.dgvDetail.Columns[2].Width = 0x73;
                this.dgvDetail.Columns[3].Width = 0x91;
                this.dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[4].Width = 0xaf;
            } else {
                if (this.cbType.SelectedIndex == 0) {
                    this.dgvDetail.Columns.Add("BillNo", "Bill No.");
                } else {
                    this.dgvDetail.Columns.Add("BillNo", "Challan No.");
                }
                this.dgvDetail.Columns.Add("Date", "Date");
                this.dgvDetail.Columns.Add("Product", "Product Description");
                this.dgvDetail.Columns.Add("Pack", "Pack Size");
                this.dgvDetail.Columns.Add("Batch", "Batch No.");
                this.dgvDetail.Columns.Add("Qty", "Quantity");
                this.dgvDetail.Columns.Add("Rate", "Sale Rate");
                this.dgvDetail.Columns.Add("Amt", "Amount");
                this.dgvDetail.Columns.Add("DcRemarks1", "Remarks1");
                this.dgvDetail.Columns.Add("DcRemarks2", "Remarks2");
                this.dgvDetail.Columns[0].Width = 90;
                this.dgvDetail.Columns[1].Width = 90;
                this.dgvDetail.Columns[2].Width = 0x127;
                this.dgvDetail.Columns[3].Width = 0x5f;
                this.dgvDetail.Columns[4].Width = 100;
                this.dgvDetail.Columns[5].Width = 0x6e;
                this.dgvDetail.Columns[6].Width = 90;
                this.dgvDetail.Columns[7].Width = 0x73;
                this.dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// The designer sets AllowUserToAddRows to false, so the grid has no blank new-row
        /// placeholder and Rows.Count is exactly the data rows plus the totals row. KeyPreview is
        /// set to true, which lets the form's KeyPress handler see Enter.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPartyWiseSale));
            this.lblTotal = new Label();
            this.txtTotal = new TextBox();
            this.lblBillsTo = new Label();
            this.lblBillsFrom = new Label();
            this.dtpBillsTo = new DateTimePicker();
            this.dtpBillsFrom = new DateTimePicker();
            this.cbParty = new ComboBox();
            this.lblParty = new Label();
            this.dgvDetail = new DataGridView();
            this.chbProductWise = new CheckBox();
            this.lblPlace = new Label();
            this.lblAddress = new Label();
            this.lblMobile = new Label();
            this.cbType = new ComboBox();
            this.label1 = new Label();
            this.btnExportToExcel = new Button();
            ((ISupportInitialize) this.dgvDetail).BeginInit();
            base.SuspendLayout();
            this.lblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotal.Location = new Point(0x28b, 0x1f9);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(0x30, 0x10);
            this.lblTotal.TabIndex = 0x15c;
            this.lblTotal.Text = "Total ";
            this.txtTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTotal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTotal.Location = new Point(0x2c2, 0x1f6);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.RightToLeft = RightToLeft.Yes;
            this.txtTotal.Size = new Size(0x6d, 0x16);
            this.txtTotal.TabIndex = 0x15b;
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBillsTo.Location = new Point(594, 65);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new Size(25, 0x12);
            this.lblBillsTo.TabIndex = 0x15a;
            this.lblBillsTo.Text = "To";
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBillsFrom.Location = new Point(440, 64);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new Size(48, 0x12);
            this.lblBillsFrom.TabIndex = 0x159;
            this.lblBillsFrom.Text = "From";
            this.dtpBillsTo.CalendarFont = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsTo.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsTo.Format = DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new Point(624, 64);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new Size(0x66, 0x16);
            this.dtpBillsTo.TabIndex = 2;
            this.dtpBillsTo.Leave += new EventHandler(this.dtpBillsTo_Leave);
            this.dtpBillsFrom.CalendarFont = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsFrom.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpBillsFrom.Format = DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new Point(492, 0x3f);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new Size(0x65, 0x16);
            this.dtpBillsFrom.TabIndex = 1;
            this.dtpBillsFrom.Value = new DateTime(2014, 4, 1, 10, 0x34, 0, 0);
            this.dtpBillsFrom.Leave += new EventHandler(this.dtpBillsFrom_Leave);
            this.cbParty.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbParty.BackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            this.cbParty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = FlatStyle.Flat;
            this.cbParty.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new Point(0x4b, 9);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new Size(0x2e4, 0x16);
            this.cbParty.TabIndex = 0;
            this.cbParty.Enter += new EventHandler(this.cbParty_Enter);
            this.cbParty.Leave += new EventHandler(this.cbParty_Leave);
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblParty.Location = new Point(12, 11);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new Size(53, 0x12);
            this.lblParty.TabIndex = 0x158;
            this.lblParty.Text = "Party";
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            style.BackColor = Color.White;
            style.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = Color.Black;
            style.SelectionBackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            style.SelectionForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.dgvDetail.AlternatingRowsDefaultCellStyle = style;
            this.dgvDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDetail.BackgroundColor = Color.WhiteSmoke;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = style2;
            this.dgvDetail.ColumnHeadersHeight = 0x19;
            this.dgvDetail.Location = new Point(3, 90);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            style3.BackColor = Color.WhiteSmoke;
            style3.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = Color.Black;
            style3.SelectionBackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            style3.SelectionForeColor = Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = style3;
            this.dgvDetail.Size = new Size(0x403, 408);
            this.dgvDetail.TabIndex = 4;
            this.dgvDetail.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            this.chbProductWise.AutoSize = true;
            this.chbProductWise.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chbProductWise.ForeColor = Color.FromArgb(0x40, 0, 0x40);
            this.chbProductWise.Location = new Point(0x2d9, 0x3f);
            this.chbProductWise.Name = "chbProductWise";
            this.chbProductWise.Size = new Size(0x7a, 20);
            this.chbProductWise.TabIndex = 3;
            this.chbProductWise.Text = "Product Wise";
            this.chbProductWise.UseVisualStyleBackColor = true;
            this.chbProductWise.CheckedChanged += new EventHandler(this.chbProductWise_CheckedChanged);
            this.lblPlace.AutoSize = true;
            this.lblPlace.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPlace.Location = new Point(826, 12);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new Size(0x2e, 0x12);
            this.lblPlace.TabIndex = 350;
            this.lblPlace.Text = "Place";
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAddress.Location = new Point(0x48, 0x2a);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(0x43, 0x12);
            this.lblAddress.TabIndex = 351;
            this.lblAddress.Text = "Address";
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMobile.Location = new Point(0x48, 0x42);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new Size(0x37, 0x12);
            this.lblMobile.TabIndex = 352;
            this.lblMobile.Text = "Mobile";
            this.cbType.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbType.BackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = FlatStyle.Flat;
            this.cbType.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] { "INVOICE", "CHALLAN" });
            this.cbType.Location = new Point(910, 0x3e);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(0x79, 0x16);
            this.cbType.TabIndex = 353;
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(863, 0x3f);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2b, 0x12);
            this.label1.TabIndex = 354;
            this.label1.Text = "Type";
            this.btnExportToExcel.BackColor = Color.White;
            this.btnExportToExcel.FlatAppearance.BorderSize = 0;
            this.btnExportToExcel.FlatStyle = FlatStyle.Flat;
            this.btnExportToExcel.Image = (Image) resources.GetObject("btnExportToExcel.Image");
            this.btnExportToExcel.Location = new Point(0x3e0, 0x15);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new Size(0x27, 0x27);
            this.btnExportToExcel.TabIndex = 355;
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new EventHandler(this.btnExportToExcel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(0x407, 0x210);
            base.Controls.Add(this.btnExportToExcel);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cbType);
            base.Controls.Add(this.lblMobile);
            base.Controls.Add(this.lblAddress);
            base.Controls.Add(this.lblPlace);
            base.Controls.Add(this.chbProductWise);
            base.Controls.Add(this.lblTotal);
            base.Controls.Add(this.txtTotal);
            base.Controls.Add(this.lblBillsTo);
            base.Controls.Add(this.lblBillsFrom);
            base.Controls.Add(this.dtpBillsTo);
            base.Controls.Add(this.dtpBillsFrom);
            base.Controls.Add(this.cbParty);
            base.Controls.Add(this.lblParty);
            base.Controls.Add(this.dgvDetail);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "frmPartyWiseSale";
            this.Text = "Party Wise Sale";
            base.Load += new EventHandler(this.frmPartyWiseSale_Load);
            base.KeyPress += new KeyPressEventHandler(this.frmPartyWiseSale_KeyPress);
            ((ISupportInitialize) this.dgvDetail).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs a non-query statement on the shared connection without parameters and discards the
        /// affected-row count.
        /// </summary>
        private void InsUpDeleCall(string SQL1) {
            new OleDbCommand(SQL1) { Connection = GeneralClass.con, CommandType = CommandType.Text }.ExecuteNonQuery();
        }

        public void LIST() {
        }

        public void MODIFY() {
        }

        public void PRINT() {
        }

        /// <summary>
        /// Setting SelectedIndex to 0 rebuilds the grid through SelectedIndexChanged only when the
        /// index actually changes. On the first load it changes from -1, but pressing F5 while
        /// already on INVOICE does not rebuild. The to date is left unchanged.
        /// </summary>
        public void RefreshForm() {
            this.cbType.SelectedIndex = 0;
            this.lblPlace.Text = "";
            this.lblAddress.Text = "";
            this.lblMobile.Text = "";
            this.dtpBillsFrom.Value = GeneralClass.FinYrSt;
            this.fillParty();
        }

        public void SAVE() {
        }

        /// <summary>
        /// OleDb parameters are positional, so values must be passed in the same order as the ?
        /// marks. A null value is sent as DBNull. Fill names its first result table "Table", and
        /// the lookup by "table" still finds it because table-name lookup falls back to a
        /// case-insensitive match. A query with no matches returns a table with zero rows.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values) {
            OleDbCommand selectCommand = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values) {
                selectCommand.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(selectCommand);
            DataSet dataSet = new DataSet();
            dataAdapter.Fill(dataSet);
            DataTable table = new DataTable();
            table = dataSet.Tables["table"];
            return table;
        }

        public void SHOW() {
            this.fillGridPartyDetail();
        }

        private void frmPartyWiseSale_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                // Enter acts like Tab, moving focus to the next control in tab order. That in turn
                // fires the Leave handlers that look up the party and rebuild the grid.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Places the form near the top left, then loads the defaults and the party list.
        /// </summary>
        private void frmPartyWiseSale_Load(object sender, EventArgs e) {
            base.Left = 0x41;
            base.Top = 3;
            this.RefreshForm();
        }
    }
}
