/*
 * Lists the pending lines of sale or purchase orders for a date range and party, and sets the
 * pending quantity of the ticked lines to zero in one transaction. RefreshForm sets the filters,
 * SHOW picks one of two queries by cbType.SelectedIndex and fills dgvList with an unticked first
 * column, and SAVE reads those ticks, so SHOW must run first. SAVE reads cbType again when it
 * runs, so the type chosen must still match the list on screen.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Pending Order Clearance: the sale or purchase order lines of a period (and party)
    /// still pending (SoPQty / PoPQty above nothing, as the sale and purchase screens and the
    /// order status report read them); the ticked lines are short-closed: their pending quantity
    /// is set to nothing and the ordered quantity kept, so no screen offers them again.
    /// </summary>
    public partial class frmOrderPendingClearance : Form, ICommon
    {
        public frmOrderPendingClearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handled keys return true so the focused control never sees them; any other key goes to
        /// the base form. Ctrl+S short-closes the ticked lines and Ctrl+H lists them.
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

        private void frmOrderPendingClearance_Load(object sender, EventArgs e)
        {
            // Places the form at a fixed spot before the first fill.
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        public void RefreshForm()
        {
            // The range defaults to the financial year start through today.
            dtpFrom.Value = GeneralClass.FinYrSt;
            dtpTo.Value = DateTime.Now;
            cbType.SelectedIndex = 0;
            cbParty.Items.Clear();
            // "All" sits at index 0; SHOW passes cbParty.Text twice, so "All" takes the (?='All')
            // branch and any other text filters on Party.
            cbParty.Items.Add("All");
            // Every ledger name of the company is offered, not only customers or suppliers.
            foreach (DataRow r in MisData.Query(" Select Party from mLedger Where CompID=? Order By Party ", GeneralClass.CompID).Rows)
                cbParty.Items.Add(r[0].ToString());
            cbParty.SelectedIndex = 0;
            // Empties the grid, so nothing stays ticked for SAVE after a refresh.
            dgvList.Rows.Clear();
        }

        /// <summary>Lists the pending lines of the chosen orders, none ticked.</summary>
        public void SHOW()
        {
            DataTable dt;
            // Index 0 lists sale orders; any other index lists purchase orders.
            if (cbType.SelectedIndex == 0)
                dt = MisData.Query(" Select tSaleOrder.SoOrderNo, SoOrderDate, Party, Product, PackSize, SoQty, SoPQty, SoPrdCode from tSaleOrderDetail "
                    + " Join tSaleOrder on tSaleOrderDetail.SoOrderNo=tSaleOrder.SoOrderNo and tSaleOrderDetail.CompId=tSaleOrder.CompId "
                    + " Join mProduct on tSaleOrderDetail.SoPrdCode=mProduct.PrdCode and mProduct.CompId=tSaleOrder.CompId "
                    + " Left Join mLedger on tSaleOrder.SoLdgCode=mLedger.LdgCode "
                    + " Where tSaleOrder.CompId=? and tSaleOrder.FnYrCode=? and SoPQty>0 and SoOrderDate between ? and ? and (?='All' or Party=?) "
                    + " Order By SoOrderDate, tSaleOrder.SoOrderNo ",
                    GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date, cbParty.Text, cbParty.Text);
            else
                // The purchase order screen keeps its dates as yyyy-MM-dd text.
                dt = MisData.Query(" Select tPurOrder.PoOrderNo, PoOrderDate, Party, Product, PackSize, PoQty, PoPQty, PoPrdCode from tPurOrderDetail "
                    + " Join tPurOrder on tPurOrderDetail.PoOrderNo=tPurOrder.PoOrderNo and tPurOrderDetail.CompId=tPurOrder.CompId "
                    + " Join mProduct on tPurOrderDetail.PoPrdCode=mProduct.PrdCode and mProduct.CompId=tPurOrder.CompId "
                    + " Left Join mLedger on tPurOrder.PoLdgCode=mLedger.LdgCode "
                    + " Where tPurOrder.CompId=? and PoPQty>0 and PoOrderDate between ? and ? and (?='All' or Party=?) "
                    + " Order By PoOrderDate, tPurOrder.PoOrderNo ",
                    GeneralClass.CompID, dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"), cbParty.Text, cbParty.Text);
            // Column order is tick, order no, date, party, product with pack size, ordered qty,
            // pending qty, product code; SAVE reads DcOrderNo and DcPrdCode from it.
            dgvList.Rows.Clear();
            foreach (DataRow r in dt.Rows)
                dgvList.Rows.Add(false, r[0].ToString(), Convert.ToDateTime(r[1]).ToString("dd/MM/yyyy"), r[2].ToString(),
                    (r[3] + " " + r[4]).Trim(), r[5].ToString(), r[6].ToString(), r[7].ToString());
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>Short-closes the ticked lines: pending quantity to nothing, in one transaction.</summary>
        public void SAVE()
        {
            System.Data.OleDb.OleDbTransaction tr = null;
            try
            {
                // Convert.ToBoolean turns an unset check cell (null) into false, so only ticked
                // rows are kept.
                var ticked = dgvList.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["DcSelect"].Value)).ToList();
                // Thrown before any transaction exists, so the catch only shows the message.
                if (ticked.Count == 0) throw new Exception("No Order Line Selected");
                if (MessageBox.Show("Are you sure to Clear " + ticked.Count + " Pending Order Line(s) ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // ADMIN, in any case and with spaces trimmed, skips the rights check; any other
                // user needs exactly one rights row for this form, otherwise Single throws and the
                // error is shown.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                }
                // The transaction opens only after the checks, so an early exit leaves nothing to
                // roll back.
                tr = GeneralClass.con.BeginTransaction();
                foreach (DataGridViewRow r in ticked)
                {
                    // The update matches order number, product code and company, so every detail
                    // row of that order with that product is cleared, not only the row on screen.
                    if (cbType.SelectedIndex == 0)
                        MisData.Exec(tr, " Update tSaleOrderDetail Set SoPQty=0 Where SoOrderNo=? and SoPrdCode=? and CompId=? ",
                            r.Cells["DcOrderNo"].Value, r.Cells["DcPrdCode"].Value, GeneralClass.CompID);
                    else
                        MisData.Exec(tr, " Update tPurOrderDetail Set PoPQty=0 Where PoOrderNo=? and PoPrdCode=? and CompId=? ",
                            r.Cells["DcOrderNo"].Value, r.Cells["DcPrdCode"].Value, GeneralClass.CompID);
                }
                // Commit comes after all updates; a failure in any of them rolls back every one.
                tr.Commit();
                MessageBox.Show("Pending Orders Cleared", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Re-listing drops the cleared lines, since their pending quantity is now zero.
                SHOW();
            }
            catch (Exception ex)
            {
                // After Commit the transaction's Connection is null, so an error raised later by
                // the message or SHOW does not try a rollback.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The Clear button does the same as Ctrl+S.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            SAVE();
        }

        /// <summary>
        /// MODIFY, DELETE, LIST and PRINT do nothing here, so their shortcut keys are taken with no
        /// effect.
        /// </summary>
        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        /// <summary>
        /// Reached by Ctrl+X.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }

        public void PRINT()
        {
        }
    }
}
