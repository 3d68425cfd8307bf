/*
 * Lists the company's finish goods transfer lines between two dates, either for all products or
 * for one, and prints the transfer note of the picked line. RefreshForm resets the dates and
 * reloads the product picker, then clears the grid. SHOW runs the register query from the current
 * picks. PRINT passes the picked row's FgtNo and a report name through GeneralClass static fields
 * before opening RptVouchers. The product picker and dtProducts are filled together, so a picker
 * index maps straight to a table row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Reports › Finish Goods Transfer Register: the finish goods transfers of a
    /// date range (one product or all), a row a line with its job, batch and the transferred,
    /// rejected and lost quantities. PRINT prints the picked row's transfer note through
    /// RptVouchers ("FinishTransferNote").
    /// </summary>
    public partial class frmPrintingFinishTransferRegister : Form, ICommon
    {
        /// <summary>
        /// Rows are in the same order as the cbProduct items that follow "All", so picker index k
        /// matches row k-1.
        /// </summary>
        private DataTable dtProducts;

        public frmPrintingFinishTransferRegister()
        {
            InitializeComponent();
        }

        private static DataTable Query(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void frmPrintingFinishTransferRegister_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        /// <summary>
        /// A handled shortcut returns true so the key does not also reach the focused control; any
        /// other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        public void RefreshForm()
        {
            dtpFrom.Value = GeneralClass.FinYrSt;
            // The To date is today, but never later than the financial year end: once the year has
            // closed it becomes FinyrEnd.
            dtpTo.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            // Only products that appear in some transfer line of the company are offered; Distinct
            // keeps one entry per product.
            dtProducts = Query(" Select Distinct PrdCode, Product from tPrnFinishTransferDetails Join V_ProMas on tPrnFinishTransferDetails.FgtPrdCode=V_ProMas.PrdCode Where tPrnFinishTransferDetails.CompId=? Order By Product ", GeneralClass.CompID);
            cbProduct.Items.Clear();
            cbProduct.Items.Add("All");
            foreach (DataRow r in dtProducts.Rows)
                cbProduct.Items.Add(r["Product"].ToString());
            cbProduct.SelectedIndex = 0;
            // Clears results that were run with the previous filters.
            dgv1.DataSource = null;
        }

        public void SHOW()
        {
            // An empty code means "All". Any other index k gives row k-1, so picking the third
            // item (index 2) reads dtProducts row 1.
            string product = cbProduct.SelectedIndex > 0 ? dtProducts.Rows[cbProduct.SelectedIndex - 1]["PrdCode"].ToString() : "";
            // The product is passed twice because each ? takes one value: an empty code makes
            // "?=''" true and lets every product through. The dates are sent as yyyy-MM-dd text,
            // so the time part of the pickers is dropped.
            dgv1.DataSource = Query(" Select tPrnFinishTransfer.FgtNo as FgtNo, FgtDate as Date, JcNo as JobNo, Product, FgtBatchNo as Batch, FgtTransferQty as Transferred, "
                + " FgtRejectQty as Rejected, FgtProcessLossQty as Loss, FgtRemarks as Remarks from tPrnFinishTransferDetails "
                + " Join tPrnFinishTransfer on tPrnFinishTransferDetails.FgtNo=tPrnFinishTransfer.FgtNo and tPrnFinishTransferDetails.CompId=tPrnFinishTransfer.CompId "
                + " Join V_ProMas on tPrnFinishTransferDetails.FgtPrdCode=V_ProMas.PrdCode "
                + " Where tPrnFinishTransfer.CompId=? and FgtDate Between ? and ? and (?='' or FgtPrdCode=?) Order By FgtDate, FgtSno, Product ",
                GeneralClass.CompID, dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"), product, product);
            dgv1.AutoResizeColumns();
        }

        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }

        public void PRINT()
        {
            if (dgv1.CurrentRow == null)
                return;
            // The cell is found by the FgtNo alias in SHOW's query, so renaming that alias breaks
            // this lookup.
            GeneralClass.repvar = dgv1.CurrentRow.Cells["FgtNo"].Value.ToString();
            GeneralClass.RepVoucName = "FinishTransferNote";
            RptVouchers rpt = new RptVouchers();
            // The report opens inside the same MDI parent as this form.
            rpt.MdiParent = this.MdiParent;
            rpt.Show();
        }

        private void dtpTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the To date runs the register without a shortcut key.
            if (e.KeyChar == (char)Keys.Enter)
                SHOW();
        }
    }
}
