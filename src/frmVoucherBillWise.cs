/*
 * Records money received from debtors against their open bills. RefreshForm loads the cash and
 * bank ledgers and the debtor ledgers into two combos and keeps their DataTables, and each combo
 * index maps to a table row. A party choice or SHOW runs fillBills, and amounts typed or copied
 * into the Received column are totalled by fillTotal. Receipts turns the grid into one balanced
 * voucher per party, which SAVE numbers and writes in one transaction. MODIFY, DELETE and PRINT
 * act on the receipt opened from LIST, and txtVoucherNo is empty exactly when no receipt is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Accounts › Bill Wise Receipt: the open bills of a debtor (or of all), the amount received
    /// against each bill in cash or by cheque into a bank, saved as one receipt per party adjusted
    /// bill by bill, in the rows frmVoucherEntry's receipt writes; listed, opened, changed,
    /// deleted and printed (RptVouchers "Receipt").
    /// </summary>
    public partial class frmVoucherBillWise : AccountsFormBase
    {
        /// <summary>
        /// This is the type passed to the rights checks, the queries, the voucher writes and the
        /// log.
        /// </summary>
        private const string VoucherType = "Receipt";
        /// <summary>
        /// The rows are in the same order as the combo items. cbCashBank index i is dtCashBank row
        /// i, and cbParty index i is dtParties row i−1, because "All" sits at index 0.
        /// </summary>
        private DataTable dtCashBank, dtParties;
        /// <summary>
        /// These hold the serial and manual number of the opened receipt, so that MODIFY rewrites
        /// it under the same numbering. Only dgvList_CellDoubleClick sets them.
        /// </summary>
        private int OpenedSno;
        private string OpenedManualNo = "";

        public frmVoucherBillWise()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            // The date is capped at the year end, so opening the form after the year has closed
            // proposes the year's last day.
            dtpVoucherDate.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            dtpChDate.Value = dtpVoucherDate.Value;
            txtChNo.Text = "";
            txtNarration.Text = "";
            txtVoucherNo.Text = "";
            txtTotal.Text = "0";
            dgvList.Visible = false;
            dgvBills.Rows.Clear();
            dtCashBank = GeneralClass.SelectionQuery(" Select Party, LdgCode from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS','BANK OD A/c') Order by Party ");
            cbCashBank.Items.Clear();
            foreach (DataRow r in dtCashBank.Rows) cbCashBank.Items.Add(r["Party"].ToString());
            dtParties = GeneralClass.SelectionQuery(" Select Party, LdgCode from V_ParMas Where GroupName='SUNDRY DEBTORS' Order by Party ");
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in dtParties.Rows) cbParty.Items.Add(r["Party"].ToString());
            cbParty.Enabled = true;
            // Clearing the items leaves no selection, so setting index 0 raises
            // SelectedIndexChanged, which runs fillBills for all debtors.
            cbParty.SelectedIndex = 0;
        }

        /// <summary>
        /// The bills of the debtor chosen (or of all debtors) whose debits exceed their credits, as
        /// frmVoucherEntry.fillDueList lists them, leaving out the adjustments of the receipt
        /// opened; its own adjustments are put back as the amounts received.
        /// </summary>
        private void fillBills()
        {
            dgvBills.Rows.Clear();
            // "All" yields "", and the query's (?='' or PlaLdgCode=?) then matches every ledger.
            // Picking index 3 reads dtParties row 2.
            string party = cbParty.SelectedIndex > 0 ? dtParties.Rows[cbParty.SelectedIndex - 1]["LdgCode"].ToString() : "";
            // Rows are grouped per ledger and invoice. Balance is debits minus credits, and only
            // positive balances are kept. PlaTranNo<>? leaves out the opened receipt's own
            // adjustments, which puts them back into the balance. For example, a bill of 1000 with
            // 400 from another receipt and 300 from the opened one shows a Balance of 600 and a
            // Received of 300.
            DataTable dt = Select(" Select PlaLdgCode, Party, PlaInvoiceNo, Min(PlaTranDate) as BillDate, MAX(case when PlaDebit > 0 then PlaDueDate end) as DueDate, " +
                " case when MAX(PlaBillAmt) > 0 then MAX(PlaBillAmt) else MAX(PlaDebit) end as BillAmount, SUM(PlaDebit)-SUM(PlaCredit) as Balance " +
                " from tParLedgBillAdjust Join V_ParMas on tParLedgBillAdjust.PlaLdgCode=V_ParMas.LdgCode Where GroupName='SUNDRY DEBTORS' and tParLedgBillAdjust.CompId=? and PlaTranNo<>? and (?='' or PlaLdgCode=?) " +
                " Group By PlaLdgCode, Party, PlaInvoiceNo Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0 Order By Party, BillDate, PlaInvoiceNo ",
                GeneralClass.CompID, txtVoucherNo.Text, party, party);
            DataTable dtOwn = Select(" Select PlaInvoiceNo, PlaCredit from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ",
                txtVoucherNo.Text, VoucherType, GeneralClass.CompID, GeneralClass.FnYrCode);
            foreach (DataRow r in dt.Rows)
            {
                // MAX over debit rows gives null when none of them has a due date, and the bill
                // date is used then.
                object due = r["DueDate"] is DBNull ? r["BillDate"] : r["DueDate"];
                decimal received = dtOwn.AsEnumerable().Where(o => o["PlaInvoiceNo"].ToString() == r["PlaInvoiceNo"].ToString()).Sum(o => Dec(o["PlaCredit"]));
                // The values follow the grid's column order. Balance is column 5, Received is
                // column 6 and the ledger code is column 7, and the other methods read these
                // indexes. A zero received amount stays blank.
                dgvBills.Rows.Add(r["Party"], r["PlaInvoiceNo"], r["BillDate"], due, Dec(r["BillAmount"]).ToString("0.00"), Dec(r["Balance"]).ToString("0.00"),
                    received > 0 ? received.ToString("0.00") : "", r["PlaLdgCode"]);
            }
            fillTotal();
        }

        private void fillTotal()
        {
            // This runs after each fill, cell edit and Enter copy, so the total always follows
            // column 6.
            txtTotal.Text = dgvBills.Rows.Cast<DataGridViewRow>().Sum(r => Dec(r.Cells[6].Value)).ToString("0.00");
        }

        public override void SHOW()
        {
            fillBills();
        }

        /// <summary>The receipts the grid makes, one per party: the party credited, the cash or bank debited, the bills adjusted.</summary>
        private List<KeyValuePair<List<VoucherLine>, List<BillLine>>> Receipts()
        {
            // The checks run in this order: a ledger is chosen, the date passes CheckVoucherDate,
            // and every received amount lies between 0 and its balance. For example, a balance of
            // 600 with 700 received throws and names the bill.
            if (cbCashBank.SelectedIndex < 0)
                throw new Exception("Select Cash / Bank Ledger");
            CheckVoucherDate(dtpVoucherDate.Value);
            foreach (DataGridViewRow r in dgvBills.Rows)
                if (Dec(r.Cells[6].Value) < 0 || Dec(r.Cells[6].Value) > Dec(r.Cells[5].Value))
                    throw new Exception("Received Amount More Than Bill Balance, Bill No. " + r.Cells[1].Value);
            DataRow cash = dtCashBank.Rows[cbCashBank.SelectedIndex];
            var receipts = new List<KeyValuePair<List<VoucherLine>, List<BillLine>>>();
            // Rows with a positive amount are grouped by ledger code. Each group credits the party
            // and debits the cash or bank ledger by the same sum, so every voucher balances. For
            // example, party A at 300 and 200 and party B at 150 make two receipts, one of 500
            // with two bill lines and one of 150.
            foreach (var party in dgvBills.Rows.Cast<DataGridViewRow>().Where(r => Dec(r.Cells[6].Value) > 0).GroupBy(r => r.Cells[7].Value.ToString()))
            {
                decimal amount = party.Sum(r => Dec(r.Cells[6].Value));
                var lines = new List<VoucherLine> {
                    new VoucherLine { DrCr = "Cr", LdgCode = party.Key, Party = party.First().Cells[0].Value.ToString(), Amount = amount },
                    new VoucherLine { DrCr = "Dr", LdgCode = cash["LdgCode"].ToString(), Party = cash["Party"].ToString(), Amount = amount } };
                // The due date comes from column 3, which already holds the bill date when no due
                // date was found.
                var bills = party.Select(r => new BillLine { BillNo = r.Cells[1].Value.ToString(), DueDate = Convert.ToDateTime(r.Cells[3].Value), Amount = Dec(r.Cells[6].Value) }).ToList();
                receipts.Add(new KeyValuePair<List<VoucherLine>, List<BillLine>>(lines, bills));
            }
            if (receipts.Count == 0)
                throw new Exception("Enter Amount Received Against Bills");
            return receipts;
        }

        public override void SAVE()
        {
            try
            {
                // SAVE only creates new receipts. An opened receipt is changed through MODIFY.
                if (txtVoucherNo.Text != "")
                    throw new Exception("Receipt " + txtVoucherNo.Text + " Is Opened, Use Modify");
                if (MessageBox.Show("Are you sure to SAVE  RECEIPT ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpSave", VoucherType);
                var receipts = Receipts();
                var nos = new List<string>(); var snos = new List<int>(); var manualNos = new List<string>();
                // Numbers for every receipt are taken before the transaction starts, with the
                // index i passed alongside the type.
                for (int i = 0; i < receipts.Count; i++)
                {
                    int sno; string manualNo;
                    nos.Add(NextVoucherNo(VoucherType, out sno, out manualNo, i));
                    snos.Add(sno); manualNos.Add(manualNo);
                }
                // Every receipt of the save is written inside one InTransaction call, and they all
                // share the date, narration and cheque details.
                InTransaction(cmd =>
                {
                    for (int i = 0; i < receipts.Count; i++)
                        WriteVoucher(cmd, VoucherType, nos[i], snos[i], manualNos[i], dtpVoucherDate.Value, txtNarration.Text, txtChNo.Text, dtpChDate.Value,
                            receipts[i].Key, receipts[i].Value, "SAVE");
                });
                MessageBox.Show("Receipt Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A receipt cleared in the bank reconciliation stays as it is unless the settings allow it (frmVoucherEntry's Validation).</summary>
        private void CheckNotReconciled()
        {
            if (GeneralClass.BankEntiesEditableAfterReconcReqrd) return;
            // A clear date later than 1900-01-01 counts as reconciled.
            if (Select(" Select BrTranNo from tBankReconciliation Where BrTranType=? and BrTranNo=? and CompId=? and FnYrCode=? and BrClearDate > '1900-01-01' ",
                VoucherType, txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode).Rows.Count > 0)
                throw new Exception("Bank Reconciled Against This Entry, Can't Be Changed");
        }

        public override void MODIFY()
        {
            try
            {
                if (txtVoucherNo.Text == "")
                    throw new Exception("Open A Receipt From The List First");
                if (MessageBox.Show("Are you sure to MODIFY RECEIPT ? ", "Confirm Record Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpModify", VoucherType);
                CheckNotReconciled();
                var receipts = Receipts();
                // Opening a receipt sets and locks cbParty to its party, so Receipts groups the
                // grid into that party's voucher, taken as receipts[0]. The old rows are deleted
                // and the new ones written under the same number, serial and manual number within
                // one transaction.
                InTransaction(cmd =>
                {
                    DeleteVoucher(cmd, VoucherType, txtVoucherNo.Text);
                    WriteVoucher(cmd, VoucherType, txtVoucherNo.Text, OpenedSno, OpenedManualNo, dtpVoucherDate.Value, txtNarration.Text, txtChNo.Text, dtpChDate.Value,
                        receipts[0].Key, receipts[0].Value, "UPDATE");
                });
                MessageBox.Show("Receipt Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void DELETE()
        {
            try
            {
                if (txtVoucherNo.Text == "")
                    throw new Exception("Open A Receipt From The List First");
                if (MessageBox.Show("Are you sure to Delete RECEIPT ?", "Confirm Record Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpDelete", VoucherType);
                CheckNotReconciled();
                InTransaction(cmd =>
                {
                    DeleteVoucher(cmd, VoucherType, txtVoucherNo.Text);
                    // The log records the party text and the total shown on the form.
                    LogVoucher(cmd, VoucherType, "DELETE", cbParty.Text, txtVoucherNo.Text, dtpVoucherDate.Value, Dec(txtTotal.Text));
                });
                MessageBox.Show("Receipt Voucher Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The year's receipts, newest first; a double-click opens one.</summary>
        public override void LIST()
        {
            dgvList.Rows.Clear();
            // Cancelled receipts are left out, and only the current company and year are listed,
            // highest serial first. dgvList sits over dgvBills at the same place.
            DataTable dt = Select(" Select RecNo, RecDate, Party, RecAmount, RecChNo from vReceipt Join mLedger on vReceipt.RecLdgCode=mLedger.LdgCode " +
                " Where vReceipt.CompId=? and FnYrCode=? and RecCancel=0 Order by RecSno desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
            foreach (DataRow r in dt.Rows)
                dgvList.Rows.Add(r["RecNo"], r["RecDate"], r["Party"], Dec(r["RecAmount"]).ToString("0.00"), r["RecChNo"]);
            dgvList.Visible = true;
            dgvList.BringToFront();
            dgvList.Focus();
        }

        /// <summary>Opens a receipt: its date, cash or bank, cheque and narration, and its party's bills with the amounts it adjusted.</summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row, index −1, is ignored.
            if (e.RowIndex < 0) return;
            string no = dgvList.Rows[e.RowIndex].Cells[0].Value.ToString();
            DataTable head = Select(" Select RecSno, RecDate, RecLdgCode, RecNarration, RecChNo, RecChDate, VouManNo from vReceipt Where RecNo=? and CompId=? and FnYrCode=? ",
                no, GeneralClass.CompID, GeneralClass.FnYrCode);
            // The receipt's Dr detail line gives the cash or bank ledger for the combo.
            DataTable cash = Select(" Select RecLdgCode from vRecDetail Where RecNo=? and RecType='Dr' and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            DataRow h = head.Rows[0];
            txtVoucherNo.Text = no;
            OpenedSno = Convert.ToInt32(h["RecSno"]);
            OpenedManualNo = h["VouManNo"].ToString();
            dtpVoucherDate.Value = Convert.ToDateTime(h["RecDate"]);
            txtNarration.Text = h["RecNarration"].ToString();
            txtChNo.Text = h["RecChNo"].ToString();
            if (!(h["RecChDate"] is DBNull)) dtpChDate.Value = Convert.ToDateTime(h["RecChDate"]);
            if (cash.Rows.Count > 0)
                cbCashBank.SelectedIndex = dtCashBank.AsEnumerable().ToList().FindIndex(r => r["LdgCode"].ToString() == cash.Rows[0][0].ToString());
            // The +1 skips "All". txtVoucherNo is set first, so a fillBills raised by this change
            // already puts back this receipt's amounts. The explicit call below covers the case
            // where the index does not change.
            cbParty.SelectedIndex = dtParties.AsEnumerable().ToList().FindIndex(r => r["LdgCode"].ToString() == h["RecLdgCode"].ToString()) + 1;
            fillBills();
            cbParty.Enabled = false;
            dgvList.Visible = false;
        }

        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint", VoucherType);
                // If the list is showing, its current row is printed, otherwise the opened
                // receipt. The choice reaches RptVouchers through GeneralClass fields set before
                // the report is shown.
                string no = dgvList.Visible && dgvList.CurrentRow != null ? dgvList.CurrentRow.Cells[0].Value.ToString() : txtVoucherNo.Text;
                if (no == "")
                    throw new Exception("Open A Receipt From The List First");
                GeneralClass.RepVoucName = "Receipt";
                GeneralClass.repvar = no;
                RptVouchers oTrDetail = new RptVouchers();
                oTrDetail.MdiParent = this.MdiParent;
                oTrDetail.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void cbParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillBills();
        }

        private void dgvBills_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            fillTotal();
        }

        /// <summary>Enter on a bill takes its whole balance as received.</summary>
        private void dgvBills_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in any column except Received copies Balance into Received, and e.Handled
            // stops the grid's own Enter move. In Received, Enter is left to the grid so that
            // typed amounts commit.
            if (e.KeyCode == Keys.Enter && dgvBills.CurrentRow != null && dgvBills.CurrentCell.ColumnIndex != 6)
            {
                e.Handled = true;
                dgvBills.CurrentRow.Cells[6].Value = dgvBills.CurrentRow.Cells[5].Value;
                fillTotal();
            }
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvList.CurrentRow != null)
            {
                e.Handled = true;
                // Enter on a row opens it just like a double-click, and Escape hides the list.
                dgvList_CellDoubleClick(sender, new DataGridViewCellEventArgs(0, dgvList.CurrentRow.Index));
            }
            else if (e.KeyCode == Keys.Escape)
                dgvList.Visible = false;
        }
    }
}
