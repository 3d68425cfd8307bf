/*
 * Handles choosing a party on the sale form and listing saved documents. When the party box loses
 * focus or a row is picked in the party lookup grid, the party's ledger code, discount,
 * transporter, credit days, GST type, state number and last-used tax and excise are loaded into
 * form fields. The grid handler then runs CreditFollowUp, which reads the CodeParty value just
 * set, compares open bills, overdue invoices and closing balance with the ledger's limits, and
 * warns or calls RefreshForm. fillGrid binds dgvList to invoices or challans for the current
 * company and financial year.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Security.Cryptography;
namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// If a ledger was just created, dtAllLedgers is reloaded first so the new party can be
        /// found. The party is matched by exact text on the Party column; when nothing matches,
        /// First() throws, the exception is ignored, and CodeParty, discount and transporter keep
        /// their previous values.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            if (NewLedgerCreated) fillAllLedgers();

            try
            {
                CodeParty = dtAllLedgers.AsEnumerable().Where(r => r["Party"].ToString() == txtParty.Text).Select(d => d["LdgCode"].ToString()).First();
                // Discount and transporter are read by the code found above, so if two ledgers
                // share a party name, the first matching row decides all three values.
                txtDiscountPer.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["BillDiscPer"].ToString()).First();
                cbTransporter.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["Transporter"].ToString()).First();
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Recomputes the sale scheme after the quantity changes; any exception is ignored, so
        /// leaving the field is never blocked.
        /// </summary>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            try
            {
                fillSaleScheme();
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Only the Enter key acts; every other key press is ignored here.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {
                // The party name is read from the first cell of the row just above the grid's
                // current row.
                int i = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[i].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
                // Ledger details are re-read from mLedger by party name rather than taken from
                // dtAllLedgers. Single quotes are doubled so that names containing an apostrophe
                // still match. Rows[0] expects at least one matching ledger.
                SQL = " Select LdgCode, CrDays, CalcType, SttCode, LdgGstType from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable dtParty = new DataTable();
                dtParty = GeneralClass.SelectionQuery(SQL);
                // Positional columns follow the select list: 0 is LdgCode, 1 is CrDays, 2 is
                // CalcType.
                CodeParty = dtParty.Rows[0][0].ToString();
                txtDueDays.Text = dtParty.Rows[0][1].ToString();
                CalcuType = dtParty.Rows[0][2].ToString();

                lblGstType.Text = dtParty.Rows[0]["LdgGstType"].ToString();
                LedgerGstType = dtParty.Rows[0]["LdgGstType"].ToString();

                try
                {
                    // The state number comes from the ledger's SttCode; if the result cannot be
                    // converted to an integer, a warning is shown and StateNo keeps its earlier
                    // value.
                    int Code = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mState Where SttCode='" + dtParty.Rows[0]["SttCode"].ToString().Replace("'", "''") + "' ", "mState"));
                    StateNo = Code;
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("State Not Selected In Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                try
                {
                    // The tax box defaults to the tax on this party's most recent invoice, taking
                    // the first row of a date-descending list. A party with no earlier sale makes
                    // Rows[0] throw, and cbTax keeps its current text.
                    SQL = " Select TaxName from tSale Join mTax on tSale.SalTaxCode=mTax.TaxCode Where SalLdgCode='" + CodeParty.Replace("'", "''") + "' Order By SalInvoiceDate Desc ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    cbTax.Text = dt.Rows[0][0].ToString();
                }
                catch (Exception Ex)
                {
                }
                try
                {
                    // Excise is defaulted in the same way, from the party's most recent invoice.
                    SQL = " Select ExciseName from tSale Join mExcise on tSale.SalExcCode=mExcise.ExcCode Where SalLdgCode='" + CodeParty.Replace("'", "''") + "' Order By SalInvoiceDate Desc ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    cbExcise.Text = dt.Rows[0][0].ToString();
                }
                catch (Exception Ex)
                {
                }
                // The discount is read again from mLedger and overwrites whatever txtParty_Leave
                // put in the box.
                txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");

                // These settings are compared as the string "True". The DL and GST checks only
                // show a warning; the selection still goes ahead.
                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    String DLNo;
                    DLNo = GeneralClass.FindCode("Select DLNo from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                    if (DLNo.Trim().CompareTo("") == 0) MessageBox.Show("D.L.No. not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                if (GeneralClass.TinCheckReqrd == "True")
                {
                    String GSTNo;
                    GSTNo = GeneralClass.FindCode("Select GSTNo from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                    if (GSTNo.Trim().CompareTo("") == 0) MessageBox.Show("GSTNo No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                // SezAppliedOnSelectedLedger is set only when mLedger2 has a row for this ledger;
                // otherwise it keeps the value from the previously selected party.
                if (GeneralClass.SezSupplyReqrd == true)
                {
                    SQL = " Select LdgSezApplicable from mLedger2 Where LdgCode='" + CodeParty.Replace("'", "''") + "' ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);

                    if (dt != null && dt.Rows.Count > 0)
                        SezAppliedOnSelectedLedger = Convert.ToBoolean(dt.Rows[0]["LdgSezApplicable"]);
                }

                // Credit checks and the pending challan/order check run only while StatusCheck is
                // false.
                if (StatusCheck == false)
                {
                    CreditFollowUp();
                    CheckPendingChallanOrOrder();
                }
                // When the MR box is hidden, focus moves to the company box and its first item is
                // selected.
                if (cbMR.Visible == false)
                {
                    cbCompany.Focus();
                    cbCompany.SelectedIndex = 0;
                }
                else
                    cbMR.Focus();
            }
        }
        /// <summary>
        /// Runs up to three checks against CodeParty. The bill-count and bill-age checks apply only
        /// to ledgers whose BalanceType is "Bill By Bill"; the credit-limit check runs for every
        /// balance type. If any lookup or conversion throws, the remaining checks are abandoned
        /// without a message.
        /// </summary>
        private void CreditFollowUp()
        {
            try
            {
                BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    String SqlCredit;
                    // Each result row is one unpaid invoice of this party in the current company:
                    // debits minus credits, grouped by invoice and kept only when positive. For
                    // example, debit 1000 and credit 400 leaves 600, so the invoice is kept; debit
                    // 1000 and credit 1000 leaves 0, so it is dropped.
                    SqlCredit = " Select PlaInvoiceNo, SUM(PlaDebit)-SUM(PlaCredit) from tParLedgBillAdjust where PlaLdgCode='"
                        + CodeParty.Replace("'", "''") + "' and  CompId='" + GeneralClass.CompID + "' Group by PlaInvoiceNo having (SUM(PlaDebit)-SUM(PlaCredit)) >0 ";
                    DataTable dtCredit = new DataTable();

                    dtCredit = SelectionQuery(SqlCredit);
                    NoOfBillsAllowd = Convert.ToInt32(GeneralClass.FindCode("Select CreditBills from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger"));

                    // A CreditBills value of 0 means there is no bill-count limit. With 3 allowed
                    // and 3 open bills, 3 >= 3 triggers the warning.
                    if (NoOfBillsAllowd != 0 && dtCredit.Rows.Count >= NoOfBillsAllowd)
                    {

                        String FllwUp = GeneralClass.FindCode("Select FollowUp from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");

                        // The FollowUp value "Inform Only" only warns; any other value warns and
                        // then resets the form through RefreshForm.
                        if (FllwUp.Trim().CompareTo("Inform Only") == 0)

                            MessageBox.Show("Party has crossed Maximum Credit Bills allowed (" + NoOfBillsAllowd + ") ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        else
                        {
                            MessageBox.Show("Party has crossed Maximum Credit Bills allowed (" + NoOfBillsAllowd + ") ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            RefreshForm();
                        }

                    }
                    else
                    {

                        // The bill-age check runs only when the count limit was not hit, and a
                        // CrDays value of 0 turns it off.
                        int CreditDays = Convert.ToInt32(GeneralClass.FindCode("Select CrDays from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger"));
                        if (CreditDays != 0)
                        {
                            var CreditBillsList = dtCredit.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();

                            for (int i = 0; i < CreditBillsList.Count; i++)
                            {
                                // The date of each open bill is looked up in tSale by invoice
                                // number, party and company.
                                DateTime InvoiceDate = Convert.ToDateTime(GeneralClass.FindCode("Select SalInvoiceDate from tSale Where SalInvoiceNo='" + CreditBillsList[i].ToString().Replace("'", "''") + "' and SalLdgCode='" + CodeParty.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tSale"));
                                // With CreditDays 30, an invoice dated 45 days ago falls before
                                // now minus 30 days and counts as overdue; one dated 10 days ago
                                // does not. The cutoff includes the current time of day.
                                if (InvoiceDate < DateTime.Now.AddDays(-CreditDays))
                                {
                                    String FllwUp = GeneralClass.FindCode("Select FollowUp from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");

                                    if (FllwUp.Trim().CompareTo("Inform Only") == 0)
                                    {
                                        MessageBox.Show("Party has crossed Maximum Credit Days allowed (" + CreditDays + ") ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        // With "Inform Only", the loop stops at the first overdue
                                        // bill, so the warning shows once. The other branch does
                                        // not break, so it warns and calls RefreshForm again for
                                        // each further overdue bill.
                                        break;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Party has crossed Maximum Credit Days allowed (" + CreditDays + ") ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        RefreshForm();
                                    }
                                }
                            }
                        }
                    }

                }

                // For Checking Credit Limit
                Decimal Closing = Convert.ToDecimal(GeneralClass.FindCode("Select (SUM(PLsTotal)+SUM(PLDebit))-(SUM(PLpTotal)+SUM(PLCredit)) from tPartyLedger Where PLLdgCode='" +
                  CodeParty.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tPartyLedger"));
                // Closing is (PLsTotal + PLDebit) − (PLpTotal + PLCredit) summed over the party's
                // rows in this company. For example, (50000 + 2000) − (10000 + 30000) = 12000, and
                // a limit of 10000 then triggers the warning.
                Decimal CreditLimit = Convert.ToDecimal(GeneralClass.FindCode("Select CrLimit from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger"));

                if (Closing >= CreditLimit)
                {
                    // A CrLimit of 0 disables the check; without this guard, any closing balance
                    // of zero or more would be flagged.
                    if (CreditLimit != 0)
                    {
                        String FllwUp = GeneralClass.FindCode("Select FollowUp from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");

                        if (FllwUp.Trim().CompareTo("Inform Only") == 0)

                            MessageBox.Show("Party has crossed Credit Limit ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        else
                        {
                            MessageBox.Show("Party has crossed Credit Limit ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            RefreshForm();
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Clears the entry grid dgv1, then rebinds dgvList. Selected index 0 lists tSale invoices;
        /// any other index lists tSaleChallan challans.
        /// </summary>
        private void fillGrid()
        {
            dgv1.Rows.Clear();
            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                // When MultiSeries is "False", all series are listed; otherwise only invoices in
                // the selected bill series are shown.
                if (GeneralClass.MultiSeries == "False")
                    SQL = " Select SalInvoiceNo, SalInvoiceDate, SalSaleType, SalPayType, Party, Place, District, SalGrandTotal, SalCashPName,  Convert(varchar(3),SalModifyNo) as Modified, Convert(varchar(3),SalPrintNo) as Prints from tSale Join V_ParMas on  tSale.SalLdgCode=V_ParMas.LdgCode Where tSale.CompId='" + GeneralClass.CompID + "'  and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SalInvoiceNo desc ";
                else
                    SQL = " Select SalInvoiceNo, SalInvoiceDate, SalSaleType, SalPayType, Party, Place, District, SalGrandTotal, SalCashPName,  Convert(varchar(3),SalModifyNo) as Modified, Convert(varchar(3),SalPrintNo) as Prints from tSale Join V_ParMas on  tSale.SalLdgCode=V_ParMas.LdgCode Where tSale.CompId='" + GeneralClass.CompID + "'  and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalSeries='" + cbBillSeries.Text.Replace("'", "''") + "' Order By SalInvoiceNo desc ";

                DataTable dt = SelectionQuery(SQL);
                dgvList.DataSource = dt;

                String CashName;
                String CardName;
                String PaytmName;
                // The names of the cash, card and Paytm ledgers are fetched so that rows billed to
                // those general ledgers can show the customer name stored in SalCashPName, which
                // is column 8.
                CashName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ", "mLedger");
                CardName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ", "mLedger");
                PaytmName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' ", "mLedger");
                if (dt.Rows.Count > 0)
                {
                    // Grid rows are read together with dt rows at the same index, which relies on
                    // the grid showing the bound table in its original order.
                    for (int i = 0; i < dgvList.Rows.Count; i++)
                    {
                        // The Party cell is replaced only when the pay type matches the ledger
                        // (Cash with the cash ledger, Card with the card ledger, Paytm with the
                        // Paytm ledger) and SalCashPName is not blank. Cheque rows are replaced
                        // whatever the party is.
                        if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(CashName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Cash") == 0)
                        {
                            if (dt.Rows[i][8].ToString().Trim() != "")
                                dgvList.Rows[i].Cells[4].Value = dt.Rows[i][8].ToString();
                        }
                        else if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(CardName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Card") == 0)
                        {
                            if (dt.Rows[i][8].ToString().Trim() != "")
                                dgvList.Rows[i].Cells[4].Value = dt.Rows[i][8].ToString();
                        }
                        else if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(PaytmName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Paytm") == 0)
                        {
                            if (dt.Rows[i][8].ToString().Trim() != "")
                                dgvList.Rows[i].Cells[4].Value = dt.Rows[i][8].ToString();
                        }
                        else if (dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Cheque") == 0)
                        {
                            if (dt.Rows[i][8].ToString().Trim() != "")
                                dgvList.Rows[i].Cells[4].Value = dt.Rows[i][8].ToString();
                        }
                        // The SQL returns modify and print counts as varchar(3); a count of 0 is
                        // shown as "X".
                        if (Convert.ToInt32(dgvList.Rows[i].Cells[9].Value) == 0)
                            dgvList.Rows[i].Cells[9].Value = "X";

                        if (Convert.ToInt32(dgvList.Rows[i].Cells[10].Value) == 0)
                            dgvList.Rows[i].Cells[10].Value = "X";

                        // Invoices whose sale type is "CANCEL" are drawn in white text on red.
                        if (dgvList.Rows[i].Cells[2].Value.ToString().Trim().CompareTo("CANCEL") == 0)
                        {
                            dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                        }
                    }
                }
                // Headers, widths and alignment are set after binding because the columns are
                // generated from the DataTable. The helper name column 8 is hidden.
                dgvList.Columns[0].HeaderText = "Invoice No."; dgvList.Columns[0].Width = 98;
                dgvList.Columns[1].HeaderText = "Inv. Date"; dgvList.Columns[1].Width = 85;
                dgvList.Columns[2].HeaderText = "Sale Type"; dgvList.Columns[2].Width = 80;
                dgvList.Columns[3].HeaderText = "Payment"; dgvList.Columns[3].Width = 70;
                dgvList.Columns[4].HeaderText = "Party "; dgvList.Columns[4].Width = 355;
                dgvList.Columns[5].HeaderText = "Place"; dgvList.Columns[5].Width = 101;
                dgvList.Columns[6].HeaderText = "District"; dgvList.Columns[6].Width = 101;
                dgvList.Columns[7].HeaderText = "Bill Amount"; dgvList.Columns[7].Width = 100;
                dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvList.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvList.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvList.Columns[8].Visible = false;
            }
            else
            {
                // The challan list has no series filter and no customer-name substitution, and it
                // sorts by challan number, newest first.
                SQL = " Select  SchChallanNo, SchChallanDate, SchSaleType, SchPayType, Party, Place, District, SchGrandTotal from tSaleChallan Join V_ParMas  on tSaleChallan.SchLdgCode=V_ParMas.LdgCode Where tSaleChallan.CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  Order By SchChallanNo desc ";
                DataTable dt = SelectionQuery(SQL);
                dgvList.DataSource = dt;
                dgvList.Columns[0].HeaderText = "Challan No."; dgvList.Columns[0].Width = 80;
                dgvList.Columns[1].HeaderText = "Chal. Date"; dgvList.Columns[1].Width = 85;
                dgvList.Columns[2].HeaderText = "Sale Type"; dgvList.Columns[2].Width = 80;
                dgvList.Columns[3].HeaderText = "Pay Type"; dgvList.Columns[3].Width = 80;
                dgvList.Columns[4].HeaderText = "Party "; dgvList.Columns[4].Width = 370;
                dgvList.Columns[5].HeaderText = "Place"; dgvList.Columns[5].Width = 110;
                dgvList.Columns[6].HeaderText = "District"; dgvList.Columns[6].Width = 110;
                dgvList.Columns[7].HeaderText = "Bill Amount"; dgvList.Columns[7].Width = 100;
                dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }


    }
}
