/*
 * Manages the ledger lines of a voucher. Editor values become Dr/Cr rows in dgv1, the debit and
 * credit totals are rebuilt from the grid, and each row shows a running balance; a double-click
 * loads a row for editing and Delete removes one. The first row's ledger decides what follows: a
 * Bill By Bill ledger opens the dues panel, whose invoice picks are validated and matched against
 * that row's amount, and GST vouchers set TaxType to Local or Central by comparing the ledger's
 * state with the company's. The HSN panel searches ledgers with their HSN rates and, on Proceed,
 * splits tax-inclusive amounts into taxable and GST rows plus a per-rate summary, using the
 * TaxType set earlier. Fields such as rno, rowno, RowEditMode, DrTotal, CrTotal,
 * LedgBalForChangeTemp and flagHsnPnlReqrd are shared by these handlers, and manual voucher
 * numbers are checked against existing vouchers of the same type when the box loses focus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// Appends the editor values (type, party, balance, debit, credit, ledger code) as a new
        /// dgv1 row at index rno, unless that ledger code is already in a committed row. The last
        /// grid row is treated as the blank new row and is skipped in both the duplicate scan and
        /// the totals. After adding, it rebuilds the totals, flips the Dr/Cr selector for the next
        /// line and updates the running balance. For the first row (rno 0) it also decides which
        /// follow-up panel opens.
        /// </summary>
        private void LedgerRowAdd()
        {
            bool Flag = false;
            if (dgv1.Rows.Count > 1)
            {
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Column 6 holds the ledger code, so the same ledger cannot appear twice in
                    // one voucher; CompareTo returning 0 means an exact match.
                    if (dgv1.Rows[i].Cells[6].Value.ToString().CompareTo(CodeParty) == 0)
                    {
                        Flag = true;
                        break;
                    }
                }
            }

            if (!Flag)
            {
                dgv1.Rows.Add();

                // rno is the index the new row lands in, and the serial shown is one-based, so row
                // 0 shows "1".
                dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
                dgv1.Rows[rno].Cells[1].Value = cbTypeDrCr.Text;
                dgv1.Rows[rno].Cells[2].Value = txtParty.Text;
                dgv1.Rows[rno].Cells[3].Value = txtBalance.Text;
                dgv1.Rows[rno].Cells[4].Value = txtDebit.Text;
                dgv1.Rows[rno].Cells[5].Value = txtCredit.Text;
                dgv1.Rows[rno].Cells[6].Value = CodeParty;
                dgv1.Rows[rno].Cells[7].Value = "";

                // total calculation
                DrTotal = 0;
                CrTotal = 0;
                // Totals are rebuilt from every row rather than adjusted, so they cannot drift
                // after edits; Count - 1 leaves out the blank new row. For example, one row with
                // debit 500 and one with credit 500 give totals of 500 and 500.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    DrTotal = DrTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                    CrTotal = CrTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value);
                }
                txtTotalDr.Text = DrTotal.ToString();
                txtTotalCr.Text = CrTotal.ToString();

                // Alternates the Dr/Cr selector so the next line defaults to the opposite side;
                // any index other than 0 goes back to 0.
                if (cbTypeDrCr.SelectedIndex == 0)
                    cbTypeDrCr.SelectedIndex = 1;
                else cbTypeDrCr.SelectedIndex = 0;

                // Running balance: a debit adds and a credit subtracts. With 1000 carried in and a
                // credit of 1500 it becomes -500, and the cell shows "500 Cr"; exactly 0 shows "0
                // Dr". This replaces the balance text copied from txtBalance above.
                LedgBalForChangeTemp = LedgBalForChangeTemp + Convert.ToDecimal(txtDebit.Text) - Convert.ToDecimal(txtCredit.Text);
                if (LedgBalForChangeTemp >= 0)
                    dgv1.Rows[rno].Cells[3].Value = LedgBalForChangeTemp.ToString() + " Dr";
                else dgv1.Rows[rno].Cells[3].Value = (-LedgBalForChangeTemp).ToString() + " Cr";


                cbTypeDrCr.Focus();

                flagHsnPnlReqrd = false;
                // GST inward journals need the HSN panel, so its amount box is pre-filled with the
                // credit total.
                if (cbVoucherType.Text.Trim().CompareTo("Journal (GST Inward)") == 0)
                {
                    txtHsnAmt.Text = txtTotalCr.Text;
                    flagHsnPnlReqrd = true;
                }

                // for pending balance check
                if (rno == 0)
                {

                    // Only the first row runs these checks, because row 0's ledger drives dues
                    // adjustment and tax type. Voucher types in neither list, such as Contra, open
                    // no panel here.
                    if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Payment" || cbVoucherType.Text == "Journal" ||
                        cbVoucherType.Text == "Journal (Tax Adjustment)" || cbVoucherType.Text == "Receipt (Other)")
                    {

                        // Reads BalanceType and GroupName of the first row's ledger from V_ParMas;
                        // Rows[0] expects the ledger to be found there.
                        SQL = @" Select BalanceType, GroupName from V_ParMas Where LdgCode='" + QuoteText(dgv1.Rows[0].Cells[6].Value) + @"' ";
                        DataTable DtBalType = SelectionQuery(SQL);
                        BalType = DtBalType.Rows[0][0].ToString();
                        AcGroupName = DtBalType.Rows[0][1].ToString();
                        // A Bill By Bill ledger needs its amount matched against invoices, so the
                        // dues panel opens with one seeded row whose first combo cell takes the
                        // combo's first item.
                        if (BalType.CompareTo("Bill By Bill") == 0)
                        {
                            pnlDuesAdjustment.Visible = true;
                            // Make Row For Adjust Process
                            dgvDueSelected.Rows.Add();
                            dgvDueSelected.Focus();
                            System.Windows.Forms.DataGridViewComboBoxCell Combo = (System.Windows.Forms.DataGridViewComboBoxCell)dgvDueSelected.CurrentRow.Cells[0];
                            Combo.Value = Combo.Items[0].ToString();
                            // The selector was already flipped above, so index 1 here means the
                            // row was entered while index 0 was selected; that case stores the
                            // debit column in AmtForAdjst, and any other stores the credit.
                            if (cbTypeDrCr.SelectedIndex == 1)
                                AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value);
                            else AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value);
                        }
                        else if (flagHsnPnlReqrd)
                        {
                            // A Bill By Bill ledger leaves the flag set, so the HSN panel still
                            // opens through the check after this block; here it opens directly,
                            // and the flag is cleared so it does not open twice.
                            pnlHsn.Visible = true;
                            txtHsnAmt.Focus();
                            flagHsnPnlReqrd = false;
                        }
                    }
                    else if (cbVoucherType.Text == "Journal (GST Inward)" || cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                    {

                        try
                        {
                            // Tax type comes from the state of the first row's ledger. The same
                            // state number as the company gives Local, which btnProceedHsn_Click
                            // splits into SGST and CGST; any other gives Central, which it books
                            // as IGST. If the ledger has no state, the lookup or conversion
                            // throws, a message is shown, and TaxType keeps its previous value.
                            int i = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mLedger Join mState on mLedger.SttCode=mState.SttCode Where LdgCode='" +
                                QuoteText(dgv1.Rows[0].Cells[6].Value.ToString()) + "' ", "mLedger"));
                            if (GeneralClass.MainCompanyStateNo == i)
                                TaxType = "Local";
                            else TaxType = "Central";
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("State Not Selected in Ledger Master");
                        }
                        // Same balance-type handling as the branch above, run after the tax type
                        // is known.
                        SQL = @" Select BalanceType, GroupName from V_ParMas Where LdgCode='" + QuoteText(dgv1.Rows[0].Cells[6].Value) + @"' ";
                        DataTable DtBalType = SelectionQuery(SQL);
                        BalType = DtBalType.Rows[0][0].ToString();
                        AcGroupName = DtBalType.Rows[0][1].ToString();
                        if (BalType.CompareTo("Bill By Bill") == 0)
                        {
                            pnlDuesAdjustment.Visible = true;
                            // Make Row For Adjust Process
                            dgvDueSelected.Rows.Add();
                            dgvDueSelected.Focus();
                            System.Windows.Forms.DataGridViewComboBoxCell Combo = (System.Windows.Forms.DataGridViewComboBoxCell)dgvDueSelected.CurrentRow.Cells[0];
                            Combo.Value = Combo.Items[0].ToString();
                            if (cbTypeDrCr.SelectedIndex == 1)
                                AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value);
                            else AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value);
                        }
                        else if (flagHsnPnlReqrd)
                        {
                            pnlHsn.Visible = true;
                            txtHsnAmt.Focus();
                            flagHsnPnlReqrd = false;
                        }
                    }
                }
                // Opens the HSN panel for GST inward rows after the first, and for a first row
                // whose Bill By Bill ledger kept the flag, in which case both panels are visible.
                if (flagHsnPnlReqrd)
                {
                    pnlHsn.Visible = true;
                    txtHsnAmt.Focus();
                    flagHsnPnlReqrd = false;
                }
            }
            else
            {
                // A repeated ledger adds nothing, and totals and the running balance stay
                // unchanged.
                MessageBox.Show("Ledger Repeated, Entry Can't done, Check Entry", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the editor values back into the row chosen in dgv1_CellDoubleClick (rowno), then
        /// rebuilds the totals and running balance as LedgerRowAdd does. The edited row's debit
        /// minus credit is added on top of the running balance's current value. Any exception is
        /// swallowed silently, and RowEditMode is cleared only when every step finishes.
        /// </summary>
        private void LedgerRowModify()
        {
            try
            {
                dgv1.Rows[rowno].Cells[1].Value = cbTypeDrCr.Text;
                dgv1.Rows[rowno].Cells[2].Value = txtParty.Text;
                dgv1.Rows[rowno].Cells[3].Value = txtBalance.Text;
                dgv1.Rows[rowno].Cells[4].Value = txtDebit.Text;
                dgv1.Rows[rowno].Cells[5].Value = txtCredit.Text;
                // No duplicate-ledger check runs on edit, and the serial in column 0 and column 7
                // keep their values.
                dgv1.Rows[rowno].Cells[6].Value = CodeParty;

                // Total Calculation
                DrTotal = 0;
                CrTotal = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    DrTotal = DrTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                    CrTotal = CrTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[5].Value);
                }
                txtTotalDr.Text = DrTotal.ToString();
                txtTotalCr.Text = CrTotal.ToString();
                LedgBalForChangeTemp = LedgBalForChangeTemp + Convert.ToDecimal(txtDebit.Text) - Convert.ToDecimal(txtCredit.Text);

                if (LedgBalForChangeTemp >= 0)
                    dgv1.Rows[rowno].Cells[3].Value = LedgBalForChangeTemp.ToString() + " Dr";
                else dgv1.Rows[rowno].Cells[3].Value = (-LedgBalForChangeTemp).ToString() + " Cr";

                if (rowno == 0)
                {
                    // Editing the first row re-reads its balance type from mLedger. For a Bill By
                    // Bill ledger in any voucher but Contra, the dues panel opens with its pending
                    // list filled by fillDueList and focus on that list.
                    BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + QuoteText(dgv1.Rows[0].Cells[6].Value) + "' ", "mLedger");
                    if (BalType.CompareTo("Bill By Bill") == 0)
                    {
                        if (cbVoucherType.Text != "Contra")
                        {
                            pnlDuesAdjustment.Visible = true;
                            fillDueList();
                            dgvDuePending.Focus();
                        }
                    }

                    // The first row's ledger may have changed, so GST vouchers recompute the
                    // Local/Central tax type.
                    if (cbVoucherType.Text == "Journal (GST Inward)" || cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                    {

                        try
                        {
                            int i = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mLedger Join mState on mLedger.SttCode=mState.SttCode Where LdgCode='" +
                                QuoteText(dgv1.Rows[0].Cells[6].Value.ToString()) + "' ", "mLedger"));
                            if (GeneralClass.MainCompanyStateNo == i)
                                TaxType = "Local";
                            else TaxType = "Central";
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("State Not Selected in Ledger Master");
                        }
                    }
                }
                RowEditMode = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads a committed row into the editors for editing; RowIndex &gt;= 0 and the IsNewRow
        /// check skip the header and the blank row. The balance column is not copied back. rowno is
        /// taken from CurrentRow, and LedgerRowModify later writes to that index.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv1.Rows.Count > 1 && e.RowIndex >= 0 && !dgv1.Rows[e.RowIndex].IsNewRow)
            {
                cbTypeDrCr.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtParty.Text = dgv1.Rows[e.RowIndex].Cells[2].Value.ToString();
                txtDebit.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
                txtCredit.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
                CodeParty = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
                RowEditMode = true;
                rowno = dgv1.CurrentRow.Index;
                txtParty.Focus();
            }
        }

        /// <summary>
        /// With only the blank row present (Count 1) the form refreshes without asking; otherwise
        /// the user must confirm. The header and GeneralClass.VoucherType take the new type even
        /// when the user answers No, so rows entered under the old type remain.
        /// </summary>
        private void cbVoucherType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgv1.Rows.Count == 1)
            {
                RefreshForm();
            }
            else
            {
                DialogResult Res;
                Res = MessageBox.Show("Are you sure to Change Voucher ?\n" + " \t" + "IT Will Refresh Form", "Confirm for Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Res == DialogResult.Yes)
                {
                    RefreshForm();
                }
            }
            GeneralClass.VoucherType = cbVoucherType.Text;
            lblHeader.Text = "VOUCHER ENTRY (" + cbVoucherType.Text + ")";
        }

        /// <summary>
        /// A blank amount becomes "0.00", so later Convert.ToDecimal calls on the debit and credit
        /// boxes get a number.
        /// </summary>
        private void txtDebit_Leave(object sender, EventArgs e)
        {
            if (txtDebit.Text == "" || txtDebit.Text == null)
                txtDebit.Text = "0.00";
        }

        private void txtCredit_Leave(object sender, EventArgs e)
        {
            if (txtCredit.Text == "" || txtCredit.Text == null)
                txtCredit.Text = "0.00";
        }

        /// <summary>
        /// Enter moves to the next visible field: GST type first, then GST registration type,
        /// otherwise the voucher date.
        /// </summary>
        private void cbVoucherType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbGstType.Visible)
                    cbGstType.Focus();
                else if (cbGstRegType.Visible)
                    cbGstRegType.Focus();
                else dtpVoucherDate.Focus();
            }
        }

        /// <summary>
        /// Checks the dues rows before the amounts are compared. Every row with a non-empty first
        /// cell needs an invoice number in column 1, and no invoice may be picked twice. Failures
        /// are thrown as exceptions whose text AdjustProcessCompleted shows; for example, invoices
        /// A1, B2 and A1 give 2 distinct values out of 3, so the duplicate message is thrown.
        /// </summary>
        private void ValidaInAjstProcesComp()
        {
            List<string> ValidationList = new List<string>();


            foreach (DataGridViewRow dr in dgvDueSelected.Rows)
            {
                // Rows whose first cell is null or empty are skipped entirely and are not checked
                // for an invoice number.
                if (dr.Cells[0].Value != null && (string)dr.Cells[0].Value != "")
                {
                    if (dr.Cells[1].Value == null || dr.Cells[1].Value.ToString() == "")
                        throw new Exception("Please Check Particulars !!");
                    ValidationList.Add(dr.Cells[1].Value.ToString());
                }
            }

            if (ValidationList.Distinct().Count() != ValidationList.Count())
                throw new Exception("Please Check Duplicate Invoice No. Selected");
        }
        /// <summary>
        /// Closes the dues panel only when the adjusted amounts (column 3 of every dgvDueSelected
        /// row, with empty cells counting as 0) equal the first ledger row's amount. That amount is
        /// the credit if the row is "Cr" and the debit otherwise. For example, row 0 at Cr 1500
        /// with adjustments of 1000 and 500 closes the panel, while 1000 and 400 shows the error
        /// and keeps it open.
        /// </summary>
        private void AdjustProcessCompleted()
        {
            try
            {
                ValidaInAjstProcesComp();
                decimal adjustedTotal = 0;

                for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
                {
                    adjustedTotal += Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value);

                }
                if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Cr") == 0)
                {
                    if (adjustedTotal == Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value))
                    {
                        pnlDuesAdjustment.Visible = false;
                        cbTypeDrCr.Focus();
                    }
                    else
                        MessageBox.Show("Please Check Entry Dr/Cr Adjustment not equal", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (adjustedTotal == Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value))
                    {
                        pnlDuesAdjustment.Visible = false;
                        cbTypeDrCr.Focus();
                    }
                    else
                        MessageBox.Show("Please Check Entry Dr/Cr Adjustment not equal", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The narration is rebuilt from the invoice numbers whether or not the amounts
                // matched: "Ag. " and then each invoice followed by ", ", with no prefix for
                // Journal. For example, INV1 and INV2 give "Ag. INV1, INV2, ". A row with no
                // invoice number throws here and ends in the catch.
                if (dgvDueSelected.Rows.Count > 0)
                {
                    txtNarration.Text = "Ag. ";
                    if (cbVoucherType.Text == "Journal")
                        txtNarration.Text = "";
                    for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
                    {
                        txtNarration.Text = txtNarration.Text + dgvDueSelected.Rows[i].Cells[1].Value.ToString() + ", ";
                    }
                }
            }
            catch (Exception ex)
            {
                // Validation and conversion failures land here as a message box, and the panel
                // stays as it was.
                MessageBox.Show(ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void btnProceed_Click(object sender, EventArgs e)
        {
            AdjustProcessCompleted();
        }


        private void txtVouNoManual_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTypeDrCr.Focus();
        }

        /// <summary>
        /// When the manual voucher number box loses focus, looks for the same number within the
        /// current company and financial year in the table for the selected voucher type. An empty
        /// box skips the check.
        /// </summary>
        private void txtVouNoManual_Leave(object sender, EventArgs e)
        {

            if (txtVouNoManual.Text.Trim() != "")
            {
                bool Found;
                string SQL = string.Empty;
                // Single quotes are doubled here by hand, and by QuoteText for the other values,
                // so each value sits inside its quoted SQL literal.
                string VouManNo = txtVouNoManual.Text.Trim().Replace("'", "''");
                string VoucherNo = txtVoucherNo.Text.Replace("'", "''");
                string CompId = QuoteText(GeneralClass.CompID);
                string FnYrCode = QuoteText(GeneralClass.FnYrCode);



                switch (cbVoucherType.Text)
                {
                    // Receipt and Payment exclude the voucher being edited (RecNo, PayNo), so an
                    // existing voucher keeping its own number is not a duplicate; the other types
                    // have no such exclusion.
                    case "Receipt":
                        SQL = " Select VouManNo from vReceipt where VouManNo='" + VouManNo + "' and  RecNo!='" + VoucherNo + "' and  CompId='" + CompId + "' and FnYrCode='" + FnYrCode + "'  ";
                        break;
                    case "Payment":
                        SQL = "Select VouManNo from vPayment where VouManNo='" + VouManNo + "' and PayNo!='" + VoucherNo + "' and   CompId='" + CompId + "' and FnYrCode='" + FnYrCode + "'  ";
                        break;
                    case "Contra":
                        SQL = "Select VouManNo from vContra where VouManNo='" + VouManNo + "' and CompId='" + CompId + "' and FnYrCode='" + FnYrCode + "'  ";
                        break;
                    // Journal and Journal (Tax Adjustment) both query vJournal, so they share one
                    // set of manual numbers.
                    case "Journal":
                        SQL = "Select VouManNo from vJournal where VouManNo='" + VouManNo + "' and CompId='" + CompId + "' and FnYrCode='" + FnYrCode + "'  ";
                        break;
                    case "Journal (GST Inward)":
                        SQL = "Select VouManNo from vJournalGstInw where VouManNo='" + VouManNo + "' and CompId='" + CompId + "' and FnYrCode='" + FnYrCode + "'  ";
                        break;
                    case "Debit Note":
                        SQL = "Select VouManNo from vCreditNote where VouManNo='" + VouManNo + "' and CompId='" + CompId + "'  and FnYrCode='" + FnYrCode + "' ";
                        break;
                    case "Journal (Tax Adjustment)":
                        SQL = "Select VouManNo from vJournal where VouManNo='" + VouManNo + "' and CompId='" + CompId + "' and FnYrCode='" + FnYrCode + "'  ";
                        break;
                    case "Credit Note":
                        SQL = "Select VouManNo from vDebitNote where VouManNo='" + VouManNo + "' and CompId='" + CompId + "'  and FnYrCode='" + FnYrCode + "' ";
                        break;
                }

                Found = GeneralClass.DataCheck(SQL);
                if (Found)
                {
                    // Focus goes back to the box before the message so the user stays on the
                    // repeated number; the value is not cleared.
                    txtVouNoManual.Focus();
                    MessageBox.Show("This No already exists", "warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Delete removes the current committed row after confirmation and takes its amount off its
        /// own side's total: a "Dr" row subtracts its debit, any other row its credit. The text
        /// totals are recalculated in float from the displayed values, while DrTotal and CrTotal
        /// stay decimal. The running balance and the serials of later rows are not changed.
        /// </summary>
        private void dgv1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DialogResult Res;
                Res = MessageBox.Show("Are you sure to Remove ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Res == DialogResult.Yes && !dgv1.CurrentRow.IsNewRow)
                {
                    if (dgv1.Rows[dgv1.CurrentRow.Index].Cells[1].Value.ToString().CompareTo("Dr") == 0)
                    {
                        DrTotal -= Convert.ToDecimal(dgv1.Rows[dgv1.CurrentRow.Index].Cells[4].Value);
                        txtTotalDr.Text = (float.Parse(txtTotalDr.Text) - Convert.ToSingle(dgv1.Rows[dgv1.CurrentRow.Index].Cells[4].Value)).ToString();
                    }
                    else
                    {
                        CrTotal -= Convert.ToDecimal(dgv1.Rows[dgv1.CurrentRow.Index].Cells[5].Value);
                        txtTotalCr.Text = (float.Parse(txtTotalCr.Text) - Convert.ToSingle(dgv1.Rows[dgv1.CurrentRow.Index].Cells[5].Value)).ToString();
                    }
                    dgv1.Rows.RemoveAt(dgv1.CurrentRow.Index);
                }
            }
        }

        private void cbVoucherEntryType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the entry type moves to the narration.
            if (e.KeyChar == (char)Keys.Enter)
                txtNarration.Focus();
        }

        /// <summary>
        /// Keys for the HSN panel's search box: Down moves into the results, F2 opens the ledger
        /// master as another child of this form's MDI parent, and Enter goes to the tax rate.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvHsnList.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger Ac = new frmLedger();
                Ac.MdiParent = MdiParent;
                Ac.Show();
            }
            else if (e.KeyData == Keys.Enter)
                cbTaxPerHsn.Focus();

        }

        private void ValidationInHsnRowAdd()
        {
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; Convert.ToString
        /// turns null into an empty string. For example, A'B becomes A''B.
        /// </summary>
        private static string QuoteText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Runs the search again on every text change and lists ledgers whose Party starts with the
        /// typed text, sorted by name. The left join keeps ledgers that have no HSN entry, with
        /// their HSN and rate columns empty. The column indexes below follow the select list, and
        /// LdgCode and HsnCode stay in the bound table but hidden.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            SQL = " Select Party as ExpnsService, HsnName AS HsnSacCode, HsnSGSTper AS SGSTper, HsnCGSTper AS CGSTper, HsnIGSTper AS IGSTper, LdgCode, HsnCode from mLedger   Left Join mHsn on mLedger.LdgCode=mHsn.ExpnsLdgCode " +
                  " Where Party like '" + txtSearch.Text.Replace("'", "''") + "%' Order By Party ";

            DataTable DtGrd = GeneralClass.SelectionQuery(SQL);
            dgvHsnList.DataSource = DtGrd;
            dgvHsnList.Columns[0].Width = 400;
            dgvHsnList.Columns[1].Width = 200;
            dgvHsnList.Columns[2].Width = 80;
            dgvHsnList.Columns[3].Width = 80;
            dgvHsnList.Columns[4].Width = 80;
            dgvHsnList.Columns[5].Visible = false;
            dgvHsnList.Columns[6].Visible = false;
        }

        /// <summary>
        /// Enter copies the chosen ledger name into the search box, which triggers
        /// txtSearch_TextChanged again with that name as the prefix, and then moves to the tax
        /// rate. F2 opens the HSN master.
        /// </summary>
        private void dgvHsnList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtSearch.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmHsnMaster Ac = new frmHsnMaster();
                Ac.MdiParent = MdiParent;
                Ac.Show();
            }
            else if (e.KeyData == Keys.Enter)
            {
                txtSearch.Text = dgvHsnList.CurrentRow.Cells[0].Value.ToString();
                cbTaxPerHsn.Focus();
            }
        }

        private void dgvHsnList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void dgvHsnList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index is not a data row and is ignored.
            if (e.RowIndex < 0)
                return;
            else
            {
                // Reads the ledger name from the row entered in dgvHsnList itself; its blank new row
                // gives an empty name.
                Pname = Convert.ToString(dgvHsnList.Rows[e.RowIndex].Cells[0].Value);
            }
        }

        private void txtHsnAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                txtSearch.Focus();
        }

        /// <summary>
        /// Turns each row of dgvHsnAdded into dgv1 rows, treating the entered amount as
        /// tax-inclusive. The expense ledger gets the taxable part, and the tax goes to SGST and
        /// CGST ledgers (Local) or one IGST ledger (Central), looked up in mTax by purchase rate.
        /// TaxType must already be set by the first-row handling. It then adds one dgvTaxDetails
        /// line per distinct rate, appending to both grids without clearing them first.
        /// </summary>
        private void btnProceedHsn_Click(object sender, EventArgs e)
        {
            List<decimal> DclVal = new List<decimal>();

            for (int i = 0; i < dgvHsnAdded.RowCount; i++)
            {
                decimal DcTaxPer = Convert.ToDecimal(dgvHsnAdded.Rows[i].Cells["DcTaxPerHsn"].Value);
                decimal DcAmount = Convert.ToDecimal(dgvHsnAdded.Rows[i].Cells["DcLedgAmount"].Value);
                // DcTaxAmt holds the taxable value: amount × 100 / (rate + 100), rounded to 2
                // places. For example, 1180 at 18% gives 1180 × 100 / 118 = 1000.00.
                decimal DcTaxAmt = Math.Round((Convert.ToDecimal(dgvHsnAdded.Rows[i].Cells["DcLedgAmount"].Value) * 100) / (DcTaxPer + 100), 2);

                DclVal.Add(DcTaxPer);

                dgv1.Rows.Add();
                // RowCount - 2 addresses the row just added, because the grid's last row is the
                // blank new row; the serial is set to RowCount after the add.
                dgv1.Rows[dgv1.RowCount - 2].Cells[0].Value = dgv1.RowCount;
                dgv1.Rows[dgv1.RowCount - 2].Cells[1].Value = "Dr";
                dgv1.Rows[dgv1.RowCount - 2].Cells[2].Value = dgvHsnAdded.Rows[i].Cells["DcLedger"].Value;
                dgv1.Rows[dgv1.RowCount - 2].Cells[3].Value = "";
                dgv1.Rows[dgv1.RowCount - 2].Cells[4].Value = DcTaxAmt;
                dgv1.Rows[dgv1.RowCount - 2].Cells[5].Value = 0d;
                dgv1.Rows[dgv1.RowCount - 2].Cells[6].Value = dgvHsnAdded.Rows[i].Cells["DcLedgCode"].Value;
                if (dgvHsnAdded.Rows[i].Cells["DcHsnCode"].Value != null)
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcHsnCodeMain"].Value = dgvHsnAdded.Rows[i].Cells["DcHsnCode"].Value;
                else dgv1.Rows[dgv1.RowCount - 2].Cells["DcHsnCodeMain"].Value = "";

                // Local: the tax is split in half between the ledger linked through mTax.Tax and
                // the one linked through CgstTaxCode. Continuing 1180 and 1000, each gets (1180 -
                // 1000) / 2 = 90.00.
                if (TaxType.Equals("Local"))
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[dgv1.RowCount - 2].Cells[0].Value = dgv1.RowCount;
                    dgv1.Rows[dgv1.RowCount - 2].Cells[1].Value = "Dr";
                    dgv1.Rows[dgv1.RowCount - 2].Cells[2].Value = GeneralClass.FindCode(" Select Party as SgstTaxLedger from mTax Join mLedger on mTax.Tax=mLedger.LdgCode Where TaxPer=" + DcTaxPer + " and TaxType='Purchase' and TaxName like '%GST%' ", "mTax");
                    dgv1.Rows[dgv1.RowCount - 2].Cells[4].Value = Math.Round((Convert.ToDecimal(DcAmount) - DcTaxAmt) / 2, 2);
                    dgv1.Rows[dgv1.RowCount - 2].Cells[5].Value = 0d;
                    dgv1.Rows[dgv1.RowCount - 2].Cells[6].Value = GeneralClass.FindCode(" Select Tax AS SgstTaxCode from mTax Where TaxPer=" + DcTaxPer + " and TaxType='Purchase' ", "mTax");
                    dgv1.Rows[dgv1.RowCount - 2].Cells[7].Value = "";

                    dgv1.Rows.Add();
                    dgv1.Rows[dgv1.RowCount - 2].Cells[0].Value = dgv1.RowCount;
                    dgv1.Rows[dgv1.RowCount - 2].Cells[1].Value = "Dr";
                    dgv1.Rows[dgv1.RowCount - 2].Cells[2].Value = GeneralClass.FindCode(" Select Party as SgstTaxLedger from mTax Join mLedger on mTax.CgstTaxCode=mLedger.LdgCode Where TaxPer=" + DcTaxPer + " and TaxType='Purchase' and TaxName like '%GST%' ", "mTax");
                    dgv1.Rows[dgv1.RowCount - 2].Cells[4].Value = Math.Round((Convert.ToDecimal(DcAmount) - DcTaxAmt) / 2, 2);
                    dgv1.Rows[dgv1.RowCount - 2].Cells[5].Value = 0d;
                    dgv1.Rows[dgv1.RowCount - 2].Cells[6].Value = GeneralClass.FindCode(" Select CgstTaxCode from mTax Where TaxPer=" + DcTaxPer + " and TaxType='Purchase' and TaxName like '%GST%' ", "mTax");
                    dgv1.Rows[dgv1.RowCount - 2].Cells[7].Value = "";
                }
                else
                {
                    // Central: the whole tax goes to the IGST ledger, 180.00 in the same example.
                    dgv1.Rows.Add();
                    dgv1.Rows[dgv1.RowCount - 2].Cells[0].Value = dgv1.RowCount;
                    dgv1.Rows[dgv1.RowCount - 2].Cells[1].Value = "Dr";
                    dgv1.Rows[dgv1.RowCount - 2].Cells[2].Value = GeneralClass.FindCode(" Select Party as SgstTaxLedger from mTax Join mLedger on mTax.IgstTaxCode=mLedger.LdgCode Where TaxPer=" + DcTaxPer + " and TaxType='Purchase' and TaxName like '%GST%' ", "mTax");
                    dgv1.Rows[dgv1.RowCount - 2].Cells[4].Value = Math.Round(Convert.ToDecimal(DcAmount) - DcTaxAmt, 2);
                    dgv1.Rows[dgv1.RowCount - 2].Cells[5].Value = 0d;
                    dgv1.Rows[dgv1.RowCount - 2].Cells[6].Value = GeneralClass.FindCode(" Select IgstTaxCode from mTax Where TaxPer=" + DcTaxPer + " and TaxType='Purchase' and TaxName like '%GST%' ", "mTax");
                    dgv1.Rows[dgv1.RowCount - 2].Cells[7].Value = "";
                }
                pnlHsn.Visible = false;

                // Totals are rebuilt after each source row from all committed dgv1 rows.
                DrTotal = 0;
                CrTotal = 0;

                for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                {
                    DrTotal = DrTotal + Convert.ToDecimal(dgv1.Rows[j].Cells[4].Value);
                    CrTotal = CrTotal + Convert.ToDecimal(dgv1.Rows[j].Cells[5].Value);
                }
                txtTotalDr.Text = DrTotal.ToString();
                txtTotalCr.Text = CrTotal.ToString();
            }

            // For Tax Details below

            DclVal = DclVal.Distinct().ToList();

            // One tax details line per distinct rate: the amounts at that rate are summed and then
            // split into taxable value and tax as above, and the last column is set to 0. For
            // example, 1180 and 590 at 18% total 1770, giving 1500.00 taxable and 270.00 tax.
            for (int i = 0; i < DclVal.Count; i++)
            {
                decimal DcTaxAmt = 0; decimal DcToalAmt = 0;
                for (int j = 0; j < dgvHsnAdded.Rows.Count; j++)
                {
                    if (Convert.ToDecimal(dgvHsnAdded.Rows[j].Cells["DcTaxPerHsn"].Value) == DclVal[i])
                        DcToalAmt = DcToalAmt + Convert.ToDecimal(dgvHsnAdded.Rows[j].Cells["DcLedgAmount"].Value);
                }
                DcTaxAmt = Math.Round((DcToalAmt * 100) / (DclVal[i] + 100), 2);
                dgvTaxDetails.Rows.Add();

                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[0].Value = GeneralClass.FindCode(" Select TaxName from mTax Where TaxPer=" + DclVal[i] + " and TaxType='Purchase' and TaxName like '%GST%' ", "mTax");
                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[1].Value = DcTaxAmt;
                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[2].Value = Math.Round(DcToalAmt - DcTaxAmt, 2);
                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[3].Value = DclVal[i];
                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[4].Value = 0;

            }
            // If the dues grid is showing, focus returns to it so adjustment can continue.
            if (dgvDueSelected.Visible)
                dgvDueSelected.Focus();
        }

        /// <summary>
        /// Tax detail lines can be deleted only on GST inward journals, after confirmation; the
        /// dgv1 rows built alongside them stay.
        /// </summary>
        private void dgvTaxDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                if (cbVoucherType.Text.Trim().Equals("Journal (GST Inward)"))
                {
                    DialogResult Res;
                    Res = MessageBox.Show("Do You Want To Delete Selected Row ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Res == DialogResult.Yes)
                        dgvTaxDetails.Rows.RemoveAt(dgvTaxDetails.CurrentRow.Index);
                }
            }
        }
    }
}
