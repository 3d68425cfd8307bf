/*
 * Lets the user split a sale invoice's amount across a party's open bills and save that split as
 * rows of tParLedgBillAdjust. The form reads static ClassForLocVar fields (call type, party code,
 * invoice number and date, grand total), so they must be set before it is shown. Each row of the
 * upper grid is typed New Ref, Adj Ref, Clear or Done. Enter on an Adj Ref row shows the lower
 * grid of open bills, and Enter there moves a bill up with as much of the remaining amount as its
 * balance allows. DrAmt and AmtForAdjst carry the target and remaining amounts between handlers,
 * and Save replaces this invoice's earlier rows in one transaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmMessageBoxForTransport : Form
    {
        /// <summary>
        /// Holds the latest query text; every handler assigns it before using it, so nothing
        /// carries over between calls.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// DrAmt is the total the split must reach and AmtForAdjst is the amount still unplaced.
        /// Both start at 0 until fillDueList sets them to the sale grand total, and AmtForAdjst is
        /// recomputed on each Enter in the lower grid.
        /// </summary>
        decimal DrAmt = 0, AmtForAdjst = 0;

        public frmMessageBoxForTransport()
        {
            InitializeComponent();
        }
        private void frmMessageBoxForTransport_Load(object sender, EventArgs e)
        {
            // Only the "BillByBillAdjustOpen" call type prepares the form; any other value leaves
            // the upper grid with no rows.
            switch (ClassForLocVar.MessageBoxCallTypeForTpt)
            {
                case "BillByBillAdjustOpen":
                    // Removes the title-bar close box, so the normal way out is Save, which closes
                    // the form after committing.
                    ControlBox = false;
                    txtInvoice.Text = ClassForLocVar.InvoiceNoOfBillByBillAdj;
                    dtpVoucherDate.Value = ClassForLocVar.InvoiceDateOfBillByBillAdj;
                    dgvDueSelected.Rows.Add();
                    dgvDueSelected.Focus();
                    // Column 0 is the Ref1 combo whose first item is "New Ref", so the opening row
                    // starts as a new-reference entry.
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvDueSelected.CurrentRow.Cells[0];
                    cell.Value = cell.Items[0].ToString();
                    break;
            }
        }

        /// <summary>
        /// Shows the form modally and returns ShowDialog's result; the ClassForLocVar fields must
        /// already hold the invoice and party because the load handler reads them.
        /// </summary>
        public static DialogResult DisplayForm(string text)
        {
            frmMessageBoxForTransport frmMessageBox = new frmMessageBoxForTransport();
            return frmMessageBox.ShowDialog();
        }

        /// <summary>
        /// Turns the value into text and doubles each single quote so it can sit inside a quoted
        /// SQL literal, e.g. O'Neil becomes O''Neil; Convert.ToString gives an empty string for
        /// null.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void dgvDuePending_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cleared first so that when a lookup finds nothing or throws into the empty
                // catch, no text from the previously entered bill remains.
                lblAdvance.Text = "";
                if (GeneralClass.CompType == "TPT")
                {
                    // The party's TptType from mLedger decides which lookup runs below; other
                    // types leave the label empty.
                    string TptType = GeneralClass.FindCode("Select TptType from mLedger Where LdgCode='" + SqlText(ClassForLocVar.CodePartyOfBillByBillAdj) + "' ", "mLedger");
                    DataTable dtAdvance;
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        if (TptType.Trim().ToUpper().CompareTo("BROKER") == 0)
                        {
                            // For broker parties the advance shown is the sum of the vehicle
                            // advance, cash advance and fuel paid on the challan whose number is
                            // in column 0.
                            SQL = " Select tSchAdvanceVeh+tSchAdvanceVehCash+tSchFeulPaid as Advance, Vehicle, ToStn from V_TptDocChallanRep Where tSchChallanNo='" + SqlText(dgvDuePending.CurrentRow.Cells[0].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";
                            dtAdvance = GeneralClass.SelectionQuery(SQL);
                            // Rows[0] throws when no challan matches; the exception is swallowed
                            // and the label stays blank.
                            lblAdvance.Text = "Advance : " + dtAdvance.Rows[0]["Advance"].ToString() + ", Vehicle : " + dtAdvance.Rows[0]["Vehicle"].ToString() + ", To : " + dtAdvance.Rows[0]["ToStn"].ToString();
                        }
                        else if (TptType.Trim().ToUpper().CompareTo("CONSIGNEE") == 0)
                        {
                            // For consignee parties column 0 is matched as a docket number and
                            // only its booking number is shown.
                            string BkgNo = GeneralClass.FindCode(" Select DorBookingNo from tptBookingRecvdDocketDelvDet Where DorUrNo='" + SqlText(dgvDuePending.CurrentRow.Cells[0].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ", "tptBookingRecvdDocketDelvDet");
                            lblAdvance.Text = "Booking No. : " + BkgNo.ToString();
                        }
                    }
                    else
                    {
                        // Outside Logistics, only bill numbers beginning with "B" get a lookup,
                        // and only for broker or vehicle parties.
                        if (dgvDuePending.CurrentRow.Cells[0].Value.ToString().StartsWith("B"))
                        {
                            if (TptType.Trim().ToUpper().CompareTo("BROKER") == 0 || TptType.Trim().ToUpper().CompareTo("VEHICLE") == 0)
                            {
                                SQL = "Select AdvancePaid, BookingNo, Vehicle, ToStn from V_TptBooking Where BookingNo='" + SqlText(dgvDuePending.CurrentRow.Cells[0].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";
                                dtAdvance = GeneralClass.SelectionQuery(SQL);
                                lblAdvance.Text = "Advance : " + dtAdvance.Rows[0][0].ToString() + ", \t\t Vehicle : " + dtAdvance.Rows[0]["Vehicle"].ToString() + ", To :  " + dtAdvance.Rows[0]["ToStn"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvDuePending_KeyDown(object sender, KeyEventArgs e)
        {
            // PageDown jumps from the bill list straight to Save, as label3 tells the user.
            if (e.KeyData == Keys.Next)
                btnSaveBillByBillAdjust.Focus();
        }

        private void dgvDueSelected_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    // Sums the Amount column (index 3) over every row; blank cells are skipped.
                    // Example: DrAmt 5000 with rows of 3000 and 2000 gives 5000, and Enter then
                    // moves to Save.
                    decimal totBal = 0;
                    for (int RC = 0; RC < dgvDueSelected.Rows.Count; RC++)
                    {
                        if (dgvDueSelected.Rows[RC].Cells[3].Value != null)
                            totBal += Convert.ToDecimal(dgvDueSelected.Rows[RC].Cells[3].Value);
                    }
                    // Resets the grid to one row set to "New Ref". totBal was taken before the
                    // reset, but the row count is now 1, so the Save branch below cannot fire.
                    if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "Clear")
                    {
                        dgvDueSelected.Rows.Clear();
                        dgvDueSelected.Rows.Add();
                        dgvDueSelected.Focus();
                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvDueSelected.CurrentRow.Cells[0];
                        cell.Value = cell.Items[0].ToString();
                    }
                    // Requires more than one row, so a single New Ref row covering the whole
                    // amount does not jump to Save here. DrAmt stays 0 until fillDueList runs.
                    if (totBal == DrAmt && dgvDueSelected.Rows.Count > 1)
                        btnSaveBillByBillAdjust.Focus();
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString() == "Adj Ref")
                    {
                        dgvDuePending.Visible = true;
                        // The list is loaded only from the first row; later Adj Ref rows reuse it,
                        // and bills already picked have been removed from it.
                        if (dgvDueSelected.CurrentRow.Index == 0) fillDueList();
                        dgvDuePending.Focus();
                    }
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "New Ref")
                    {
                        // A new reference takes the invoice's own number and date as particulars
                        // and due date.
                        dgvDueSelected.CurrentRow.Cells[1].Value = txtInvoice.Text;
                        dgvDueSelected.CurrentRow.Cells[2].Value = dtpVoucherDate.Value.ToString("dd/MM/yyyy");
                        // Puts the unplaced remainder into the amount; while AmtForAdjst is 0
                        // (nothing loaded yet) the amount is opened for typing instead.
                        if (AmtForAdjst != 0)
                            dgvDueSelected.CurrentRow.Cells[3].Value = AmtForAdjst.ToString();
                        else
                            dgvDueSelected.Columns[3].ReadOnly = false;
                    }
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "Clear")
                    {
                        dgvDueSelected.Rows.Clear();
                        dgvDueSelected.Rows.Add();
                        dgvDueSelected.Focus();
                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvDueSelected.CurrentRow.Cells[0];
                        cell.Value = cell.Items[0].ToString();
                    }
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "Done")
                    {
                        btnSaveBillByBillAdjust.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        private void fillDueList()
        {
            dgvDuePending.Rows.Clear();
            // When StatusCheckOfBillByBillAdj is set, entries this invoice wrote earlier are
            // excluded so its own old adjustments do not reduce the balances. Example: a bill
            // credited 10000 and debited 4000 by this invoice lists 6000 without the filter and
            // 10000 with it.
            if (!ClassForLocVar.StatusCheckOfBillByBillAdj)
                SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode "
                        + "from tParLedgBillAdjust where PlaLdgCode='" + SqlText(ClassForLocVar.CodePartyOfBillByBillAdj) + "' "
                        + " Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";
            else
                SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode "
                        + "from tParLedgBillAdjust Where PlaLdgCode='" + SqlText(ClassForLocVar.CodePartyOfBillByBillAdj) + "' "
                        + " and PlaTranNo!='" + SqlText(ClassForLocVar.InvoiceNoOfBillByBillAdj) + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";
            DataTable dt = new DataTable();
            dt = GeneralClass.SelectionQuery(SQL);
            // Every bill gets the voucher date as its due date.
            dt.Columns.Add("DueDate", typeof(System.DateTime));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["DueDate"] = dtpVoucherDate.Value;
            }
            // Both totals restart from the grand total each time the list is reloaded.
            DrAmt = Convert.ToDecimal(ClassForLocVar.SaleGrandTotal);
            AmtForAdjst = Convert.ToDecimal(ClassForLocVar.SaleGrandTotal);
            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    dgvDuePending.Rows.Add();
                    dgvDuePending.Rows[j].Cells[0].Value = dt.Rows[j][0].ToString();
                    // Day and month are zero-padded by hand, so day 5 and month 3 become "05/03/"
                    // followed by the year.
                    DateTime date = Convert.ToDateTime(dt.Rows[j][1]);
                    string day = date.Day.ToString();
                    string month = date.Month.ToString();
                    if (date.Day.ToString().Length == 1) day = "0" + day;
                    if (date.Month.ToString().Length == 1) month = "0" + month;
                    dgvDuePending.Rows[j].Cells[1].Value = day + "/" + month + "/" + date.Year;
                    // For TPT companies outside Logistics the due date cell repeats the bill date
                    // instead of the voucher date.
                    if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                        date = Convert.ToDateTime(dt.Rows[j]["DueDate"]);
                    day = date.Day.ToString();
                    month = date.Month.ToString();
                    if (date.Day.ToString().Length == 1) day = "0" + day;
                    if (date.Month.ToString().Length == 1) month = "0" + month;
                    dgvDuePending.Rows[j].Cells[2].Value = day + "/" + month + "/" + date.Year;
                    dgvDuePending.Rows[j].Cells[3].Value = dt.Rows[j]["BillAmount"].ToString();
                    dgvDuePending.Rows[j].Cells[4].Value = dt.Rows[j]["Balance"];
                    decimal balance = Convert.ToDecimal(dt.Rows[j]["Balance"]);
                    // The query keeps only positive balances, so every listed bill is marked "Cr".
                    if (balance > 0)
                        dgvDuePending.Rows[j].Cells[5].Value = "Cr";
                    else
                        dgvDuePending.Rows[j].Cells[5].Value = "Dr";
                    
                    // The hidden InwardNo column holds the inward number, or the bill number again
                    // for TPT outside Logistics.
                    if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                        dgvDuePending.Rows[j].Cells[6].Value = dt.Rows[j]["PurInwardNo"].ToString();
                    else
                        dgvDuePending.Rows[j].Cells[6].Value = dt.Rows[j][0].ToString();
                }
                // A blank trailing row gives Enter on the last real bill a row to move into, which
                // the index arithmetic in dgvDuePending_KeyPress relies on.
                if (dgvDuePending.Rows.Count > 1)
                    dgvDuePending.Rows.Add();
            }
        }

        private void dgvDuePending_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Remainder = grand total minus the amounts of all upper rows except the last,
                    // which is the row being filled. Convert.ToDecimal turns blank cells into 0.
                    AmtForAdjst = ClassForLocVar.SaleGrandTotal;
                    if (dgvDueSelected.Rows.Count > 1)
                    {
                        for (int i = 0; i < dgvDueSelected.Rows.Count - 1; i++)
                        {
                            AmtForAdjst -= Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value);
                        }
                    }
                    int row = 0;
                    // By the time KeyPress fires, Enter has already moved the current row one
                    // down, so the chosen bill is the row above; with one row Enter cannot move
                    // and row 0 is used.
                    if (dgvDuePending.CurrentRow.Index > 0)
                        row = dgvDuePending.CurrentRow.Index - 1;
                    dgvDueSelected.CurrentRow.Cells[1].Value = dgvDuePending.Rows[row].Cells[0].Value;
                    dgvDueSelected.CurrentRow.Cells[2].Value = dgvDuePending.Rows[row].Cells[2].Value;
                    // Takes the smaller of the bill's balance and the remainder. Example:
                    // remainder 7000 and balance 5000 give 5000 and leave 2000; a next bill of
                    // 4000 then gets 2000 and leaves 0.
                    if (Convert.ToDecimal(dgvDuePending.Rows[row].Cells[4].Value) <= AmtForAdjst)
                        dgvDueSelected.CurrentRow.Cells[3].Value = dgvDuePending.Rows[row].Cells[4].Value;
                    else
                        dgvDueSelected.CurrentRow.Cells[3].Value = AmtForAdjst;
                    AmtForAdjst -= Convert.ToDecimal(dgvDueSelected.CurrentRow.Cells[3].Value);
                    dgvDueSelected.CurrentRow.Cells[4].Value = dgvDuePending.Rows[row].Cells[5].Value;
                    // Removing the bill keeps it from being picked twice.
                    dgvDuePending.Rows.RemoveAt(row);
                    dgvDueSelected.Focus();
                    // Type and particulars are locked so the picked bill cannot be retyped.
                    dgvDueSelected.CurrentRow.Cells[0].ReadOnly = true;
                    dgvDueSelected.CurrentRow.Cells[1].ReadOnly = true;
                    // While money is left, a new Adj Ref row becomes current and focus returns to
                    // the list for the next bill.
                    if (AmtForAdjst > 0)
                    {
                        dgvDueSelected.Rows.Add();
                        dgvDueSelected.CurrentCell = dgvDueSelected.Rows[dgvDueSelected.RowCount - 1].Cells[0];
                        dgvDueSelected.CurrentCell.Value = "Adj Ref";
                        dgvDuePending.Focus();
                    }
                    else
                    {
                        AdjustProcessCompleted();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void AdjustProcessCompleted()
        {
        }

        private void btnSaveBillByBillAdjust_Click(object sender, EventArgs e)
        {
            OleDbTransaction OlTrSave = null;
            try
            {
                // Fixed source-table tag written into each inserted row.
                string TableName = "Sale";
                // Saving needs an amount on the first row; otherwise the message below is shown
                // and nothing is written.
                if (dgvDueSelected.Rows[0].Cells[3].Value != null)
                {
                    if (dgvDueSelected.Rows.Count > 0)
                    {
                        // All entries already written under this invoice for the company and
                        // financial year are deleted first, so saving again replaces the split
                        // instead of adding to it. The delete and the inserts are one transaction,
                        // so a row that fails keeps the old entries.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand cmd = new OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + SqlText(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                        for (int RC = 0; RC < dgvDueSelected.Rows.Count; RC++)
                        {
                            decimal AdjAmt = Convert.ToDecimal(dgvDueSelected.Rows[RC].Cells[3].Value);
                            if (AdjAmt > 0)
                            {
                                // Only New Ref rows store the sale grand total as closing balance;
                                // adjusted rows store 0.
                                decimal ClBal = 0;
                                if (dgvDueSelected.Rows[RC].Cells[0].Value.ToString().Trim().Equals("New Ref"))
                                    ClBal = ClassForLocVar.SaleGrandTotal;
                                // Column 2 holds the due date as text in dd/MM/yyyy form and is
                                // parsed back here.
                                DateTime billDueDate = Convert.ToDateTime(dgvDueSelected.Rows[RC].Cells[2].Value);
                                // Values are positional, so their order must match the table's
                                // column order. Amounts use the invariant culture so the decimal
                                // point is always '.'. Column 5 is the hidden Remark cell.
                                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + TableName + "','" + SqlText(ClassForLocVar.CodePartyOfBillByBillAdj) + "', '" + SqlText(dgvDueSelected.Rows[RC].Cells[1].Value) + "', '" + 0 + "','" + SqlText(txtInvoice.Text) + "','" + dtpVoucherDate.Value.ToString("yyyy-MM-dd") + "',  " + 0 + ", " + AdjAmt.ToString(CultureInfo.InvariantCulture) + ",'" + SqlText(dgvDueSelected.Rows[RC].Cells[5].Value) + "', '" + SqlText(dgvDueSelected.Rows[RC].Cells[0].Value) + "','" + billDueDate.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "',   " + ClBal.ToString(CultureInfo.InvariantCulture) + ",'" + Convert.ToDateTime(dgvDueSelected.Rows[RC].Cells[2].Value).ToString("yyyy-MM-dd") + "' )";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        OlTrSave.Commit();
                        // Cleared after commit so the catch block never rolls back a transaction
                        // that has already been committed.
                        OlTrSave = null;
                        this.Close();
                    }
                }
                else
                    throw new Exception("Please Do Adjustment Properly");
            }
            catch (Exception ex)
            {
                // A failed delete or insert undoes the whole save, keeping the earlier rows, and
                // the form stays open with the error shown.
                if (OlTrSave != null) OlTrSave.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
