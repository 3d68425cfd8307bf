/*
 * The report takes one master from the Masters table, queries its rows whose name column contains
 * the filter text, and shows them in the grid; PRINT then opens RptMasters for the product master,
 * or writes the grid to an Excel workbook through COM interop for any other master. SAVE, MODIFY
 * and DELETE do nothing here, so the form only reads. The combo's selected index is the row of
 * Masters that SHOW uses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The masters in one report: a master picked, its rows whose name holds the text typed shown
    /// in the grid (SHOW or LIST), then printed: the product master through RptMasters' "Product",
    /// any other master as the grid written to an Excel workbook.
    /// </summary>
    public partial class frmMasterReports : RateFormBase
    {
        /// <summary>
        /// Each master: its query, the column the filter text is looked for in (and the order), the
        /// company column, and whether the company always filters (the rate lists) or only with
        /// JointMastersReqrd on (the masters, as their own screens list them).
        /// </summary>
        static readonly string[,] Masters =
        {
            { "Ledger", " Select Party, GroupName, Address, Place, District, State, Mobile, GSTNo from V_ParMas", "Party", "CompID", "" },
            { "Product", " Select Product, PackSize, Unit, CompanyMkt, Category, TaxName, HsnName, PurcRate, SaleRate, MRP from V_ProMas", "Product", "CompId", "" },
            { "Product Wise Rate", " Select Product, PackSize, ProdWrRate1, ProdWrRate2, ProdWrRate3, ProdWrRate4, ProdWrRate5, ProdWrRate6, ProdWrRate7, ProdWrRate8, ProdWrRate9, ProdWrRate10, " +
                " ProdWrDisc, ProdWrDealQty, ProdWrDealFree from mProductWiseRate Join mProduct on mProductWiseRate.ProdWrPrdCode=mProduct.PrdCode", "Product", "mProductWiseRate.CompId", "Always" },
            { "Party Wise Rate", " Select Party, Product, PackSize, PwrRate, PwrDisc, PwrDealQty, PwrDealFree from mPartyWiseRate Join mLedger on mPartyWiseRate.PwrLdgCode=mLedger.LdgCode " +
                " Join mProduct on mPartyWiseRate.PwrPrdCode=mProduct.PrdCode", "Party", "mPartyWiseRate.CompId", "Always" },
            { "Bundle Products", " Select BundleProduct, BprdUsrCode, BprdPackSize, BprdSaleRate from mBundleProduct", "BundleProduct", "CompId", "" },
            { "Category", " Select Category from mCategory", "Category", "CompId", "" },
            { "Product Type", " Select ProductType from mProductType", "ProductType", "CompId", "" },
            { "Unit", " Select Unit, UntDescription from mUnit", "Unit", "CompId", "" },
            { "Tax", " Select TaxName, TaxType, TaxPer from mTax", "TaxName", "CompId", "" },
            { "Store", " Select Store, StorType from mStore", "Store", "", "" },
        };

        public frmMasterReports()
        {
            InitializeComponent();
            // Items go in Masters' row order, so cbMaster.SelectedIndex is also the row index into
            // Masters.
            for (int i = 0; i < Masters.GetLength(0); i++)
                cbMaster.Items.Add(Masters[i, 0]);
        }

        public override void RefreshForm()
        {
            // Picks the first master (Ledger) when none is chosen, so a SHOW right after a refresh
            // always has a row to use.
            if (cbMaster.SelectedIndex < 0) cbMaster.SelectedIndex = 0;
            txtFilter.Text = "";
            dgvList.DataSource = null;
        }

        public override void SHOW()
        {
            try
            {
                int m = cbMaster.SelectedIndex;
                if (m < 0) throw new Exception("Select Master");
                // Column 2 is both the filter column and the sort column, e.g. Unit with "kg"
                // gives "... from mUnit Where Unit like ? " with "%kg%", then Order By Unit. An
                // empty filter gives "%%", which matches every non-null name.
                string SQL = Masters[m, 1] + " Where " + Masters[m, 2] + " like ? ";
                List<object> values = new List<object> { "%" + txtFilter.Text.Trim() + "%" };
                // Store has no company column, so it is never filtered by company. The rate lists
                // marked "Always" are always filtered; the other masters are filtered only when
                // JointMastersReqrd is exactly "True".
                if (Masters[m, 3] != "" && (Masters[m, 4] == "Always" || GeneralClass.JointMastersReqrd == "True"))
                {
                    SQL += " and " + Masters[m, 3] + "=? ";
                    values.Add(GeneralClass.CompID);
                }
                dgvList.DataSource = Query(SQL + " Order By " + Masters[m, 2], values.ToArray());
                // The grid does not let users add rows, so no blank new row is included in the
                // count.
                lblCount.Text = dgvList.Rows.Count + " Record(s)";
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void LIST()
        {
            SHOW();
        }

        public override void SAVE() { }
        public override void MODIFY() { }
        public override void DELETE() { }

        public override void PRINT()
        {
            try
            {
                // The OpPrint right is checked before either path, so an unauthorised user gets
                // neither the report nor the workbook.
                CheckRight("OpPrint");
                // Compares the combo's displayed text, so the "Product" entry in Masters must keep
                // that exact spelling for this branch to be taken.
                if (cbMaster.Text == "Product")
                {
                    // RepVoucName is set before RptMasters is created, and the report opens under
                    // this form's MDI parent.
                    GeneralClass.RepVoucName = "Product";
                    RptMasters rptform = new RptMasters();
                    rptform.MdiParent = this.MdiParent;
                    rptform.Show();
                    return;
                }
                // Also catches a grid with no data yet, since RefreshForm clears the DataSource.
                if (dgvList.Rows.Count == 0)
                    throw new Exception("Nothing to Print");
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
                if (saveDialog.ShowDialog() != DialogResult.OK) return;
                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                object missing = Type.Missing;
                Microsoft.Office.Interop.Excel._Workbook book = app.Workbooks.Add(missing);
                // Excel's collections are 1-based, so index 1 is the workbook's first sheet.
                Microsoft.Office.Interop.Excel._Worksheet sheet = book.Worksheets[1];
                sheet.Name = cbMaster.Text;
                // Headers go in row 1 and data starts at row 2, so grid row r, column c lands in
                // cell (r+2, c+1); grid row 0, column 0 becomes A2.
                for (int c = 0; c < dgvList.Columns.Count; c++)
                    sheet.Cells[1, c + 1] = dgvList.Columns[c].HeaderText;
                for (int r = 0; r < dgvList.Rows.Count; r++)
                    for (int c = 0; c < dgvList.Columns.Count; c++)
                        sheet.Cells[r + 2, c + 1] = Convert.ToString(dgvList.Rows[r].Cells[c].Value);
                // The file format passed to SaveAs is chosen by GeneralClass.ExcelFormat from the
                // name picked in the dialog.
                book.SaveAs(saveDialog.FileName, GeneralClass.ExcelFormat(saveDialog.FileName), missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                book.Close(true, missing, missing);
                app.Quit();
                // Releases the COM references to the sheet, workbook and application once Excel
                // has quit.
                Marshal.ReleaseComObject(sheet);
                Marshal.ReleaseComObject(book);
                Marshal.ReleaseComObject(app);
                MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the filter box runs the same query as the Show button.
            if (e.KeyChar == (char)Keys.Enter) SHOW();
        }
    }
}
