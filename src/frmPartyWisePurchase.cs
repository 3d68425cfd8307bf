/*
 * Shows a supplier's purchases for a date range in a read-only grid, either one row per bill or
 * one row per product line, with a blue totals row at the bottom and the same total in txtTotal.
 * Loading fills the party list; leaving the "To" date, changing the Product Wise box or pressing
 * Ctrl+H rebuilds the grid from the database through SelectionQuery. GridSetting must run before
 * the grid is filled, because the fill code and the double-click handler address cells by column
 * index in the layout it builds. The SQL field is shared scratch text that each query overwrites.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPartyWisePurchase : Form, ICommon
    {
        /// <summary>
        /// Holds only the most recent query text; each method sets it right before use.
        /// </summary>
        string SQL = string.Empty;

        public frmPartyWisePurchase()
        {
            InitializeComponent();
        }

        #region Override Function

        /// <summary>
        /// Maps shortcut keys to the ICommon members; returning true marks a matched key as handled
        /// so it goes no further, while any other key falls through to the base handling.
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

        #endregion

        #region Form Events

        /// <summary>
        /// Puts the form at a fixed spot in its parent and fills the party list.
        /// </summary>
        private void frmPartyWisePurchase_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            RefreshForm();
        }

        #endregion

        #region User Defined Function

        /// <summary>
        /// Runs a text command that returns no rows on the shared GeneralClass connection.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so the parameters must come in
        /// the order their placeholders appear in the SQL. The adapter fills the DataSet and the
        /// filled table is returned; with no matching rows it is an empty table.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params OleDbParameter[] parameters)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            if (parameters != null && parameters.Length > 0)
                cmd.Parameters.AddRange(parameters);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);
            DataTable dt = new DataTable();
            dt = ds.Tables["table"];
            return dt;
        }

        #endregion

        #region Function

        /// <summary>
        /// Lists only ledgers in the SUNDRY CREDITORS group; the setting is compared as the text
        /// "False", so any other value, including different casing, adds the CompId filter.
        /// </summary>
        private void fillParty()
        {
            DataTable dt;
            if (GeneralClass.JointMastersReqrd == "False")
            {
                SQL = " Select Party from V_ParMas where GroupName='SUNDRY CREDITORS' Order by Party";
                dt = SelectionQuery(SQL);
            }
            else
            {
                SQL = " Select Party from V_ParMas where GroupName='SUNDRY CREDITORS' and CompId=? Order by Party";
                dt = SelectionQuery(SQL, new OleDbParameter("@CompId", Convert.ToString(GeneralClass.CompID)));
            }
            // Clears first so a refresh does not duplicate names; each item is the first column's
            // text.
            cbParty.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cbParty.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Clearing the columns also removes every row, and DataSource is set to null to detach any
        /// bound source, so the grid is empty before a new layout is added.
        /// </summary>
        private void ClearGrid()
        {
            try
            {
                dgvDetail.Columns.Clear();
                if (dgvDetail.Columns.Count >= 1)
                {
                    for (int i = dgvDetail.Columns.Count - 2; i >= 0; i--)
                    {
                        dgvDetail.Columns.RemoveAt(i);
                    }
                }
                if (dgvDetail.Rows.Count > 1)
                {
                    for (int i = dgvDetail.Rows.Count - 2; i >= 0; i--)
                    {
                        dgvDetail.Rows.RemoveAt(i);
                    }
                }
                dgvDetail.DataSource = null;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Builds one of two column layouts: bill-wise with Rec. No. in column 1 and Bill Amount in
        /// column 5, or product-wise with Rec. No. in column 0, Quantity in 7, Pur.Rate in 9 and
        /// Amount in 10.
        /// </summary>
        private void GridSetting()
        {
            ClearGrid();
            if (chbProductWise.Checked == false)
            {
                dgvDetail.Columns.Add("P", "Party"); dgvDetail.Columns.Add("Rn", "Rec. No."); dgvDetail.Columns.Add("Rd", "Rec. Date"); dgvDetail.Columns.Add("Bl", "Bill No."); dgvDetail.Columns.Add("Bd", "Bill Date"); dgvDetail.Columns.Add("Ba", "Bill Amount");
                dgvDetail.Columns[0].Width = 475; dgvDetail.Columns[1].Width = 100; dgvDetail.Columns[2].Width = 90; dgvDetail.Columns[3].Width = 100; dgvDetail.Columns[4].Width = 90; dgvDetail.Columns[5].Width = 115;
                dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                dgvDetail.Columns.Add("RecNo", "Rec. No."); dgvDetail.Columns.Add("RecD", "Rec.Date"); dgvDetail.Columns.Add("BlNo", "Bill No."); dgvDetail.Columns.Add("BDate", "Bill Date"); dgvDetail.Columns.Add("Prd", "Product"); dgvDetail.Columns.Add("Pack", "Pack Size"); dgvDetail.Columns.Add("Bt", "Batch No."); dgvDetail.Columns.Add("Qt", "Quantity"); dgvDetail.Columns.Add("Un", "Unit"); dgvDetail.Columns.Add("Prate", "Pur.Rate"); dgvDetail.Columns.Add("Amt", "Amount");
                dgvDetail.Columns[0].Width = 90; dgvDetail.Columns[1].Width = 90; dgvDetail.Columns[2].Width = 90; dgvDetail.Columns[3].Width = 90; dgvDetail.Columns[4].Width = 300; dgvDetail.Columns[5].Width = 90; dgvDetail.Columns[6].Width = 90; dgvDetail.Columns[7].Width = 100; dgvDetail.Columns[8].Width = 90; dgvDetail.Columns[9].Width = 110; dgvDetail.Columns[10].Width = 125;
                dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// The party goes in as a parameter, while the dates are written into the SQL as yyyy-MM-dd
        /// text; between is inclusive, so bills on both end dates are shown.
        /// </summary>
        private void fillGridPartyDetail()
        {
            GridSetting();
            if (chbProductWise.Checked == false)
            {
                SQL = " Select Party, PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, PurGrandTotal from tPurchase Join mLedger"
                      + " on tPurchase.PurLdgCode=mLedger.LdgCode where Party=? and PurInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'"
                      + " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By PurInwardNo ";
                DataTable dt = SelectionQuery(SQL, new OleDbParameter("@Party", cbParty.Text)); int i = 0;
                foreach (DataRow r in dt.AsEnumerable())
                {
                    // Rows are added one at a time and addressed by i, which after the loop equals
                    // the number of data rows and so indexes the totals row added next.
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = r[0].ToString();
                    dgvDetail.Rows[i].Cells[1].Value = r[1].ToString();
                    dgvDetail.Rows[i].Cells[2].Value = Convert.ToDateTime(r[2]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[3].Value = r[3].ToString();
                    dgvDetail.Rows[i].Cells[4].Value = Convert.ToDateTime(r[4]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[5].Value = r[5].ToString();
                    i++;
                }
                // Runs before the totals row is added, so only bill rows are summed. For example,
                // bills of 1200.50 and 799.255 give 1999.755, shown rounded to 2 places as
                // 1999.76.
                decimal billAmount = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[5].Value));
                // Only cell 5 of the totals row gets a value; its other cells stay null, which the
                // double-click handler depends on. With no bills the total is 0.
                dgvDetail.Rows.Add(); dgvDetail.Rows[i].Cells[5].Value = Math.Round(billAmount, 2).ToString();
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue; dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                txtTotal.Text = Math.Round(billAmount, 2).ToString();
                // Keeps the Party column in place when the grid scrolls sideways.
                dgvDetail.Columns[0].Frozen = true;
            }
            else
            {
                // Amount is computed in the query as PurQty times PurRate, one row per product
                // line of each bill.
                SQL = " Select tPurchase.PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, Product, PackSize, PurBatch, PurQty, Unit, PurRate, (PurQty*PurRate) as Amount from tPurchase "
                      + " join tPurchaseDetail on tPurchase.PurInwardNo=tPurchaseDetail.PurInwardNo join V_ProMas on tPurchaseDetail.PurPrdCode=V_ProMas.PrdCode "
                      + " Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode where Party=? and PurInvoiceDate " + " "
                      + " between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By PurInwardNo";
                DataTable dt = SelectionQuery(SQL, new OleDbParameter("@Party", cbParty.Text)); int i = 0;
                foreach (DataRow r in dt.AsEnumerable())
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = r[0].ToString(); dgvDetail.Rows[i].Cells[1].Value = Convert.ToDateTime(r[1]).ToString("dd/MM/yyyy"); dgvDetail.Rows[i].Cells[2].Value = r[2].ToString();
                    dgvDetail.Rows[i].Cells[3].Value = Convert.ToDateTime(r[3]).ToString("dd/MM/yyyy"); dgvDetail.Rows[i].Cells[4].Value = r[4].ToString(); dgvDetail.Rows[i].Cells[5].Value = r[5].ToString();
                    // Quantity is shown to 3 places and rate and amount to 2; decimal Math.Round
                    // rounds halves to even, so an amount of 10.005 shows as 10.00.
                    dgvDetail.Rows[i].Cells[6].Value = r[6].ToString(); dgvDetail.Rows[i].Cells[7].Value = Math.Round(Convert.ToDecimal(r[7]), 3).ToString(); dgvDetail.Rows[i].Cells[8].Value = r[8].ToString();
                    dgvDetail.Rows[i].Cells[9].Value = Math.Round(Convert.ToDecimal(r[9]), 2).ToString(); dgvDetail.Rows[i].Cells[10].Value = Math.Round(Convert.ToDecimal(r[10]), 2).ToString();
                    i++;
                }
                // Both totals are summed from the rounded cell text, so they match the figures on
                // screen; quantities 2.5 and 1.25 give 3.75.
                float qty = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[7].Value)));
                decimal amount = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[10].Value));
                dgvDetail.Rows.Add(); dgvDetail.Rows[i].Cells[7].Value = Math.Round(qty, 3).ToString(); dgvDetail.Rows[i].Cells[10].Value = Math.Round(amount, 2).ToString();
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue; dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                txtTotal.Text = Math.Round(amount, 2).ToString();
                // Freezing column 4 also freezes every column to its left, so receipt, bill and
                // product stay visible while the numeric columns scroll.
                dgvDetail.Columns[4].Frozen = true;
            }
        }

        #endregion

        #region ICommon Members

        /// <summary>
        /// Empties the party detail labels and reloads the party list; the grid is left as it was.
        /// </summary>
        public void RefreshForm()
        {
            lblPlace.Text = ""; lblAddress.Text = ""; lblMobile.Text = "";
            fillParty();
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
            Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Rebuilds the grid for the selected party, dates and layout.
        /// </summary>
        public void SHOW()
        {
            fillGridPartyDetail();
        }

        public void PRINT()
        {

        }

        #endregion

        #region Control Events

        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            // The start is compared with its time of day but the end only by date; the warning
            // does not stop the grid from being rebuilt just after.
            if (dtpBillsTo.Value < GeneralClass.FinYrSt || dtpBillsTo.Value.Date > GeneralClass.FinyrEnd.Date)
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            SHOW();
        }

        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            // Only the start of the financial year is checked here, and the grid is not rebuilt.
            if (dtpBillsFrom.Value < GeneralClass.FinYrSt)
                MessageBox.Show("Please Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // On the totals row cell 0 is null, so ToString throws and the empty catch
                // swallows it, and nothing opens; the same happens when there is no current row.
                if (dgvDetail.CurrentRow.Cells[0].Value.ToString() != null)
                {
                    // Picks the Rec. No. column for the current layout: column 1 bill-wise, column
                    // 0 product-wise.
                    if (chbProductWise.Checked == false)
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                    else
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[0].Value.ToString();
                    GeneralClass.BillChallanMode = "Invoice";
                    // The flag is true only while the purchase form is built and shown, then
                    // reset, so the new form can see it only during that time.
                    GeneralClass.isfromDoubleclick = true;
                    frmPurchase f = new frmPurchase(); f.MdiParent = this.MdiParent; f.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switching layout rebuilds the grid at once, so columns and totals always match the box.
        /// </summary>
        private void chbProductWise_CheckedChanged(object sender, EventArgs e)
        {
            SHOW();
        }

        private void cbParty_Leave(object sender, EventArgs e)
        {
            // Uses the first matching party row; if none match, the labels keep their earlier
            // text.
            SQL = " Select Place, Address, Mobile from V_ParMas Where Party=? ";
            DataTable dt = SelectionQuery(SQL, new OleDbParameter("@Party", cbParty.Text));
            if (dt.Rows.Count > 0)
            {
                lblPlace.Text = dt.Rows[0][0].ToString(); lblAddress.Text = dt.Rows[0][1].ToString(); lblMobile.Text = "Mobile No. : " + dt.Rows[0][2].ToString();
            }
        }

        private void frmPartyWisePurchase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form gets Enter first and turns it into Tab, moving focus
            // to the next control.
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        #endregion
    }
}
