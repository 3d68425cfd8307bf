/*
 * Loads saved sales invoices and sale challans back into the hotel sale form, lists them for
 * picking, and warns when a party is over its credit limits. fillGrid fills dgvList with invoices
 * or challans, depending on cbSaTypeBCH. Double-clicking a row passes its number to BillOpen. The
 * fill methods then copy header fields, line items, tax rows and excise rows into the form's
 * controls and grids. These methods share form fields: SQL holds the last query text, rowcount
 * holds the row count from the last loader that ran, CodeParty holds the party code, and Taxes and
 * Excises are name-keyed tables. Every query is built by joining strings, with SqlText doubling
 * any quotes in the values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DRATAVIO;
namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {
        /// <summary>
        /// Runs two credit checks on the party in CodeParty: a count of unpaid bills, then a ledger
        /// balance. Both checks run only for parties whose balance type is "Bill By Bill". A limit
        /// of zero turns its check off. Any exception, such as a lookup returning text that cannot
        /// be converted to a number, ends the method silently with no message.
        /// </summary>
        private void CreditFollowUp()
        {
            try
            {
                // BalType is a form field, so the balance type read here stays in place for other
                // code after this method returns. The match is exact, so any other value skips the
                // credit-limit check as well.
                BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + SqlText(CodeParty) + "' ", "mLedger");
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    // Groups the adjustment rows by invoice and keeps only invoices whose debits
                    // exceed their credits. Each row left in the result is one bill that still has
                    // an amount due.
                    string StrSql = " Select PlaInvoiceNo,sum(PlaDebit)-sum(PlaCredit) from tParLedgBillAdjust where PlaLdgCode='" + SqlText(CodeParty) + "' group by PlaInvoiceNo ";
                    StrSql = StrSql + " having (SUM(PlaDebit)-SUM(PlaCredit)) >0 ";
                    DataTable dt = new DataTable();
                    dt = SelectionQuery(StrSql);
                    // NoOfBillsAllowd is a form field that keeps the party's CreditBills value
                    // after this method returns.
                    NoOfBillsAllowd = Convert.ToInt32(GeneralClass.FindCode("Select CreditBills from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger"));
                    // The test is "at or above" the limit, so reaching the limit already warns.
                    // For example, with CreditBills 3 and three open bills, 3 >= 3 triggers the
                    // message.
                    if (dt.Rows.Count >= NoOfBillsAllowd)
                    {
                        // A CreditBills value of zero means no bill-count limit, so nothing is
                        // shown.
                        if (NoOfBillsAllowd != 0)
                        {
                            // FollowUp is compared after trimming. "Inform Only" just shows the
                            // message. Every other value shows the same message and then calls
                            // RefreshForm.
                            string StrFlag = GeneralClass.FindCode("Select FollowUp from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger");
                            if (StrFlag.Trim().CompareTo("Inform Only") == 0)
                                MessageBox.Show("Party has crossed Maximum Credit Bills allowed ('" + NoOfBillsAllowd + "') ");
                            else
                            {
                                MessageBox.Show("Party has crossed Maximum Credit Bills allowed ('" + NoOfBillsAllowd + "') ");
                                RefreshForm();
                            }
                        }
                    }
                    // The balance is the sum of PLsTotal and PLDebit, minus the sum of PLpTotal
                    // and PLCredit, over all of the party's ledger rows. For example, 5000 + 200 -
                    // (0 + 1500) = 3700, which breaches a CrLimit of 3500. The values are held as
                    // float, so very large amounts lose precision.
                    float PartyBalance = Convert.ToSingle(GeneralClass.FindCode("Select (SUM(PLsTotal)+SUM(PLDebit))-(SUM(PLpTotal)+SUM(PLCredit)) from tPartyLedger Where PLLdgCode='" + SqlText(CodeParty) + "' ", "tPartyLedger"));
                    float PartyCrLimit = Convert.ToSingle(GeneralClass.FindCode("Select CrLimit from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger"));
                    // As with the bill count, being exactly at the limit counts as crossing it.
                    // This check still runs even if the bill-count branch has already called
                    // RefreshForm.
                    if (PartyBalance >= PartyCrLimit)
                    {
                        // A CrLimit of zero means no limit. The FollowUp lookup below picks the
                        // action the same way as the bill-count check.
                        if (PartyCrLimit != 0)
                        {
                            string StrFlag = GeneralClass.FindCode("Select FollowUp from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger");
                            if (StrFlag.Trim().CompareTo("Inform Only") == 0)
                                MessageBox.Show("Party has crossed Credit Limit ");
                            else
                            {
                                MessageBox.Show("Party has crossed Credit Limit ");
                                RefreshForm();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the pick list dgvList with saved invoices or challans, newest number first. The
        /// list is bound directly to the query result, and headers and widths are set after
        /// binding.
        /// </summary>
        private void fillGrid()
        {
            // Clears the line-item grid before listing, so fillModifiedGrid and
            // fillModifiedGridChallan can write rows from index 0 onward.
            dgv1.Rows.Clear();
            // Index 0 of cbSaTypeBCH lists invoices from tSale. Any other index lists challans
            // from tSaleChallan.
            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                SQL = " Select  SalInvoiceNo,SalInvoiceDate,SalSaleType,SalPayType,Party,Place,District,SalGrandTotal,SalCashPName from tSale join V_ParMas" +
                               "  on tSale.SalLdgCode=V_ParMas.LdgCode Where tSale.CompId='" + GeneralClass.CompID + "' order by SalInvoiceNo desc";
                DataTable dt = SelectionQuery(SQL);
                dgvList.DataSource = dt;
                // For a cash sale, the party name from V_ParMas reads "CASH". The loop replaces it
                // with the buyer name stored on the sale in column 8. This relies on the bound
                // grid rows matching the table rows one to one and in the same order.
                if (dt.Rows.Count > 0)
                {
                    int i = 0;
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        // Column 4 here is the Party column of the select list, not SalPayType.
                        // The test is an exact, case-sensitive match after trimming.
                        if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo("CASH") == 0)
                        {
                            dgvList.Rows[i].Cells[4].Value = dt.Rows[i][8].ToString();
                        }
                        i++;
                    }
                }
                dgvList.Columns[0].HeaderText = "Invoice No.";
                dgvList.Columns[0].Width = 98;
                dgvList.Columns[1].HeaderText = "Inv. Date";
                dgvList.Columns[1].Width = 85;
                dgvList.Columns[2].HeaderText = "Sale Type";
                dgvList.Columns[2].Width = 80;
                dgvList.Columns[3].HeaderText = "Payment";
                dgvList.Columns[3].Width = 70;
                dgvList.Columns[4].HeaderText = "Party ";
                dgvList.Columns[4].Width = 355;
                dgvList.Columns[5].HeaderText = "Place";
                dgvList.Columns[5].Width = 101;
                dgvList.Columns[6].HeaderText = "District";
                dgvList.Columns[6].Width = 101;
                dgvList.Columns[7].HeaderText = "Bill Amount";
                dgvList.Columns[7].Width = 100;
                dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Column 8 only supplies the cash buyer name for the swap above, so it is hidden.
                dgvList.Columns[8].Visible = false;
            }
            else
            {
                // The challan list has only eight columns, with no cash-name column, so the CASH
                // party swap is not done for challans.
                SQL = " Select  SchChallanNo,SchChallanDate,SchSaleType,SchPayType,Party,Place,District,SchGrandTotal from tSaleChallan join V_ParMas" +
                               "  on tSaleChallan.SchLdgCode=V_ParMas.LdgCode Where tSaleChallan.CompId='" + GeneralClass.CompID + "' order by SchChallanNo desc";
                DataTable dt = SelectionQuery(SQL);
                dgvList.DataSource = dt;
                dgvList.Columns[0].HeaderText = "Challan No.";
                dgvList.Columns[0].Width = 80;
                dgvList.Columns[1].HeaderText = "Chal. Date";
                dgvList.Columns[1].Width = 85;
                dgvList.Columns[2].HeaderText = "Sale Type";
                dgvList.Columns[2].Width = 80;
                dgvList.Columns[3].HeaderText = "Pay Type";
                dgvList.Columns[3].Width = 80;
                dgvList.Columns[4].HeaderText = "Party ";
                dgvList.Columns[4].Width = 370;
                dgvList.Columns[5].HeaderText = "Place";
                dgvList.Columns[5].Width = 110;
                dgvList.Columns[6].HeaderText = "District";
                dgvList.Columns[6].Width = 110;
                dgvList.Columns[7].HeaderText = "Bill Amount";
                dgvList.Columns[7].Width = 100;
                dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Loads one tSale header into the form's controls by column position from "select *". The
        /// indexes follow tSale's column order, which the trailing comments name. If no row
        /// matches, Rows[0] throws, and the catch shows the exception message.
        /// </summary>
        public void fillSale(string BlNo)
        {
            try
            {
                // Matches on both the invoice number and GeneralClass.CompID, because invoice
                // numbers are looked up per company.
                SQL = "select * from tSale  where SalInvoiceNo='" + SqlText(BlNo) + "' and CompId='" + GeneralClass.CompID + "' ";
                DataTable Billdt = SelectionQuery(SQL);

                txtSno.Text = Billdt.Rows[0][1].ToString(); //SalSerialNo
                string Str1 = Billdt.Rows[0][2].ToString().Trim();
                // Only the exact text "Retail" selects index 0. Any other stored sale type,
                // including blank, selects index 1. The pay type below works the same way, with
                // "Cash" selecting index 0.
                if (Str1.CompareTo("Retail") == 0)
                    cbInvoiceType.SelectedIndex = 0;
                else
                    cbInvoiceType.SelectedIndex = 1;

                string Str2 = Billdt.Rows[0][3].ToString().Trim();
                if (Str2.CompareTo("Cash") == 0)
                    cbPayType.SelectedIndex = 0;
                else
                    cbPayType.SelectedIndex = 1;

                txtInvoice.Text = Billdt.Rows[0][4].ToString(); //SalInvocieNo
                dtpInvoiceDate.Value = Convert.ToDateTime(Billdt.Rows[0][5]); //SalInvoiceDate
                CodeParty = Billdt.Rows[0][6].ToString(); //SalLdgCode

                txtOrderNo.Text = Billdt.Rows[0][7].ToString(); //SalOrderNo
                dtpOrderDate.Value = Convert.ToDateTime(Billdt.Rows[0][8]); //SalOrderDate
                txtChallanNo.Text = Billdt.Rows[0][9].ToString(); //SalChallanNo
                // A challan field that holds several comma-separated challan numbers is locked, so
                // the list cannot be edited as if it were one number.
                if (txtChallanNo.Text.Contains(","))
                    txtChallanNo.Enabled = false;
                dtpChallanDate.Value = Convert.ToDateTime(Billdt.Rows[0][10]); //SalChallanDate
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + SqlText(Billdt.Rows[0][11]) + "'", "mTransporter");
                txtWayBill.Text = Billdt.Rows[0][12].ToString(); //SalWayBill
                txtCase.Text = Billdt.Rows[0][13].ToString(); //SalPackage
                txtWeight.Text = Billdt.Rows[0][14].ToString(); //SalWeight
                txtLRNo.Text = Billdt.Rows[0][15].ToString(); //SalLrNo
                dtpLRDate.Value = Convert.ToDateTime(Billdt.Rows[0][16]); //SalLrDate
                txtRemarks.Text = Billdt.Rows[0][17].ToString(); //SalRemarks
                txtDiscountPer.Text = Billdt.Rows[0][18].ToString(); //SalDiscPer
                txtDiscountBill.Text = Billdt.Rows[0][19].ToString(); //SalDiscount

                // Column 20 is skipped here and loaded into txtTotalAmount after the tax block.
                txtExcise.Text = Billdt.Rows[0][21].ToString(); //SalExcise
                txtTax.Text = Billdt.Rows[0][22].ToString(); //SalTax
                txtFreight.Text = Billdt.Rows[0][23].ToString(); //SalFright
                txtOther.Text = Billdt.Rows[0][24].ToString(); //SalOthers
                txtMisc.Text = Billdt.Rows[0][25].ToString(); //SalAdvance
                txtRound.Text = Billdt.Rows[0][26].ToString(); //SalRound
                // The excise and tax combos are restored only when the company taxes the whole
                // bill ("BILL"). When taxes are set per product, the line grid carries them
                // instead.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    String taxcode = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlText(Billdt.Rows[0][28]) + "'", "mExcise");
                    // IndexOf returns -1 when the looked-up name is not among the items, and a
                    // SelectedIndex of -1 leaves the combo with no selection.
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(taxcode);
                    String taxcode1 = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(Billdt.Rows[0][29]) + "'", "mTax");
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(taxcode1);
                }
                // Columns 30 to 32 are ledger codes for the freight, other and misc accounts, and
                // they are shown as party names.
                txtTotalAmount.Text = Billdt.Rows[0][20].ToString();
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(Billdt.Rows[0][30]) + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(Billdt.Rows[0][31]) + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(Billdt.Rows[0][32]) + "'", "mLedger");
                txtCashParty.Text = Billdt.Rows[0][33].ToString(); //SalCashPName
                txtCashAddress.Text = Billdt.Rows[0][34].ToString(); //SalCashLocation
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(CodeParty) + "'", "mLedger");
                // The bill series is matched by its exact stored text. A value not in the list
                // leaves the combo unselected.
                cbBillSeries.SelectedIndex = cbBillSeries.Items.IndexOf(Billdt.Rows[0][35].ToString());

                // Columns 36 and 38 are not read. Column 37 is the doctor code, shown as the
                // doctor's name.
                cbDoctor.Text = GeneralClass.FindCode("Select Doctor from mDoctors where DoctCode='" + SqlText(Billdt.Rows[0][37]) + "' ", "mDoctors");
                txtInvoice.Text = Billdt.Rows[0][4].ToString(); //SalInvocieNo
                txtGrand.Text = Billdt.Rows[0][27].ToString(); //SalGrandTotal

                dtpInvoiceDate.Focus();

                cbMR.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(Billdt.Rows[0][39]) + "'", "mLedger");
                txtMobile.Text = Billdt.Rows[0][40].ToString();

                // The return amount sits at column 41 in tSale, but at column 38 in tSaleChallan.
                txtReturnAmt.Text = Billdt.Rows[0][41].ToString();
                // A positive return amount shows the replacement field and its label. Nothing here
                // hides them when the amount is zero.
                if (Convert.ToDecimal(Billdt.Rows[0][41]) > 0)
                {
                    txtReturnAmt.Visible = true;
                    lblReplacement.Visible = true;
                }
                // Hides the ledger panel once the bill is loaded, matching what the double-click
                // handler does.
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Challan version of fillSale, reading tSaleChallan by position. Most columns up to 35
        /// share the invoice layout. There is no doctor, MR or mobile field, and the total and
        /// grand total are read in column order. The challan number field is not locked here.
        /// </summary>
        private void fillSaleChallan(string BlNo)
        {
            try
            {
                // Filters by company as well as challan number. No match makes Rows[0] throw, and
                // the catch shows the message.
                SQL = " Select * from tSaleChallan where SchChallanNo='" + SqlText(BlNo) + "' and CompId='" + GeneralClass.CompID + "' ";
                DataTable dtChl = SelectionQuery(SQL);

                txtSno.Text = dtChl.Rows[0][1].ToString(); //SchSerialNo
                string Str1 = dtChl.Rows[0][2].ToString().Trim();
                if (Str1.CompareTo("Retail") == 0)
                    cbInvoiceType.SelectedIndex = 0;
                else
                    cbInvoiceType.SelectedIndex = 1;

                string Str2 = dtChl.Rows[0][3].ToString().Trim();
                if (Str2.CompareTo("Cash") == 0)
                    cbPayType.SelectedIndex = 0;
                else
                    cbPayType.SelectedIndex = 1;

                txtInvoice.Text = dtChl.Rows[0][4].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dtChl.Rows[0][5]);
                CodeParty = dtChl.Rows[0][6].ToString();

                txtOrderNo.Text = dtChl.Rows[0][7].ToString();
                dtpOrderDate.Value = Convert.ToDateTime(dtChl.Rows[0][8]);
                txtChallanNo.Text = dtChl.Rows[0][9].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dtChl.Rows[0][10]);
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + SqlText(dtChl.Rows[0][11]) + "'", "mTransporter");
                txtWayBill.Text = dtChl.Rows[0][12].ToString(); //SchWayBill
                txtCase.Text = dtChl.Rows[0][13].ToString(); //SchPackage
                txtWeight.Text = dtChl.Rows[0][14].ToString(); //SchWeight
                txtLRNo.Text = dtChl.Rows[0][15].ToString(); //SchLrNo
                dtpLRDate.Value = Convert.ToDateTime(dtChl.Rows[0][16]);
                txtRemarks.Text = dtChl.Rows[0][17].ToString();
                txtDiscountPer.Text = dtChl.Rows[0][18].ToString();
                txtDiscountBill.Text = dtChl.Rows[0][19].ToString();
                // Unlike fillSale, the total amount is set in column order here, before the
                // charges.
                txtTotalAmount.Text = dtChl.Rows[0][20].ToString();
                txtExcise.Text = dtChl.Rows[0][21].ToString();
                txtTax.Text = dtChl.Rows[0][22].ToString();
                txtFreight.Text = dtChl.Rows[0][23].ToString();
                txtOther.Text = dtChl.Rows[0][24].ToString();
                txtMisc.Text = dtChl.Rows[0][25].ToString();
                txtRound.Text = dtChl.Rows[0][26].ToString();
                txtGrand.Text = dtChl.Rows[0][27].ToString();
                // The tax combos follow the same "BILL" tax-type rule as for invoices.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    String taxcode = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlText(dtChl.Rows[0][28]) + "'", "mExcise");
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(taxcode);
                    String taxcode1 = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(dtChl.Rows[0][29]) + "'", "mTax");
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(taxcode1);
                }
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtChl.Rows[0][30]) + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtChl.Rows[0][31]) + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtChl.Rows[0][32]) + "'", "mLedger");
                txtCashParty.Text = dtChl.Rows[0][33].ToString(); //SchCashPName
                txtCashAddress.Text = dtChl.Rows[0][34].ToString(); //SchCashLocation
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(CodeParty) + "'", "mLedger");
                cbBillSeries.SelectedIndex = cbBillSeries.Items.IndexOf(dtChl.Rows[0][35].ToString());

                // The challan return amount is at column 38. A positive value shows the
                // replacement controls.
                txtReturnAmt.Text = dtChl.Rows[0][38].ToString();
                if (Convert.ToDecimal(dtChl.Rows[0][38]) > 0)
                {
                    txtReturnAmt.Visible = true;
                    lblReplacement.Visible = true;
                }
                dtpInvoiceDate.Focus();

                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the invoice's line items into dgv1, one grid row per result row. Cells are written
        /// by index i after each Rows.Add, so dgv1 must be empty when this starts. rowcount is set
        /// to the number of lines, and a later call to fillTaxGrid or fillExciseGrid overwrites it.
        /// </summary>
        public void fillModifiedGrid(string BlNo)
        {
            try
            {
                // The select list order is the mapping used below. PackSize is result column 25,
                // SalStore is 26, and SalEntryType is 29. Distinct collapses exactly identical
                // joined rows.
                SQL = " Select Distinct SalSerial,CompanyMkt,Product,Unit,SalBatch,SalMfg,SalExp,SalQty,SalFree,SalDisc,SalMRP,SalRate,SalAmount," +
                 "  SalExcCode,SalExciseAmt,SalTaxCode,SalTaxAmt,SalPrdCode,SalRemark1,SalRemark2,SalOrderNo,AmtWoTax,AmtWoExc,SalNoOfBox," +
                 "  SalNoOfCase,PackSize,SalStore,SalRate2,SalDiscRs,SalEntryType from tSaleDetail join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode " +
                 "  where SalInvoiceNo='" + SqlText(BlNo) + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' order by SalSerial";
                DataTable Billdt = SelectionQuery(SQL);
                rowcount = Billdt.Rows.Count;

                for (int i = 0; i < Billdt.Rows.Count; i++)
                {
                    // Rows.Add adds a row before any new-row placeholder, so index i stays on the
                    // row just added.
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = Billdt.Rows[i][0];
                    dgv1.Rows[i].Cells[1].Value = Billdt.Rows[i][1].ToString();
                    // The product cell joins the product name and pack size with " - ".
                    dgv1.Rows[i].Cells[2].Value = Billdt.Rows[i][2] + " - " + Billdt.Rows[i][25].ToString();
                    dgv1.Rows[i].Cells[3].Value = Billdt.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = Billdt.Rows[i][4];
                    // Manufacture and expiry dates show as month and year without zero padding;
                    // for example, month 7 shows as "7/" followed by the four-digit year. A value
                    // that cannot be converted to a date throws, and the catch shows the message.
                    DateTime BlMfg = Convert.ToDateTime(Billdt.Rows[i][5]);
                    dgv1.Rows[i].Cells[5].Value = BlMfg.Month + "/" + BlMfg.Year;
                    DateTime BlExp = Convert.ToDateTime(Billdt.Rows[i][6]);
                    dgv1.Rows[i].Cells[6].Value = BlExp.Month + "/" + BlExp.Year;
                    dgv1.Rows[i].Cells[7].Value = Billdt.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = Billdt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = Billdt.Rows[i][9];
                    dgv1.Rows[i].Cells[10].Value = Billdt.Rows[i][10];
                    dgv1.Rows[i].Cells[11].Value = Billdt.Rows[i][11];
                    dgv1.Rows[i].Cells[12].Value = Billdt.Rows[i][12];
                    // Cell 14 receives the tax amount from result column 16, and cell 16 receives
                    // the excise amount from column 14. The grid order differs from the select
                    // order here.
                    dgv1.Rows[i].Cells[14].Value = Billdt.Rows[i][16];
                    // Tax and excise names are shown per line only when tax is set per product
                    // ("PROD"). Otherwise those cells are left blank.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        dgv1.Rows[i].Cells[13].Value = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(Billdt.Rows[i][15]) + "'", "mTax");
                        dgv1.Rows[i].Cells[15].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlText(Billdt.Rows[i][13]) + "'", "mExcise");
                    }
                    else
                    {
                        dgv1.Rows[i].Cells[13].Value = "";
                        dgv1.Rows[i].Cells[15].Value = "";
                    }
                    dgv1.Rows[i].Cells[16].Value = Billdt.Rows[i][14];
                    dgv1.Rows[i].Cells[17].Value = Billdt.Rows[i][17];
                    dgv1.Rows[i].Cells[18].Value = Billdt.Rows[i][18];
                    dgv1.Rows[i].Cells[19].Value = Billdt.Rows[i][19];
                    dgv1.Rows[i].Cells[20].Value = Billdt.Rows[i][20];
                    dgv1.Rows[i].Cells[21].Value = Billdt.Rows[i][21];
                    dgv1.Rows[i].Cells[22].Value = Billdt.Rows[i][22];
                    dgv1.Rows[i].Cells[23].Value = Billdt.Rows[i][23];
                    dgv1.Rows[i].Cells[24].Value = Billdt.Rows[i][24];
                    // The store code is replaced by its name, with one lookup per line.
                    dgv1.Rows[i].Cells[25].Value = GeneralClass.FindCode("Select Store from mStore Where StorCode='" + SqlText(Billdt.Rows[i][26]) + "' ", "mStore");
                    dgv1.Rows[i].Cells[26].Value = Billdt.Rows[i][27];
                    dgv1.Rows[i].Cells[27].Value = Billdt.Rows[i][28];
                    dgv1.Rows[i].Cells[28].Value = Billdt.Rows[i][29];

                    // Lines whose entry type is not exactly "Sale" after trimming are drawn blue
                    // with white text. A null entry type would throw here before any colouring.
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") != 0)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                        dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Challan version of fillModifiedGrid, reading tSaleChallanDetail. The grid cells are the
        /// same, but the select list has no PackSize, so the store and later columns sit one place
        /// earlier. It has the same empty-grid precondition and also overwrites rowcount.
        /// </summary>
        private void fillModifiedGridChallan(string BlNo)
        {
            try
            {
                // The result indexes are product 2, tax code 15, excise code 13, store 25 and
                // entry type 28.
                SQL = " Select Distinct SchSerial,CompanyMkt,Product,Unit,SchBatch,SchMfg,SchExp,SchQty,SchFree,SchDisc,SchMRP,SchRate,SchAmount," +
                    "  SchExcCode,SchExciseAmt,SchTaxCode,SchTaxAmt,SchPrdCode,SchRemark1,SchRemark2,SchOrderNo,SchAmtWoTax,SchAmtWoExc,SchNoOfBox," +
                    "  SchNoOfCase,SchStore,SchRate2,SchDiscRs,SchEntryType from tSaleChallanDetail join V_ProMas on tSaleChallanDetail.SchPrdCode=V_ProMas.PrdCode " +
                    " where SchChallanNo='" + SqlText(BlNo) + "' and tSaleChallanDetail.CompID='" + GeneralClass.CompID + "' order by SchSerial";
                DataTable dtChlDetail = SelectionQuery(SQL);
                rowcount = dtChlDetail.Rows.Count;

                for (int i = 0; i < dtChlDetail.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = dtChlDetail.Rows[i][0];
                    dgv1.Rows[i].Cells[1].Value = dtChlDetail.Rows[i][1].ToString();
                    // Challan lines show the product name only, without a pack size suffix.
                    dgv1.Rows[i].Cells[2].Value = dtChlDetail.Rows[i][2].ToString();
                    dgv1.Rows[i].Cells[3].Value = dtChlDetail.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dtChlDetail.Rows[i][4];
                    DateTime BlMfg = Convert.ToDateTime(dtChlDetail.Rows[i][5]);
                    dgv1.Rows[i].Cells[5].Value = BlMfg.Month + "/" + BlMfg.Year;
                    DateTime BlExp = Convert.ToDateTime(dtChlDetail.Rows[i][6]);
                    dgv1.Rows[i].Cells[6].Value = BlExp.Month + "/" + BlExp.Year;
                    dgv1.Rows[i].Cells[7].Value = dtChlDetail.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dtChlDetail.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dtChlDetail.Rows[i][9];
                    dgv1.Rows[i].Cells[10].Value = dtChlDetail.Rows[i][10];
                    dgv1.Rows[i].Cells[11].Value = dtChlDetail.Rows[i][11];
                    dgv1.Rows[i].Cells[12].Value = dtChlDetail.Rows[i][12];
                    // Unlike invoice lines, tax and excise names are looked up for every challan
                    // line, whatever the company tax type.
                    dgv1.Rows[i].Cells[13].Value = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(dtChlDetail.Rows[i][15]) + "'", "mTax");
                    dgv1.Rows[i].Cells[14].Value = dtChlDetail.Rows[i][16];
                    dgv1.Rows[i].Cells[15].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlText(dtChlDetail.Rows[i][13]) + "'", "mExcise");
                    dgv1.Rows[i].Cells[16].Value = dtChlDetail.Rows[i][14];
                    dgv1.Rows[i].Cells[17].Value = dtChlDetail.Rows[i][17];
                    dgv1.Rows[i].Cells[18].Value = dtChlDetail.Rows[i][18];
                    dgv1.Rows[i].Cells[19].Value = dtChlDetail.Rows[i][19];
                    dgv1.Rows[i].Cells[20].Value = dtChlDetail.Rows[i][20];
                    dgv1.Rows[i].Cells[21].Value = dtChlDetail.Rows[i][21];
                    dgv1.Rows[i].Cells[22].Value = dtChlDetail.Rows[i][22];
                    dgv1.Rows[i].Cells[23].Value = dtChlDetail.Rows[i][23];
                    dgv1.Rows[i].Cells[24].Value = dtChlDetail.Rows[i][24];
                    // The store code comes from result column 25 here, not 26 as in the invoice
                    // query.
                    dgv1.Rows[i].Cells[25].Value = GeneralClass.FindCode("Select Store from mStore Where StorCode='" + SqlText(dtChlDetail.Rows[i][25]) + "' ", "mStore");
                    dgv1.Rows[i].Cells[26].Value = dtChlDetail.Rows[i][26];
                    dgv1.Rows[i].Cells[27].Value = dtChlDetail.Rows[i][27];
                    dgv1.Rows[i].Cells[28].Value = dtChlDetail.Rows[i][28];

                    // The same colouring rule as for invoice lines: any entry type other than
                    // "Sale" is shown blue with white text.
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") != 0)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                        dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the number in the row of the first selected cell. The list's first column is the invoice or
        /// challan number.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the first selected cell rather than the clicked cell's row index, then reads
            // column 0 of that cell's row.
            BillNoForOpen = dgvList.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
            BillOpen(BillNoForOpen);
            // Locks the document type, bill series, invoice type and pay type after opening, so
            // these choices cannot change while the loaded bill is shown.
            cbSaTypeBCH.Enabled = false;
            cbBillSeries.Enabled = false;
            dgvList.Visible = false;
            pnlLedger.Visible = false;
            // StatusCheck is set only after the bill is opened and the list is hidden.
            StatusCheck = true;

            cbInvoiceType.Enabled = false;
            cbPayType.Enabled = false;
        }

        /// <summary>
        /// Loads the tax summary rows for a bill into dgvTaxDetails and copies matching rows into
        /// the Taxes table. cbSaTypeBCH picks the invoice or challan table, so it must still match
        /// the document being opened. The grid rows are written by index i, so dgvTaxDetails must
        /// be empty at the start.
        /// </summary>
        public void fillTaxGrid(string BlNo)
        {
            try
            {
                // Index 0 reads tTaxSale by invoice number. Any other index reads tTaxSaleCh by
                // challan number. Both are ordered by their serial column.
                if (cbSaTypeBCH.SelectedIndex == 0)
                {
                    SQL = " Select * from tTaxSale where SalTaxInvoiceNo='" + SqlText(BlNo) + "' and CompId='" + GeneralClass.CompID + "' order by SalTaxSerial";
                    DataTable TaxDt = SelectionQuery(SQL);
                    rowcount = TaxDt.Rows.Count;

                    for (int i = 0; i < TaxDt.Rows.Count; i++)
                    {
                        dgvTaxDetails.Rows.Add();
                        // Result column 3 is a tax code and is shown as its name. Columns 4 and 5
                        // are copied as they are.
                        dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + SqlText(TaxDt.Rows[i][3]) + "'", "mTax");
                        dgvTaxDetails.Rows[i].Cells[1].Value = TaxDt.Rows[i][4];
                        dgvTaxDetails.Rows[i].Cells[2].Value = TaxDt.Rows[i][5];

                        // Taxes is keyed by tax name in slot 0, over the first NoOfTaxes entries.
                        // A grid row whose name is not found there is shown but not recorded.
                        // Slots 1 and 2 take the row's two values as text.
                        for (int j = 0; j < NoOfTaxes; j++)
                        {
                            // Matching is exact and case-sensitive. If a name appears twice in the
                            // table, every matching entry gets the same values.
                            if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                            {
                                Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                                Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                                Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // The challan path repeats the invoice logic against tTaxSaleCh.
                    SQL = " Select * from tTaxSaleCh where SchTaxChallanNo='" + SqlText(BlNo) + "' and CompId='" + GeneralClass.CompID + "' order by SchTaxSerial";
                    DataTable TaxDt = SelectionQuery(SQL);
                    rowcount = TaxDt.Rows.Count;

                    for (int i = 0; i < TaxDt.Rows.Count; i++)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + SqlText(TaxDt.Rows[i][3]) + "'", "mTax");
                        dgvTaxDetails.Rows[i].Cells[1].Value = TaxDt.Rows[i][4];
                        dgvTaxDetails.Rows[i].Cells[2].Value = TaxDt.Rows[i][5];

                        for (int j = 0; j < NoOfTaxes; j++)
                        {
                            if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                            {
                                Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                                Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                                Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Excise counterpart of fillTaxGrid. It fills dgvExciseDetails from tExcSale or
        /// tExcSaleCh, depending on cbSaTypeBCH, and updates the name-keyed Excises table over
        /// NoOfExcise entries. It also overwrites rowcount and expects an empty grid.
        /// </summary>
        public void fillExciseGrid(string BillNo)
        {
            try
            {
                // Index 0 reads invoice excise rows. Any other index reads challan excise rows by
                // challan number.
                if (cbSaTypeBCH.SelectedIndex == 0)
                {
                    SQL = " Select * from tExcSale where SalExcInvoiceNo='" + SqlText(BillNo) + "' and CompId='" + GeneralClass.CompID + "' order by SalExcSerial";
                    DataTable ExciseDt = SelectionQuery(SQL);
                    rowcount = ExciseDt.Rows.Count;
                    for (int i = 0; i < ExciseDt.Rows.Count; i++)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlText(ExciseDt.Rows[i][3]) + "'", "mExcise");
                        dgvExciseDetails.Rows[i].Cells[1].Value = ExciseDt.Rows[i][4];
                        dgvExciseDetails.Rows[i].Cells[2].Value = ExciseDt.Rows[i][5];

                        // An excise name not found among the first NoOfExcise entries is shown in
                        // the grid but not copied into Excises.
                        for (int j = 0; j < NoOfExcise; j++)
                        {
                            if (Excises[j, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                            {
                                Excises[j, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                                Excises[j, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                                Excises[j, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // The challan path repeats the invoice logic against tExcSaleCh.
                    SQL = " select * from tExcSaleCh where SchExcChallanNo='" + SqlText(BillNo) + "' and CompId='" + GeneralClass.CompID + "'  order by SchExcSerial";
                    DataTable ExciseDt = SelectionQuery(SQL);
                    rowcount = ExciseDt.Rows.Count;

                    for (int i = 0; i < ExciseDt.Rows.Count; i++)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlText(ExciseDt.Rows[i][3]) + "'", "mExcise");
                        dgvExciseDetails.Rows[i].Cells[1].Value = ExciseDt.Rows[i][4];
                        dgvExciseDetails.Rows[i].Cells[2].Value = ExciseDt.Rows[i][5];
                        for (int j = 0; j < NoOfExcise; j++)
                        {
                            if (Excises[j, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                            {
                                Excises[j, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                                Excises[j, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                                Excises[j, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// When focus leaves the product tax combo, it fills in the tax percentage and sets the
        /// basis for that tax from the tax name.
        /// </summary>
        private void cbProductTax_Leave(object sender, EventArgs e)
        {
            // Single quotes in the tax name are doubled inline, the same way SqlText does.
            txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbProductTax.Text.Replace("'", "''") + "'", "mTax");
            // A name containing "M.R.P." or "MRP" sets the tax basis to M.R.P. and the type to
            // Inclusive. For example, "VAT on MRP" gives M.R.P./Inclusive. Contains is
            // case-sensitive, so "mrp" in lower case falls through to Trade/Exclusive.
            if ((cbProductTax.Text.Contains("M.R.P.")) || (cbProductTax.Text.Contains("MRP")))
            {
                cbTaxOn.Text = "M.R.P.";
                cbTaxMrpType.Text = "Inclusive";
            }
            else
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Exclusive";
            }
        }

        /// <summary>
        /// Turns any value into text that can go inside a single-quoted SQL literal, by doubling
        /// each single quote.
        /// </summary>
        private static string SqlText(object value)
        {
            // Convert.ToString gives an empty string for null and DBNull, so a missing code
            // becomes ''. For example, O'Neil becomes O''Neil.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
