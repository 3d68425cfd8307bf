/*
 * Lists cheques received into banks from tBankReconciliation and records one as dishonoured.
 * RefreshForm loads the party list and the default dates, and SHOW fills the grid. SAVE reads the
 * chosen row by cell index, including the two hidden code columns, so the order in which SHOW adds
 * cells must match the designer's column order. SAVE posts the journal and updates the bank entry
 * through one InTransaction call. It then runs SHOW again so that the row's status reads as
 * dishonoured.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Accounts › Cheque Dishonored: the cheques received into a bank (receipts, and sales paid
    /// by cheque) by party, number or date. A cheque marked dishonoured on a date puts its amount
    /// back on the party as a journal (party debited, bank credited) that reopens the bills the
    /// receipt settled, and its bank entry is closed on that date as dishonoured.
    /// </summary>
    public partial class frmChequeBounce : AccountsFormBase
    {
        /// <summary>
        /// Rows are kept in the same order as the cbParty items after "All", so combo item i maps
        /// to row i-1.
        /// </summary>
        private DataTable dtParties;

        public frmChequeBounce()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvCheques.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // The To date is today, capped at the end of the financial year.
            dtpBillsTo.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            dtpBounceDate.Value = dtpBillsTo.Value;
            txtChequeNo.Text = "";
            dtParties = GeneralClass.SelectionQuery(" Select Party, LdgCode from V_ParMas Order by Party ");
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in dtParties.Rows) cbParty.Items.Add(r["Party"].ToString());
            cbParty.SelectedIndex = 0;
        }

        /// <summary>The received cheques of the period: the bank's debit entries of receipts and cheque sales.</summary>
        public override void SHOW()
        {
            try
            {
                dgvCheques.Rows.Clear();
                // An empty code means all parties. The query passes it twice, for the (?='' or
                // p.LdgCode=?) test.
                string party = cbParty.SelectedIndex > 0 ? dtParties.Rows[cbParty.SelectedIndex - 1]["LdgCode"].ToString() : "";
                // COALESCE takes the receipt's ledger or the sale's, and the inner join to mLedger
                // drops rows where neither matched. The upper bound is To plus one day, exclusive:
                // for To 31/03 the test is < 01/04, which keeps every time on 31/03. The cheque
                // filter "%text%" matches anywhere, and an empty box matches every non-empty
                // cheque number.
                DataTable dt = Select(" Select BrTranType, BrTranNo, BrTranDate, p.Party, b.Party as Bank, BrChequeNo, BrTranAmount, BrClearDate, BrNarration, p.LdgCode as PartyCode, BrLdgCode " +
                    " from tBankReconciliation " +
                    " Left Join vReceipt on BrTranType='Receipt' and vReceipt.RecNo=BrTranNo and vReceipt.CompId=tBankReconciliation.CompId and vReceipt.FnYrCode=tBankReconciliation.FnYrCode " +
                    " Left Join tSale on BrTranType='Receipt Ag. Sale' and tSale.SalInvoiceNo=BrTranNo and tSale.CompId=tBankReconciliation.CompId " +
                    " Join mLedger p on p.LdgCode=COALESCE(vReceipt.RecLdgCode, tSale.SalLdgCode) Join mLedger b on b.LdgCode=BrLdgCode " +
                    " Where tBankReconciliation.CompId=? and tBankReconciliation.FnYrCode=? and BrTranType IN ('Receipt','Receipt Ag. Sale') and BrDrCr='Dr' and BrChequeNo<>'' " +
                    " and BrTranDate >= ? and BrTranDate < ? and (?='' or p.LdgCode=?) and BrChequeNo like ? Order by BrTranDate, BrTranNo ",
                    GeneralClass.CompID, GeneralClass.FnYrCode, dtpBillsFrom.Value.Date, dtpBillsTo.Value.Date.AddDays(1), party, party, "%" + txtChequeNo.Text.Trim() + "%");
                foreach (DataRow r in dt.Rows)
                {
                    // A narration starting with "Dishonoured" wins. Otherwise a clear date later
                    // than 1900 shows as cleared, and any earlier date means the cheque is still
                    // pending.
                    string status = r["BrNarration"].ToString().StartsWith("Dishonoured") ? r["BrNarration"].ToString()
                        : Convert.ToDateTime(r["BrClearDate"]).Year > 1900 ? "Cleared " + Convert.ToDateTime(r["BrClearDate"]).ToString("dd/MM/yyyy") : "Pending";
                    // Cells 8 and 9 hold the hidden party and bank ledger codes that SAVE posts
                    // to.
                    dgvCheques.Rows.Add(r["BrTranType"], r["BrTranNo"], r["BrTranDate"], r["Party"], r["Bank"], r["BrChequeNo"], Dec(r["BrTranAmount"]).ToString("0.00"),
                        status, r["PartyCode"], r["BrLdgCode"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public override void LIST()
        {
            SHOW();
        }

        /// <summary>
        /// Marks the chosen cheque dishonoured on the date: a journal debits the party and
        /// credits the bank with its amount and debits back the bills the receipt adjusted, and
        /// the cheque's bank entry is closed on the date with the journal's number.
        /// </summary>
        public override void SAVE()
        {
            try
            {
                if (dgvCheques.CurrentRow == null)
                    throw new Exception("Select A Cheque");
                DataGridViewRow c = dgvCheques.CurrentRow;
                string type = c.Cells[0].Value.ToString(), no = c.Cells[1].Value.ToString(), chNo = c.Cells[5].Value.ToString();
                // Only rows whose status text is exactly "Pending" pass, so a cleared or already
                // dishonoured cheque is refused.
                if (c.Cells[7].Value.ToString() != "Pending")
                    throw new Exception("Cheque Already " + c.Cells[7].Value + ", Can't Be Dishonoured");
                if (dtpBounceDate.Value.Date < Convert.ToDateTime(c.Cells[2].Value).Date)
                    throw new Exception("Dishonour Date Before The Cheque's Receipt Date");
                CheckVoucherDate(dtpBounceDate.Value);
                if (MessageBox.Show("Are you sure to Mark Cheque No. " + chNo + " Dishonoured ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpSave");
                decimal amount = Dec(c.Cells[6].Value);
                string party = c.Cells[8].Value.ToString(), bank = c.Cells[9].Value.ToString();
                var lines = new List<VoucherLine> {
                    new VoucherLine { DrCr = "Dr", LdgCode = party, Party = c.Cells[3].Value.ToString(), Amount = amount },
                    new VoucherLine { DrCr = "Cr", LdgCode = bank, Party = c.Cells[4].Value.ToString(), Amount = amount } };
                // The bills this receipt credited to the party become the journal's bill lines at
                // their credited amounts. A null due date falls back to the transaction date.
                var bills = Select(" Select PlaInvoiceNo, PlaCredit, PlaDueDate, PlaTranDate from tParLedgBillAdjust Where PlaTranNo=? and PlaLdgCode=? and PlaCredit > 0 and CompId=? and FnYrCode=? ",
                    no, party, GeneralClass.CompID, GeneralClass.FnYrCode).AsEnumerable()
                    .Select(b => new BillLine { BillNo = b["PlaInvoiceNo"].ToString(), Amount = Dec(b["PlaCredit"]), DueDate = Convert.ToDateTime(b["PlaDueDate"] is DBNull ? b["PlaTranDate"] : b["PlaDueDate"]) }).ToList();
                int sno; string manualNo;
                // The journal number is taken before the transaction. sno and manualNo come out
                // with it and are passed on to WriteVoucher.
                string jvNo = NextVoucherNo("Journal", out sno, out manualNo);
                InTransaction(cmd =>
                {
                    WriteVoucher(cmd, "Journal", jvNo, sno, manualNo, dtpBounceDate.Value, "CHEQUE NO. " + chNo + " OF " + no + " DISHONOURED", "", dtpBounceDate.Value, lines, bills, "SAVE");
                    // The narration "Dishonoured " + jvNo is what SHOW's status test detects. The
                    // match is by bank, entry type and number, not by cheque number.
                    Run(cmd, " Update tBankReconciliation Set BrClearDate=?, BrNarration=? Where BrLdgCode=? and BrTranType=? and BrTranNo=? and CompId=? and FnYrCode=? ",
                        dtpBounceDate.Value.Date, "Dishonoured " + jvNo, bank, type, no, GeneralClass.CompID, GeneralClass.FnYrCode);
                });
                MessageBox.Show("Cheque Dishonoured, Journal No. " + jvNo, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SHOW();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A cheque's row opens its receipt or sale.</summary>
        private void dgvCheques_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the header gives RowIndex -1, which has no entry to open.
            if (e.RowIndex < 0) return;
            OpenEntry(dgvCheques.Rows[e.RowIndex].Cells[0].Value.ToString(), dgvCheques.Rows[e.RowIndex].Cells[1].Value.ToString());
        }

        private void txtChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the cheque box runs the search and moves focus to the grid.
            if (e.KeyChar == '\r')
            {
                SHOW();
                dgvCheques.Focus();
            }
        }
    }
}
