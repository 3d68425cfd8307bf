/*
 * Finds every entry whose cheque number contains the typed text and lists it in one grid with its
 * clearing state. SHOW runs two queries: one joins six sources into a single date-ordered list,
 * and the other reads bank reconciliation rows. Each listed row is matched in memory to its
 * reconciliation row by type and number to fill the Bank and Cleared columns. SHOW runs on every
 * keystroke and on Enter. A double-click hands a voucher or sale to OpenEntry.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Other Reports › Cheque No Searching: every entry carrying a cheque number
    /// (or part of one): receipts, payments, contras and other receipts, sales paid by cheque, and
    /// the other bank entries (transport), with the party, the bank, the amount and whether it is
    /// cleared; a voucher or sale opens in its own screen.
    /// </summary>
    public partial class frmChequeSearching : AccountsFormBase
    {
        public frmChequeSearching()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            // Clearing the box raises TextChanged, so SHOW runs again; it empties the grid and
            // stops at the empty-text check.
            txtChequeNo.Text = "";
            dgvDetail.Rows.Clear();
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                // The grid is cleared before the empty check, so deleting the text also empties
                // the results.
                dgvDetail.Rows.Clear();
                // The % on both sides match the text anywhere in the cheque number: "12" finds
                // "001234". A typed % or _ acts as a LIKE wildcard.
                string like = "%" + txtChequeNo.Text.Trim() + "%";
                if (txtChequeNo.Text.Trim() == "") return;
                // Twelve parameters, one CompID and like pair for each of the six Union branches,
                // in placeholder order. The last branch skips the four listed reconciliation
                // types, which have their own rows above; its Party is blank and its cancelled
                // flag is 0.
                DataTable dt = Select(
                    " Select 'Receipt' as TranType, RecNo as TranNo, RecDate as TranDate, Party, RecChNo as ChequeNo, RecAmount as Amount, RecCancel as Cancelled from vReceipt Join mLedger on RecLdgCode=LdgCode Where vReceipt.CompId=? and RecChNo like ? " +
                    " Union All Select 'Payment', PayNo, PayDate, Party, PayChNo, PayAmount, PayCancel from vPayment Join mLedger on PayLdgCode=LdgCode Where vPayment.CompId=? and PayChNo like ? " +
                    " Union All Select 'Contra', ConNo, ConDate, Party, ConChNo, ConAmount, ConCancel from vContra Join mLedger on ConLdgCode=LdgCode Where vContra.CompId=? and ConChNo like ? " +
                    " Union All Select 'Receipt (Other)', RecOtNo, RecOtDate, Party, RecOtChNo, RecOtAmount, RecOtCancel from vReceiptOther Join mLedger on RecOtLdgCode=LdgCode Where vReceiptOther.CompId=? and RecOtChNo like ? " +
                    " Union All Select 'Sale', SalInvoiceNo, SalInvoiceDate, Party, SalChequeNo, SalGrandTotal, case when SalSaleType='CANCEL' then 1 else 0 end from tSale Join mLedger on SalLdgCode=LdgCode Where tSale.CompId=? and SalChequeNo like ? " +
                    " Union All Select BrTranType, BrTranNo, BrTranDate, '', BrChequeNo, BrTranAmount, 0 from tBankReconciliation Where CompId=? and BrChequeNo like ? and BrTranType Not IN ('Receipt','Payment','Contra','Receipt Ag. Sale') " +
                    " Order by TranDate ",
                    GeneralClass.CompID, like, GeneralClass.CompID, like, GeneralClass.CompID, like, GeneralClass.CompID, like, GeneralClass.CompID, like, GeneralClass.CompID, like);
                // The joined ledger's Party is the bank name shown in the Bank column.
                DataTable dtBank = Select(" Select BrTranType, BrTranNo, Party, BrClearDate, BrNarration from tBankReconciliation Join mLedger on BrLdgCode=LdgCode Where tBankReconciliation.CompId=? and BrChequeNo like ? ",
                    GeneralClass.CompID, like);
                foreach (DataRow r in dt.Rows)
                {
                    // Reconciliation stores sale cheques as 'Receipt Ag. Sale', so the type is
                    // renamed before matching.
                    string type = r["TranType"].ToString() == "Sale" ? "Receipt Ag. Sale" : r["TranType"].ToString();
                    // The first reconciliation row whose type and number match as strings is used;
                    // if none matches, Bank and Cleared stay blank.
                    DataRow bankRow = dtBank.AsEnumerable().FirstOrDefault(x => x["BrTranType"].ToString() == type && x["BrTranNo"].ToString() == r["TranNo"].ToString());
                    // Checked in this order: cancelled, then no bank row, then a narration
                    // beginning "Dishonoured" (shown as it is), then a clear date after 1900
                    // (shown dd/MM/yyyy). A date in 1900, such as 01/01/1900, gives "Not Cleared".
                    // A DBNull clear date makes Convert.ToDateTime throw into the catch.
                    string cleared = Convert.ToBoolean(r["Cancelled"]) ? "Cancelled" : bankRow == null ? "" : bankRow["BrNarration"].ToString().StartsWith("Dishonoured") ? bankRow["BrNarration"].ToString()
                        : Convert.ToDateTime(bankRow["BrClearDate"]).Year > 1900 ? Convert.ToDateTime(bankRow["BrClearDate"]).ToString("dd/MM/yyyy") : "Not Cleared";
                    dgvDetail.Rows.Add(r["TranType"], r["TranNo"], r["TranDate"], r["Party"], bankRow == null ? "" : bankRow["Party"], r["ChequeNo"], Dec(r["Amount"]).ToString("0.00"), cleared);
                }
            }
            catch (Exception ex)
            {
                // Rows already added before the failure stay in the grid.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>A voucher or sale opens in its own screen, as frmDayBook opens them.</summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives RowIndex -1.
            if (e.RowIndex < 0) return;
            string type = dgvDetail.Rows[e.RowIndex].Cells[0].Value.ToString();
            // Only these five types open; transport and other bank-only rows do nothing. "Sale" is
            // passed as the grid shows it.
            if (new[] { "Receipt", "Payment", "Contra", "Receipt (Other)", "Sale" }.Contains(type))
                OpenEntry(type, dgvDetail.Rows[e.RowIndex].Cells[1].Value.ToString());
        }

        private void txtChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter repeats the search and moves focus to the grid.
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvDetail.Focus();
            }
        }

        private void txtChequeNo_TextChanged(object sender, EventArgs e)
        {
            SHOW();
        }
    }
}
