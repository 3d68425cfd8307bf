/*
 * Turns lines of ledger and amount against one cash or bank ledger into two-line receipt and
 * payment vouchers, and shows that ledger's postings for the chosen day. RefreshForm loads the
 * cash and bank ledgers into the combo box and every other ledger into the grid's ledger column.
 * Entries checks the grid and builds the vouchers that SAVE and MODIFY write. LIST runs when the
 * cash or bank changes, when Enter is pressed in the date, and after each write. Double clicking a
 * book line sets txtVoucherNo, OpenedType, OpenedSno and OpenedManualNo; a non-empty txtVoucherNo
 * means a voucher is open, which SAVE refuses and MODIFY and DELETE require.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Accounts › Single Entry System: a cash or bank book for a day. Each line names a ledger
    /// with an amount received or paid and is saved as a receipt or a payment against the cash
    /// or bank, in the rows frmVoucherEntry's receipt and payment write. The day's book lists
    /// them with the opening and closing balance; a line of it opens for change, delete or print.
    /// </summary>
    public partial class frmVoucherSingleEntry : AccountsFormBase
    {
        /// <summary>
        /// dtCashBank rows stay in the same order as cbCashBank items, so CashBank can find the
        /// selected row by its index. dtLedgers is searched by party name to resolve a grid line's
        /// ledger.
        /// </summary>
        private DataTable dtCashBank, dtLedgers;
        /// <summary>
        /// OpenedType and txtVoucherNo are set together by a book double click and cleared together
        /// by ClearEntry and RefreshForm.
        /// </summary>
        private string OpenedType = "";
        /// <summary>
        /// OpenedSno and OpenedManualNo are not reset by ClearEntry. They are only read while a
        /// voucher is open, and each double click sets them again.
        /// </summary>
        private int OpenedSno;
        private string OpenedManualNo = "";

        public frmVoucherSingleEntry()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            // The default date is today, but never later than the financial year end.
            dtpVoucherDate.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            txtChNo.Text = "";
            txtVoucherNo.Text = "";
            OpenedType = "";
            txtOpening.Text = "";
            txtClosing.Text = "";
            dgvEntry.Rows.Clear();
            dgvBook.Rows.Clear();
            // The same three group names split the ledgers: these go to the cash or bank box, and
            // the query below takes all the rest for the entry grid.
            dtCashBank = GeneralClass.SelectionQuery(" Select Party, LdgCode, GroupName from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS','BANK OD A/c') Order by Party ");
            cbCashBank.Items.Clear();
            // Items are added in table row order and must not be sorted, because CashBank reads
            // dtCashBank by the combo box index.
            foreach (DataRow r in dtCashBank.Rows) cbCashBank.Items.Add(r["Party"].ToString());
            dtLedgers = GeneralClass.SelectionQuery(" Select Party, LdgCode from V_ParMas Where GroupName Not IN ('CASH-IN-HAND','BANK ACCOUNTS','BANK OD A/c') Order by Party ");
            Ledger.Items.Clear();
            foreach (DataRow r in dtLedgers.Rows) Ledger.Items.Add(r["Party"].ToString());
        }

        private DataRow CashBank()
        {
            // An exception here reaches the caller's catch, which shows this text as a message.
            if (cbCashBank.SelectedIndex < 0)
                throw new Exception("Select Cash / Bank Ledger");
            return dtCashBank.Rows[cbCashBank.SelectedIndex];
        }

        /// <summary>
        /// The entry grid's lines as vouchers: a receipt credits the ledger and debits the cash or
        /// bank, a payment the other way round; the ledger's line comes first, as in
        /// frmVoucherEntry.
        /// </summary>
        private List<Tuple<string, List<VoucherLine>, string>> Entries()
        {
            DataRow cash = CashBank();
            // The cash or bank choice and the date are both checked before any grid line is read.
            CheckVoucherDate(dtpVoucherDate.Value);
            var entries = new List<Tuple<string, List<VoucherLine>, string>>();
            foreach (DataGridViewRow r in dgvEntry.Rows)
            {
                if (r.IsNewRow) continue;
                decimal rec = Dec(r.Cells[1].Value), pay = Dec(r.Cells[2].Value);
                // The ledger is matched by its party name text. If two ledgers share a name, the
                // first row in the table is used.
                DataRow ldg = dtLedgers.AsEnumerable().FirstOrDefault(l => l["Party"].ToString() == Convert.ToString(r.Cells[0].Value));
                if (ldg == null)
                    throw new Exception("Ledger not Selected, Line " + (r.Index + 1));
                // Exactly one of the two amounts must be above zero and neither may be negative.
                // For example, 500 and blank passes as a 500 receipt; blank and blank fails; 200
                // and 100 fails.
                if ((rec > 0) == (pay > 0) || rec < 0 || pay < 0)
                    throw new Exception("Enter Receipt Or Payment Amount, Line " + (r.Index + 1));
                string type = rec > 0 ? "Receipt" : "Payment";
                decimal amount = rec + pay;
                // Each tuple holds the type, the ledger line followed by the cash line, and the
                // narration from column 3. A receipt credits the ledger and debits the cash, and a
                // payment does the reverse.
                entries.Add(Tuple.Create(type, new List<VoucherLine> {
                    new VoucherLine { DrCr = type == "Receipt" ? "Cr" : "Dr", LdgCode = ldg["LdgCode"].ToString(), Party = ldg["Party"].ToString(), Amount = amount },
                    new VoucherLine { DrCr = type == "Receipt" ? "Dr" : "Cr", LdgCode = cash["LdgCode"].ToString(), Party = cash["Party"].ToString(), Amount = amount } },
                    Convert.ToString(r.Cells[3].Value)));
            }
            // A grid with no filled line stops here, so an empty save or modify writes nothing.
            if (entries.Count == 0)
                throw new Exception("Debit/Credit not equal Check Entry");
            // Payments out of cash may not take it below nothing unless the settings allow it (frmVoucherEntry's Validation).
            decimal paid = entries.Where(e => e.Item1 == "Payment").Sum(e => e.Item2[0].Amount) - entries.Where(e => e.Item1 == "Receipt").Sum(e => e.Item2[0].Amount);
            if (cash["GroupName"].ToString() == "CASH-IN-HAND" && GeneralClass.CashNegativeInPaymentReqrd == "False" && paid > 0)
            {
                // The available cash is debits minus credits across all of this ledger's
                // tPartyLedger rows for the company, with no year or date filter. When a payment
                // is open, its old amount is added back, because MODIFY deletes it before
                // rewriting. For example, a balance of 400 plus an opened payment of 300 gives
                // 700, so a new 600 payment passes.
                decimal available = Dec(Select(" Select SUM(PLDebit)-SUM(PLCredit) from tPartyLedger Where PLLdgCode=? and CompId=? ", cash["LdgCode"], GeneralClass.CompID).Rows[0][0])
                    + (OpenedType == "Payment" ? Dec(Select(" Select PayAmount from vPayment Where PayNo=? and CompId=? and FnYrCode=? ", txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode).Rows[0][0]) : 0);
                if (paid > available)
                    throw new Exception("Can't Save !!! \n\n Cash Available : " + available);
            }
            return entries;
        }

        public override void SAVE()
        {
            try
            {
                // An opened voucher blocks SAVE so that it is not written a second time under a
                // new number.
                if (txtVoucherNo.Text != "")
                    throw new Exception(OpenedType + " " + txtVoucherNo.Text + " Is Opened, Use Modify");
                if (MessageBox.Show("Are you sure to SAVE  SINGLE ENTRY ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                var entries = Entries();
                // Rights are checked once for each voucher type present, and before any number is
                // taken.
                foreach (string type in entries.Select(e => e.Item1).Distinct())
                    CheckRights("OpSave", type);
                var nos = new List<string>(); var snos = new List<int>(); var manualNos = new List<string>();
                // Each voucher number request gets a running count for its type. For lines
                // Receipt, Payment, Receipt the counts passed are 0, 0 and 1, so two vouchers of
                // the same type never ask with the same count.
                var later = new Dictionary<string, int> { { "Receipt", 0 }, { "Payment", 0 } };
                foreach (var e in entries)
                {
                    int sno; string manualNo;
                    nos.Add(NextVoucherNo(e.Item1, out sno, out manualNo, later[e.Item1]++));
                    snos.Add(sno); manualNos.Add(manualNo);
                }
                // Every voucher is written inside one InTransaction call. Each gets its own
                // narration, but all share the same cheque number and date, and none has bill
                // lines.
                InTransaction(cmd =>
                {
                    for (int i = 0; i < entries.Count; i++)
                        WriteVoucher(cmd, entries[i].Item1, nos[i], snos[i], manualNos[i], dtpVoucherDate.Value, entries[i].Item3, txtChNo.Text, dtpVoucherDate.Value,
                            entries[i].Item2, new List<BillLine>(), "SAVE");
                });
                MessageBox.Show("Single Entry Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Only the entry grid is cleared after a save. The cash or bank, date and cheque
                // number stay for the next lines, and LIST shows the new vouchers.
                dgvEntry.Rows.Clear();
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void MODIFY()
        {
            try
            {
                if (txtVoucherNo.Text == "")
                    throw new Exception("Open An Entry From The Book First");
                if (MessageBox.Show("Are you sure to MODIFY " + OpenedType.ToUpper() + " ? ", "Confirm Record Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpModify", OpenedType);
                var entries = Entries();
                // A modify rewrites only the opened voucher, so the grid must hold a single line
                // of the same type. Turning a receipt into a payment is refused.
                if (entries.Count != 1 || entries[0].Item1 != OpenedType)
                    throw new Exception("Keep One " + OpenedType + " Line To Modify");
                InTransaction(cmd =>
                {
                    // The old rows are deleted first, and the voucher is then written again under
                    // the same number, Sno and manual number within the same transaction.
                    DeleteVoucher(cmd, OpenedType, txtVoucherNo.Text);
                    WriteVoucher(cmd, OpenedType, txtVoucherNo.Text, OpenedSno, OpenedManualNo, dtpVoucherDate.Value, entries[0].Item3, txtChNo.Text, dtpVoucherDate.Value,
                        entries[0].Item2, new List<BillLine>(), "UPDATE");
                });
                MessageBox.Show(OpenedType + " Voucher Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClearEntry();
                LIST();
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
                    throw new Exception("Open An Entry From The Book First");
                if (MessageBox.Show("Are you sure to Delete " + OpenedType.ToUpper() + " ?", "Confirm Record Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpDelete", OpenedType);
                // The log takes the ledger and amount from the grid's first line, the one the
                // double click filled. Any edits made to that line since then are what get logged.
                DataGridViewRow line = dgvEntry.Rows[0];
                InTransaction(cmd =>
                {
                    DeleteVoucher(cmd, OpenedType, txtVoucherNo.Text);
                    LogVoucher(cmd, OpenedType, "DELETE", Convert.ToString(line.Cells[0].Value), txtVoucherNo.Text, dtpVoucherDate.Value, Dec(line.Cells[1].Value) + Dec(line.Cells[2].Value));
                });
                MessageBox.Show(OpenedType + " Voucher Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClearEntry();
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cheque number, date, cash or bank, and the book are left as they are.
        /// </summary>
        private void ClearEntry()
        {
            txtVoucherNo.Text = "";
            OpenedType = "";
            dgvEntry.Rows.Clear();
        }

        /// <summary>
        /// The day's book of the cash or bank: its receipts and payments with the other ledger
        /// and narration, and its balance before and after the day (as frmPartyLedger carries it).
        /// </summary>
        public override void LIST()
        {
            try
            {
                DataRow cash = CashBank();
                dgvBook.Rows.Clear();
                // Row a is the cash or bank posting, and row b is the other ledger of the same
                // transaction, which gives the party shown. A transaction with several other
                // ledgers gives one book row per ledger. Sorting the type in descending order
                // lists receipts before payments.
                DataTable dt = Select(" Select a.PLTranType, a.PLTranNo, mLedger.Party, a.PLDebit, a.PLCredit, COALESCE(RecNarration, PayNarration) as Narration from tPartyLedger a " +
                    " Join tPartyLedger b on b.PLTranNo=a.PLTranNo and b.PLTranType=a.PLTranType and b.CompId=a.CompId and b.FnYrCode=a.FnYrCode and b.PLLdgCode<>a.PLLdgCode " +
                    " Join mLedger on b.PLLdgCode=mLedger.LdgCode " +
                    " Left Join vReceipt on a.PLTranType='Receipt' and vReceipt.RecNo=a.PLTranNo and vReceipt.CompId=a.CompId and vReceipt.FnYrCode=a.FnYrCode " +
                    " Left Join vPayment on a.PLTranType='Payment' and vPayment.PayNo=a.PLTranNo and vPayment.CompId=a.CompId and vPayment.FnYrCode=a.FnYrCode " +
                    " Where a.PLLdgCode=? and a.CompId=? and a.FnYrCode=? and a.PLTranType IN ('Receipt','Payment') and a.PLTranDate >= ? and a.PLTranDate < ? Order by a.PLTranType desc, a.PLTranNo ",
                    cash["LdgCode"], GeneralClass.CompID, GeneralClass.FnYrCode, dtpVoucherDate.Value.Date, dtpVoucherDate.Value.Date.AddDays(1));
                // A debit on the cash or bank shows in the receipt column and a credit in the
                // payment column. A zero amount is left blank instead of showing 0.00.
                foreach (DataRow r in dt.Rows)
                    dgvBook.Rows.Add(r["PLTranType"], r["PLTranNo"], r["Party"], Dec(r["PLDebit"]) > 0 ? Dec(r["PLDebit"]).ToString("0.00") : "",
                        Dec(r["PLCredit"]) > 0 ? Dec(r["PLCredit"]).ToString("0.00") : "", r["Narration"]);
                // The balance row is picked by the cash or bank ledger code. If no row is found,
                // both the opening and the closing balance show zero.
                DataRow bal = LedgerBalances(dtpVoucherDate.Value, dtpVoucherDate.Value).AsEnumerable().FirstOrDefault(r => r["LdgCode"].ToString() == cash["LdgCode"].ToString());
                txtOpening.Text = DrCr(bal == null ? 0 : (decimal)bal["Opening"]);
                txtClosing.Text = DrCr(bal == null ? 0 : (decimal)bal["Closing"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public override void SHOW()
        {
            LIST();
        }

        /// <summary>A line of the book opens its voucher as the one entry line.</summary>
        private void dgvBook_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row (index -1) is ignored.
            if (e.RowIndex < 0) return;
            DataGridViewRow r = dgvBook.Rows[e.RowIndex];
            OpenedType = r.Cells[0].Value.ToString();
            txtVoucherNo.Text = r.Cells[1].Value.ToString();
            // t[0] is used as the header table name and t[1] as the prefix of its column names.
            // This reads the Sno, manual number and cheque number that MODIFY needs to rewrite the
            // voucher unchanged.
            string[] t = VoucherTable(OpenedType);
            DataRow h = Select(" Select " + t[1] + "Sno, VouManNo, " + t[1] + "ChNo from " + t[0] + " Where " + t[1] + "No=? and CompId=? and FnYrCode=? ",
                txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode).Rows[0];
            OpenedSno = Convert.ToInt32(h[0]);
            OpenedManualNo = h[1].ToString();
            txtChNo.Text = h[2].ToString();
            dgvEntry.Rows.Clear();
            // Only the amount column that matches the type is filled, so the line passes the
            // one-amount check in Entries.
            dgvEntry.Rows.Add(r.Cells[2].Value, OpenedType == "Receipt" ? r.Cells[3].Value : "", OpenedType == "Payment" ? r.Cells[4].Value : "", r.Cells[5].Value);
        }

        public override void PRINT()
        {
            try
            {
                // An opened voucher is printed first. Otherwise the selected book line is printed.
                string type = OpenedType, no = txtVoucherNo.Text;
                if (no == "" && dgvBook.CurrentRow != null)
                {
                    type = dgvBook.CurrentRow.Cells[0].Value.ToString();
                    no = dgvBook.CurrentRow.Cells[1].Value.ToString();
                }
                if (no == "")
                    throw new Exception("Open An Entry From The Book First");
                CheckRights("OpPrint", type);
                // The type and number are set on GeneralClass before the report form is created
                // and shown.
                GeneralClass.RepVoucName = type;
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

        /// <summary>
        /// Changing the cash or bank reloads the book and balances for the current date.
        /// </summary>
        private void cbCashBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            LIST();
        }

        private void dtpVoucherDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter reloads the book for a new date; choosing a date without it leaves the
            // old day's book on screen. Focus then moves to the entry grid.
            if (e.KeyChar == '\r')
            {
                LIST();
                dgvEntry.Focus();
            }
        }
    }
}
