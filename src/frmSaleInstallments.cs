/*
 * Lets the user pick a non-cancelled sale invoice of the current company and year, build an
 * instalment schedule for its balance, and keep it in the database. RefreshForm loads the invoices
 * into dtInvoices and the combo in the same order, and the combo's selection fills the party, date
 * and bill amount from the matching row. btnMakeSchedule_Click fills the grid, which the user may
 * edit. Keep checks the grid and rewrites both tables in one transaction. Double-clicking a listed
 * schedule reloads it into the same controls and sets StatusCheck, which decides whether SAVE or
 * MODIFY is allowed and which right is checked.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Installments (Sale): a sale invoice's balance (its grand total less the down
    /// payment) split into dated instalments, kept in tSaleInstallment (the schedule) and
    /// tSaleInstallmentDetails (one row an instalment), saved, opened from the list, modified
    /// (due dates, amounts, what was received) and deleted; the sale screen refuses to delete an
    /// invoice that has instalments. PRINT shows the schedule (RptVouchers "InstallmentSales").
    /// </summary>
    public partial class frmSaleInstallments : Form, ICommon
    {
        /// <summary>
        /// Invoices shown in cbInvoice; row i is item i of the combo, because both are filled in
        /// the same loop, so the selected index reads straight into this table.
        /// </summary>
        DataTable dtInvoices;
        /// <summary>False while a new schedule is made; true once a saved one is opened from the list.</summary>
        bool StatusCheck = false;

        public frmSaleInstallments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A shortcut that is handled returns true, so the key does not reach the focused control;
        /// Ctrl+X, for instance, closes the form instead of cutting text in a box.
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

        private void frmSaleInstallments_Load(object sender, EventArgs e)
        {
            // The designer sets StartPosition to Manual, so these values place the form at a fixed
            // spot inside its parent.
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>The user's right for the option on this screen; ADMIN has every right.</summary>
        private void CheckRight(string option)
        {
            // The user name is trimmed and upper-cased, so " admin" also skips the check. For
            // everyone else, Single() throws unless exactly one authorisation row names this form,
            // and the caller shows that message like a refused right.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                if (Convert.ToBoolean(dr[option]) == false) throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        public void RefreshForm()
        {
            // Back to save mode: the schedule grid is empty and the combo is enabled again.
            StatusCheck = false;
            // Cancelled sales are left out, and the newest invoice comes first in the combo.
            dtInvoices = MisData.Query(" Select SalInvoiceNo, SalInvoiceDate, Party, SalGrandTotal from tSale Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode "
                + " Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType!='CANCEL' Order By SalInvoiceDate Desc, SalInvoiceNo Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbInvoice.Items.Clear();
            foreach (DataRow r in dtInvoices.Rows) cbInvoice.Items.Add(r["SalInvoiceNo"].ToString());
            cbInvoice.Enabled = true;
            txtParty.Text = ""; txtInvoiceDate.Text = ""; txtBillAmount.Text = "0.00";
            txtDownPayment.Text = "0"; txtNoOfInst.Text = "1"; txtInterval.Text = "1";
            dtpFirstDue.Value = DateTime.Now.AddMonths(1);
            dgvSchedule.Rows.Clear();
            LIST();
        }

        private void cbInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items in RefreshForm sets the index to -1, which ends here without
            // touching the fields.
            if (cbInvoice.SelectedIndex < 0) return;
            DataRow r = dtInvoices.Rows[cbInvoice.SelectedIndex];
            txtParty.Text = r["Party"].ToString();
            txtInvoiceDate.Text = Convert.ToDateTime(r["SalInvoiceDate"]).ToString("dd/MM/yyyy");
            txtBillAmount.Text = Convert.ToDecimal(r["SalGrandTotal"]).ToString("0.00");
        }

        /// <summary>
        /// Empty or unparseable text reads as 0, so a blank down payment means none and a blank
        /// interval means 0 months. Callers that cast to int drop the fraction: "2.7" gives 2.
        /// </summary>
        private static decimal Num(string s)
        {
            decimal d;
            return decimal.TryParse(s, out d) ? d : 0;
        }

        /// <summary>
        /// Splits the balance into the number of instalments, a month interval apart from the
        /// first due date; the last takes what rounding leaves (1000 in 3: 333.33, 333.33, 333.34).
        /// </summary>
        private void btnMakeSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbInvoice.Text.Trim() == "") throw new Exception("Select Invoice");
                // A count such as "abc" or "0" is refused here before any division by n.
                int n = (int)Num(txtNoOfInst.Text);
                if (n <= 0) throw new Exception("Enter No. of Installments");
                decimal balance = Num(txtBillAmount.Text) - Num(txtDownPayment.Text);
                if (balance <= 0) throw new Exception("No Balance For Installments");
                // Math.Round rounds halves to even, so 10.005 becomes 10.00; the last row absorbs
                // any such difference.
                decimal each = Math.Round(balance / n, 2);
                dgvSchedule.Rows.Clear();
                // Due dates step by the interval from the first due date. With 31/01 and 1 month
                // the second date is the end of February, because AddMonths keeps the day within
                // the month. With an interval of 0, every row gets the first due date. Received
                // starts at 0.00.
                for (int i = 0; i < n; i++)
                    dgvSchedule.Rows.Add(i + 1, dtpFirstDue.Value.AddMonths(i * (int)Num(txtInterval.Text)).ToString("dd/MM/yyyy"),
                        (i == n - 1 ? balance - each * (n - 1) : each).ToString("0.00"), "0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Throws with the message the user sees when the schedule cannot be kept.</summary>
        private void Validations()
        {
            if (cbInvoice.Text.Trim() == "") throw new Exception("Select Invoice");
            if (dgvSchedule.Rows.Count == 0) throw new Exception("Make The Installments First");
            // Amounts the user typed into the grid are summed as decimals, and an unreadable cell
            // counts as 0. The sum must match the balance exactly, so after editing one amount
            // another must change by the same sum.
            decimal total = dgvSchedule.Rows.Cast<DataGridViewRow>().Sum(r => Num(Convert.ToString(r.Cells["DcAmount"].Value)));
            if (total != Num(txtBillAmount.Text) - Num(txtDownPayment.Text)) throw new Exception("Installments Total Not Equal To Balance Amount");
            // A due date that TextDate cannot read stops the save and names that instalment's
            // number.
            foreach (DataGridViewRow r in dgvSchedule.Rows)
                if (MisData.TextDate(Convert.ToString(r.Cells["DcDueDate"].Value)) == null) throw new Exception("Check Due Date of Installment " + r.Cells["DcInstNo"].Value);
        }

        /// <summary>Writes the schedule and its instalments (after taking off the ones kept before).</summary>
        private void WriteSchedule(OleDbTransaction tr)
        {
            object[] key = { cbInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode };
            // The header and detail rows of this invoice are removed first, so a modify replaces
            // the whole schedule. For a new save nothing is found to delete.
            MisData.Exec(tr, " Delete from tSaleInstallment Where SalInvoiceNo=? and CompId=? and FnYrCode=? ", key);
            MisData.Exec(tr, " Delete from tSaleInstallmentDetails Where SalInvoiceNo=? and CompId=? and FnYrCode=? ", key);
            // NoOfInst is taken from the grid's row count rather than the text box, and InstDate
            // from the date picker rather than the first row's due date.
            MisData.Exec(tr, " Insert Into tSaleInstallment (SalInvoiceNo, CompId, FnYrCode, InstDate, BillAmount, DownPayment, NoOfInst, InstInterval) Values (?, ?, ?, ?, ?, ?, ?, ?) ",
                cbInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode, dtpFirstDue.Value.Date, Num(txtBillAmount.Text), Num(txtDownPayment.Text),
                dgvSchedule.Rows.Count, (int)Num(txtInterval.Text));
            foreach (DataGridViewRow r in dgvSchedule.Rows)
                MisData.Exec(tr, " Insert Into tSaleInstallmentDetails (SalInvoiceNo, CompId, FnYrCode, InstNo, InstDueDate, InstAmount, InstReceived) Values (?, ?, ?, ?, ?, ?, ?) ",
                    cbInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode, Convert.ToInt32(r.Cells["DcInstNo"].Value),
                    MisData.TextDate(Convert.ToString(r.Cells["DcDueDate"].Value)).Value, Num(Convert.ToString(r.Cells["DcAmount"].Value)), Num(Convert.ToString(r.Cells["DcReceived"].Value)));
        }

        /// <summary>Whether the chosen invoice has a saved schedule.</summary>
        private bool Saved()
        {
            // Matches on invoice number and company only, so a schedule saved under another
            // financial year with the same invoice number also counts.
            return MisData.Query(" Select SalInvoiceNo from tSaleInstallment Where SalInvoiceNo=? and CompId=? ", cbInvoice.Text, GeneralClass.CompID).Rows.Count > 0;
        }

        /// <summary>
        /// Checks run in this order: the user's confirmation, then the right (save or modify by
        /// mode), then the grid checks, then the duplicate check for a new save. The transaction is
        /// opened only after all of them pass, so a refusal leaves nothing to roll back.
        /// </summary>
        private void Keep(string question, string done)
        {
            OleDbTransaction tr = null;
            try
            {
                if (MessageBox.Show(question, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRight(StatusCheck ? "OpModify" : "OpSave");
                Validations();
                if (!StatusCheck && Saved())
                    throw new Exception("Installments Already Created For This Invoice");
                tr = GeneralClass.con.BeginTransaction();
                WriteSchedule(tr);
                tr.Commit();
                MessageBox.Show(done, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                // After Commit the transaction's Connection is null, so an error raised later, for
                // example in RefreshForm, does not try to roll back work already committed.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Each of SAVE and MODIFY only works in its own mode; otherwise it warns and writes
        /// nothing.
        /// </summary>
        public void SAVE()
        {
            if (StatusCheck) MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else Keep("Are you sure to Save Installments ?", "Installments Saved");
        }

        public void MODIFY()
        {
            if (!StatusCheck) MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else Keep("Are you sure to Update Installments ?", "Installments Updated");
        }

        public void DELETE()
        {
            try
            {
                // Only a schedule opened from the list can be deleted; a schedule that was just
                // made has nothing saved to remove.
                if (!StatusCheck) throw new Exception("Select Installments From List");
                if (MessageBox.Show("Are you sure to Delete Installments ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRight("OpDelete");
                // The detail rows go first, then the header.
                MisData.Exec(" Delete from tSaleInstallmentDetails Where SalInvoiceNo=? and CompId=? and FnYrCode=? ", cbInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                MisData.Exec(" Delete from tSaleInstallment Where SalInvoiceNo=? and CompId=? and FnYrCode=? ", cbInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                MessageBox.Show("Installments Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>The saved schedules of the year, with what is still to be received.</summary>
        public void LIST()
        {
            // InvoiceNo is the column name that the double-click handler reads. Due is the sum of
            // amount less received over the detail rows, and is empty for a schedule with no
            // details. The inner join lists only schedules whose sale row still exists in the same
            // company and year.
            dgvList.DataSource = MisData.Query(" Select tSaleInstallment.SalInvoiceNo as InvoiceNo, Party, BillAmount, DownPayment, NoOfInst as Installments, "
                + " (Select Sum(InstAmount-InstReceived) from tSaleInstallmentDetails d Where d.SalInvoiceNo=tSaleInstallment.SalInvoiceNo and d.CompId=tSaleInstallment.CompId and d.FnYrCode=tSaleInstallment.FnYrCode) as Due "
                + " from tSaleInstallment Join tSale on tSale.SalInvoiceNo=tSaleInstallment.SalInvoiceNo and tSale.CompId=tSaleInstallment.CompId and tSale.FnYrCode=tSaleInstallment.FnYrCode "
                + " Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where tSaleInstallment.CompId=? and tSaleInstallment.FnYrCode=? Order By tSaleInstallment.SalInvoiceNo ",
                GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        /// <summary>Opens the schedule of the listed invoice for change or deletion.</summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is used rather than e.RowIndex, so a double-click on a column header
            // opens whichever row is current.
            if (dgvList.CurrentRow == null) return;
            string inv = dgvList.CurrentRow.Cells["InvoiceNo"].Value.ToString();
            // Setting the index raises SelectedIndexChanged, which fills the party, date and bill
            // amount. An invoice missing from the combo, such as one since cancelled, gives -1 and
            // clears the selection, and a later save then stops with "Select Invoice".
            cbInvoice.SelectedIndex = cbInvoice.Items.IndexOf(inv);
            DataTable h = MisData.Query(" Select DownPayment, InstInterval, InstDate from tSaleInstallment Where SalInvoiceNo=? and CompId=? and FnYrCode=? ", inv, GeneralClass.CompID, GeneralClass.FnYrCode);
            // If the header row is gone, the form stays in its current mode with only the invoice
            // changed.
            if (h.Rows.Count == 0) return;
            txtDownPayment.Text = Convert.ToDecimal(h.Rows[0]["DownPayment"]).ToString("0.00");
            txtInterval.Text = h.Rows[0]["InstInterval"].ToString();
            dtpFirstDue.Value = Convert.ToDateTime(h.Rows[0]["InstDate"]);
            dgvSchedule.Rows.Clear();
            foreach (DataRow r in MisData.Query(" Select InstNo, InstDueDate, InstAmount, InstReceived from tSaleInstallmentDetails Where SalInvoiceNo=? and CompId=? and FnYrCode=? Order By InstNo ",
                inv, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgvSchedule.Rows.Add(r["InstNo"], Convert.ToDateTime(r["InstDueDate"]).ToString("dd/MM/yyyy"), Convert.ToDecimal(r["InstAmount"]).ToString("0.00"), Convert.ToDecimal(r["InstReceived"]).ToString("0.00"));
            // The count shown is the number of saved rows, which WriteSchedule also stored as
            // NoOfInst.
            txtNoOfInst.Text = dgvSchedule.Rows.Count.ToString();
            // The invoice stays fixed while in modify mode, so the keys used by WriteSchedule
            // cannot move to another invoice; RefreshForm enables the combo again.
            cbInvoice.Enabled = false;
            StatusCheck = true;
        }

        public void SHOW()
        {
        }

        /// <summary>Shows the invoice's saved schedule through the voucher viewer.</summary>
        public void PRINT()
        {
            try
            {
                CheckRight("OpPrint");
                if (!Saved())
                    throw new Exception("Save Installments Before Print");
                // The report name and invoice number go into shared GeneralClass fields, which are
                // set before the viewer is created.
                GeneralClass.RepVoucName = "InstallmentSales";
                GeneralClass.repvar = cbInvoice.Text;
                new RptVouchers { MdiParent = this.MdiParent }.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void CLOSE()
        {
            this.Close();
        }
    }
}
