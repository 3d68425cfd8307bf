/*
 * Loads party, invoice and bundle data into the sale proforma form and checks the selected party's
 * credit position. Picking a party in the ledger grid sets the shared CodeParty field, fills the
 * party defaults and then runs CreditFollowUp, which needs CodeParty set first. fillGrid lists
 * saved proformas, and fillSale or fillSaleChallan copy one stored header row into the form
 * controls by column position. fillModifiedGridBundle fills the item and bundle grids for one
 * invoice. Every query is built in the shared SQL field or inline, escaped with SqlText, and
 * filtered by GeneralClass.CompID and GeneralClass.FnYrCode where the table has them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmSalePerforma : System.Windows.Forms.Form, ICommon
    {
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key acts. Any other key passes through to the grid unchanged.
            if (e.KeyChar == '\r')
            {
                // The row above the current one is read because the DataGridView has already moved
                // the current row down by the time the Enter key reaches KeyPress.
                int a = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[a].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
                // The party name is quoted here with the same quote doubling that SqlText applies.
                // The code reads row 0 of the result, so the chosen name is expected to match an
                // mLedger row.
                SQL = " Select LdgCode, CrDays from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable t = GeneralClass.SelectionQuery(SQL);
                CodeParty = t.Rows[0][0].ToString();
                txtDueDays.Text = t.Rows[0][1].ToString();
                // The tax combo shows the tax name from this party's saved sales in tSale, and the
                // bill discount comes from the party's ledger record.
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + SqlText(CodeParty) + "' ", "tSale");
                txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger");
                // The check flags are the text "True", not bools. A missing DL number only warns,
                // and party selection still goes on.
                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    string DLNo;
                    DLNo = GeneralClass.FindCode("Select DLNo from V_ParMas where LdgCode='" + SqlText(CodeParty) + "'", "V_ParMas");
                    // A value made only of spaces counts as missing, because it is trimmed before
                    // the comparison.
                    if (DLNo.Trim().CompareTo("") == 0)
                        MessageBox.Show("D.L.No. not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (GeneralClass.TinCheckReqrd == "True")
                {
                    string GSTNo;
                    GSTNo = GeneralClass.FindCode("Select GSTNo from V_ParMas where LdgCode='" + SqlText(CodeParty) + "'", "V_ParMas");
                    if (GSTNo.Trim().CompareTo("") == 0)
                        MessageBox.Show("GST No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // This must run after CodeParty is set above, because every credit query in it
                // filters on that field.
                CreditFollowUp();
                // When the medical representative combo is hidden, focus goes to the company combo
                // and its first item is selected, so the user can move on without choosing.
                if (cbMR.Visible == false) { cbCompany.Focus(); cbCompany.SelectedIndex = 0; }
                else
                    cbMR.Focus();
            }

        }

        /// <summary>
        /// Two limits are checked one after the other: the count of open bills against
        /// mLedger.CreditBills, and the ledger balance against mLedger.CrLimit. Each breach shows a
        /// message. It also calls RefreshForm unless the party's FollowUp is "Inform Only". Any
        /// exception, such as a failed number conversion, is caught and ignored, so party selection
        /// goes on.
        /// </summary>
        private void CreditFollowUp()
        {
            try
            {
                BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + SqlText(CodeParty) + "' ", "mLedger");
                // Both checks run only for parties whose balance type is exactly "Bill By Bill".
                // Other parties skip the whole method.
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    // An invoice counts as open while its adjusted debits exceed its credits. For
                    // example, debits 1000 and credits 400 leave 600, so the invoice stays in the
                    // list. Debits 500 and credits 500 leave 0, which the HAVING clause drops.
                    string BillSQL = " Select PlaInvoiceNo,sum(PlaDebit)-sum(PlaCredit) from tParLedgBillAdjust where PlaLdgCode='" + SqlText(CodeParty) + "' group by PlaInvoiceNo ";
                    BillSQL += " having (SUM(PlaDebit)-SUM(PlaCredit)) >0 ";
                    DataTable dtOpenBills = new DataTable();
                    dtOpenBills = SelectionQuery(BillSQL);
                    NoOfBillsAllowd = Convert.ToInt32(GeneralClass.FindCode("Select CreditBills from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger"));

                    string CreditFollowUpMgsType;
                    // With 3 open bills and CreditBills set to 3, the test 3 >= 3 is true and the
                    // warning shows. A limit of 0 means no limit and skips the warning.
                    if (dtOpenBills.Rows.Count >= NoOfBillsAllowd)
                    {
                        if (NoOfBillsAllowd != 0)
                        {
                            CreditFollowUpMgsType = GeneralClass.FindCode("Select FollowUp from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger");

                            // Both branches show the same text. Only the non-"Inform Only" branch
                            // also resets the form through RefreshForm.
                            if (CreditFollowUpMgsType.Trim().CompareTo("Inform Only") == 0)
                            {
                                MessageBox.Show("Party has crossed Maximum Credit Bills allowed ('" + NoOfBillsAllowd + "') ");
                            }
                            else
                            {
                                MessageBox.Show("Party has crossed Maximum Credit Bills allowed ('" + NoOfBillsAllowd + "') ");
                                RefreshForm();
                            }
                        }
                    }
                    // The balance is (sales totals + debits) minus (purchase totals + credits)
                    // from tPartyLedger. For example, (5000 + 1000) − (0 + 2500) = 3500, which
                    // against a CrLimit of 3000 triggers the message.
                    float PlaBalance = Convert.ToSingle(GeneralClass.FindCode("Select (SUM(PLsTotal)+SUM(PLDebit))-(SUM(PLpTotal)+SUM(PLCredit)) from tPartyLedger Where PLLdgCode='" + SqlText(CodeParty) + "' ", "tPartyLedger"));
                    float PlaLimit = Convert.ToSingle(GeneralClass.FindCode("Select CrLimit from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger"));
                    if (PlaBalance >= PlaLimit)
                    {
                        // A CrLimit of 0 is treated as no limit, so the credit-limit message is
                        // skipped.
                        if (PlaLimit != 0)
                        {
                            CreditFollowUpMgsType = GeneralClass.FindCode("Select FollowUp from mLedger Where LdgCode='" + SqlText(CodeParty) + "' ", "mLedger");

                            if (CreditFollowUpMgsType.Trim().CompareTo("Inform Only") == 0)
                            {
                                MessageBox.Show("Party has crossed Credit Limit ");
                            }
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
        /// Builds the list of this company's saved proformas for the current financial year, newest
        /// invoice first, in dgvList.
        /// </summary>
        private void fillGrid()
        {
            // The entry grid dgv1 is emptied here, while the list itself is bound to dgvList.
            dgv1.Rows.Clear();
            // Modify and print counts are cast to varchar(3), which makes those columns text. Text
            // columns let the loop below replace a zero with "X".
            SQL = " Select SalpInvoiceNo,SalpInvoiceDate,SalpSaleType,SalpPayType,Party,Place,District,SalpGrandTotal,SalpCashPName,Convert(varchar(3),SalpModifyNo) as Modified, Convert(varchar(3),SalpPrintNo) as Prints from tSalePerf join V_ParMas on tSalePerf.SalpLdgCode=V_ParMas.LdgCode Where tSalePerf.CompId='" + GeneralClass.CompID + "'  and tSalePerf.FnYrCode='" + GeneralClass.FnYrCode + "' Order by SalpInvoiceNo desc ";

            DataTable dtBills = SelectionQuery(SQL);
            dgvList.DataSource = dtBills;
            if (dtBills.Rows.Count > 0)
            {
                // The loop reads dtBills row j next to grid row j, so it relies on the grid rows
                // being in the same order as the table rows.
                for (int j = 0; j < dgvList.Rows.Count; j++)
                {
                    // A cash sale to the ledger party named "CASH" shows the walk-in customer name
                    // from hidden column 8 in place of the party name.
                    if (dgvList.Rows[j].Cells[4].Value.ToString().Trim().CompareTo("CASH") == 0 && dgvList.Rows[j].Cells[3].Value.ToString().Trim().CompareTo("Cash") == 0)
                        dgvList.Rows[j].Cells[4].Value = dtBills.Rows[j][8].ToString();
                    if (Convert.ToInt32(dgvList.Rows[j].Cells[9].Value) == 0) dgvList.Rows[j].Cells[9].Value = "X";
                    if (Convert.ToInt32(dgvList.Rows[j].Cells[10].Value) == 0) dgvList.Rows[j].Cells[10].Value = "X";
                    // Rows whose sale type is "CANCEL" are painted white on red.
                    if (dgvList.Rows[j].Cells[2].Value.ToString().Trim().CompareTo("CANCEL") == 0)
                    {
                        dgvList.Rows[j].DefaultCellStyle.BackColor = Color.Red;
                        dgvList.Rows[j].DefaultCellStyle.ForeColor = Color.White;
                    }
                }

            }


            // Headers and widths are set after binding because the bound DataTable creates the
            // columns. The indexes here follow the order of the SELECT list.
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
            dgvList.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[8].Visible = false;
        }

        /// <summary>
        /// Copies one tSalePerf header row into the form by column position, so the column order of
        /// tSalePerf is a rule this method depends on. Several code columns are turned into display
        /// names through extra lookups. Any exception, including a missing row, is shown as a
        /// message box and leaves the form partly filled.
        /// </summary>
        public void fillSale(string BlNo)
        {
            try
            {
                SQL = " Select * from tSalePerf  Where SalpInvoiceNo='" + SqlText(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                DataTable D1 = SelectionQuery(SQL);
                txtSno.Text = D1.Rows[0][1].ToString();
                string RateType = D1.Rows[0][2].ToString().Trim();
                // Any rate type other than "Retail" selects invoice type 1, including "CANCEL".
                if (RateType.CompareTo("Retail") == 0) cbInvoiceType.SelectedIndex = 0; else cbInvoiceType.SelectedIndex = 1;
                if (RateType.Trim().CompareTo("CANCEL") == 0)
                {
                    // dgv1 must already hold a row 0 here. Without one the indexer throws, and the
                    // catch below reports it.
                    dgv1.Rows[0].Cells[2].Value = "    C   A   N   C   E   L   L   E   D    ";
                    txtProduct.Enabled = false;
                }
                string PayType = D1.Rows[0][3].ToString().Trim();
                // Any pay type other than "Cash" selects index 1.
                if (PayType.CompareTo("Cash") == 0) cbPayType.SelectedIndex = 0; else cbPayType.SelectedIndex = 1;

                txtInvoice.Text = D1.Rows[0][4].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(D1.Rows[0][5]);
                CodeParty = D1.Rows[0][6].ToString();

                txtOrderNo.Text = D1.Rows[0][7].ToString();
                dtpOrderDate.Value = Convert.ToDateTime(D1.Rows[0][8]);
                txtChallanNo.Text = D1.Rows[0][9].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(D1.Rows[0][10]);
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + SqlText(D1.Rows[0][11].ToString()) + "'", "mTransporter");

                txtWayBill.Text = D1.Rows[0][12].ToString();
                txtCase.Text = D1.Rows[0][13].ToString();
                txtWeight.Text = D1.Rows[0][14].ToString();
                txtLRNo.Text = D1.Rows[0][15].ToString();
                dtpLRDate.Value = Convert.ToDateTime(D1.Rows[0][16]);
                txtRemarks.Text = D1.Rows[0][17].ToString();
                txtDiscountPer.Text = D1.Rows[0][18].ToString();
                txtDiscountBill.Text = D1.Rows[0][19].ToString();
                // The excise and tax codes in columns 28 and 29 are used only when the company
                // taxes per bill. Names missing from the combo lists give IndexOf −1, which clears
                // the selection.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    String Expense;
                    Expense = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlText(D1.Rows[0][28].ToString()) + "'", "mExcise");
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(Expense);

                    String CollAcc;
                    CollAcc = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(D1.Rows[0][29].ToString()) + "'", "mTax");
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(CollAcc);
                }

                txtExcise.Text = D1.Rows[0][21].ToString();
                txtTax.Text = D1.Rows[0][22].ToString();
                txtFreight.Text = D1.Rows[0][23].ToString();
                txtOther.Text = D1.Rows[0][24].ToString();
                txtMisc.Text = D1.Rows[0][25].ToString();
                txtRound.Text = D1.Rows[0][26].ToString();

                txtTotalAmount.Text = D1.Rows[0][20].ToString();
                // Freight, other and misc ledger codes in columns 30 to 32 are turned into party
                // names for the combos.
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(D1.Rows[0][30].ToString()) + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(D1.Rows[0][31].ToString()) + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(D1.Rows[0][32].ToString()) + "'", "mLedger");
                txtCashParty.Text = D1.Rows[0][33].ToString();
                txtCashAddress.Text = D1.Rows[0][34].ToString();
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(CodeParty) + "'", "mLedger");
                cbBillSeries.SelectedIndex = cbBillSeries.Items.IndexOf(D1.Rows[0][35].ToString());
                cbDoctor.Text = GeneralClass.FindCode("Select Doctor from mDoctors where DoctCode='" + SqlText(D1.Rows[0][37].ToString()) + "' ", "mDoctors");
                txtGrand.Text = D1.Rows[0][27].ToString();
                dtpInvoiceDate.Focus();
                cbMR.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(D1.Rows[0][39].ToString()) + "'", "mLedger");
                txtMobile.Text = D1.Rows[0][40].ToString();
                txtReturnAmt.Text = D1.Rows[0][41].ToString();
                // The replacement fields are shown only for a positive return amount. Nothing here
                // hides them when the amount is zero.
                if (Convert.ToDecimal(D1.Rows[0][41]) > 0) { txtReturnAmt.Visible = true; lblReplacement.Visible = true; }

                cbFreghtHead.Text = D1.Rows[0][45].ToString();
                cbExtra.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + SqlText(D1.Rows[0][46].ToString()) + "' ", "mLedger");
                txtExtra.Text = D1.Rows[0][47].ToString();
                txtTotalQty.Text = D1.Rows[0][48].ToString();
                // The item-wise discount total is kept in a field, not a control, for use by other
                // methods.
                TotItmWiseDisc = Convert.ToSingle(D1.Rows[0][49]);

                txtInvoice.Text = D1.Rows[0][4].ToString();
                // Due days are recomputed as the due date in column 38 minus the invoice date in
                // column 5, in whole days. For example, a due date 30 days after the invoice date
                // gives "30".
                txtDueDays.Text = (Convert.ToDateTime(D1.Rows[0][38]) - Convert.ToDateTime(D1.Rows[0][5])).Days.ToString();
                pnlLedger.Visible = false;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Fills the form from a tSaleChallan row. Columns up to 35 follow the same positions as
        /// tSalePerf, but the later fields sit at other indexes: return amount at 38, freight head
        /// at 40, extra at 41 and 42, quantity at 43, discount at 44. Unlike fillSale, there is no
        /// cancel banner, no MR, mobile, doctor or due-days handling. Errors show as a message box.
        /// </summary>
        private void fillSaleChallan(string BlNo)
        {

            try
            {
                SQL = " Select * from tSaleChallan where SchChallanNo='" + SqlText(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable D1 = SelectionQuery(SQL);
                txtSno.Text = D1.Rows[0][1].ToString();
                string RateType = D1.Rows[0][2].ToString().Trim();
                if (RateType.CompareTo("Retail") == 0) cbInvoiceType.SelectedIndex = 0; else cbInvoiceType.SelectedIndex = 1;
                string PayType = D1.Rows[0][3].ToString().Trim();
                if (PayType.CompareTo("Cash") == 0) cbPayType.SelectedIndex = 0; else cbPayType.SelectedIndex = 1;

                txtInvoice.Text = D1.Rows[0][4].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(D1.Rows[0][5]);
                CodeParty = D1.Rows[0][6].ToString();

                txtOrderNo.Text = D1.Rows[0][7].ToString();
                dtpOrderDate.Value = Convert.ToDateTime(D1.Rows[0][8]);
                txtChallanNo.Text = D1.Rows[0][9].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(D1.Rows[0][10]);
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + SqlText(D1.Rows[0][11].ToString()) + "'", "mTransporter");

                txtWayBill.Text = D1.Rows[0][12].ToString();
                txtCase.Text = D1.Rows[0][13].ToString();
                txtWeight.Text = D1.Rows[0][14].ToString();
                txtLRNo.Text = D1.Rows[0][15].ToString();
                dtpLRDate.Value = Convert.ToDateTime(D1.Rows[0][16]);
                txtRemarks.Text = D1.Rows[0][17].ToString();
                txtDiscountPer.Text = D1.Rows[0][18].ToString();
                txtDiscountBill.Text = D1.Rows[0][19].ToString();
                txtTotalAmount.Text = D1.Rows[0][20].ToString();
                txtExcise.Text = D1.Rows[0][21].ToString();
                txtTax.Text = D1.Rows[0][22].ToString();
                txtFreight.Text = D1.Rows[0][23].ToString();
                txtOther.Text = D1.Rows[0][24].ToString();
                txtMisc.Text = D1.Rows[0][25].ToString();
                txtRound.Text = D1.Rows[0][26].ToString();
                txtGrand.Text = D1.Rows[0][27].ToString();
                if (GeneralClass.CompTaxType == "BILL")
                {
                    String Expense;
                    Expense = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlText(D1.Rows[0][28].ToString()) + "'", "mExcise");
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(Expense);

                    String CollAcc;
                    CollAcc = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(D1.Rows[0][29].ToString()) + "'", "mTax");
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(CollAcc);
                }

                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(D1.Rows[0][30].ToString()) + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(D1.Rows[0][31].ToString()) + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(D1.Rows[0][32].ToString()) + "'", "mLedger");
                txtCashParty.Text = D1.Rows[0][33].ToString();
                txtCashAddress.Text = D1.Rows[0][34].ToString();
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(CodeParty) + "'", "mLedger");
                cbBillSeries.SelectedIndex = cbBillSeries.Items.IndexOf(D1.Rows[0][35].ToString());
                txtReturnAmt.Text = D1.Rows[0][38].ToString();
                // A positive return amount makes the replacement fields visible. A zero or
                // negative amount leaves them as they were.
                if (Convert.ToDecimal(D1.Rows[0][38]) > 0) { txtReturnAmt.Visible = true; lblReplacement.Visible = true; }

                cbFreghtHead.Text = D1.Rows[0][40].ToString();
                cbExtra.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + SqlText(D1.Rows[0][41].ToString()) + "' ", "mLedger");
                txtExtra.Text = D1.Rows[0][42].ToString();
                // Total quantity is read from the column after the extra charge.
                txtTotalQty.Text = D1.Rows[0][43].ToString();
                // The item-wise discount comes from column 44 in a challan, where fillSale reads
                // it from column 49.
                TotItmWiseDisc = Convert.ToSingle(D1.Rows[0][44]);

                dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Appends one invoice's saved detail lines to dgv1 and its bundle items to dgvBundle. Both
        /// loops write to row index i after Rows.Add, which matches the added row only when the
        /// grid starts with no data rows.
        /// </summary>
        void fillModifiedGridBundle(string Blno)
        {
            SQL = " Select * from tSalePerfBundleDetail Where SalpInvoiceNo='" + SqlText(Blno) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dtBundleRows = SelectionQuery(SQL);

            for (int i = 0; i < dtBundleRows.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                // Cells 0 to 19 take table columns 4 to 23, an offset of 4. Cells 20 and 21 both
                // take column 24, and cells 22 to 29 take columns 26 to 33.
                dgv1.Rows[i].Cells[0].Value = dtBundleRows.Rows[i][4];
                dgv1.Rows[i].Cells[1].Value = dtBundleRows.Rows[i][5];
                dgv1.Rows[i].Cells[2].Value = dtBundleRows.Rows[i][6];
                dgv1.Rows[i].Cells[3].Value = dtBundleRows.Rows[i][7];
                dgv1.Rows[i].Cells[4].Value = dtBundleRows.Rows[i][8];
                DateTime DT;
                DT = Convert.ToDateTime(dtBundleRows.Rows[i][9]);
                // Dates are shown as month/year with no leading zero. A month of 3 gives "3/"
                // followed by the four-digit year.
                dgv1.Rows[i].Cells[5].Value = DT.Month + "/" + DT.Year;
                DateTime DT1 = Convert.ToDateTime(dtBundleRows.Rows[i][10]);
                dgv1.Rows[i].Cells[6].Value = DT1.Month + "/" + DT1.Year;
                dgv1.Rows[i].Cells[7].Value = dtBundleRows.Rows[i][11];
                dgv1.Rows[i].Cells[8].Value = dtBundleRows.Rows[i][12];
                dgv1.Rows[i].Cells[9].Value = dtBundleRows.Rows[i][13];
                dgv1.Rows[i].Cells[10].Value = dtBundleRows.Rows[i][14];
                dgv1.Rows[i].Cells[11].Value = dtBundleRows.Rows[i][15];
                dgv1.Rows[i].Cells[12].Value = dtBundleRows.Rows[i][16];
                dgv1.Rows[i].Cells[13].Value = dtBundleRows.Rows[i][17];
                dgv1.Rows[i].Cells[14].Value = dtBundleRows.Rows[i][18];
                dgv1.Rows[i].Cells[15].Value = dtBundleRows.Rows[i][19];
                dgv1.Rows[i].Cells[16].Value = dtBundleRows.Rows[i][20];
                dgv1.Rows[i].Cells[17].Value = dtBundleRows.Rows[i][21];
                dgv1.Rows[i].Cells[18].Value = dtBundleRows.Rows[i][22];
                dgv1.Rows[i].Cells[19].Value = dtBundleRows.Rows[i][23];
                dgv1.Rows[i].Cells[20].Value = dtBundleRows.Rows[i][24];
                dgv1.Rows[i].Cells[21].Value = dtBundleRows.Rows[i][24];

                dgv1.Rows[i].Cells[22].Value = dtBundleRows.Rows[i][26];
                dgv1.Rows[i].Cells[23].Value = dtBundleRows.Rows[i][27];
                dgv1.Rows[i].Cells[24].Value = dtBundleRows.Rows[i][28];
                dgv1.Rows[i].Cells[25].Value = dtBundleRows.Rows[i][29];
                dgv1.Rows[i].Cells[26].Value = dtBundleRows.Rows[i][30];
                dgv1.Rows[i].Cells[27].Value = dtBundleRows.Rows[i][31];
                dgv1.Rows[i].Cells[28].Value = dtBundleRows.Rows[i][32];
                dgv1.Rows[i].Cells[29].Value = dtBundleRows.Rows[i][33];

            }

            // Bundle items are product-ledger rows of type 'Sale' for this invoice number. They
            // are joined to their bundle through PrdlOthTranType and to product and store names.
            // PrdlSaleQty is selected twice, so cells 4 and 5 get the same quantity.
            SQL = " Select BundleProduct,Product,PackSize,PrdlSaleQty,PrdlSaleQty,PrdlBatchNo,PrdlMfg,PrdlExp,PrdlMRP,Store,PrdCode,BprdCode from tProductLedger  join mBundleProduct on tProductLedger.PrdlOthTranType=mBundleProduct.BprdCode join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode  join mStore on tProductLedger.StoreCode=mStore.StorCode Where PrdlTranNo='" + SqlText(Blno) + "' and PrdlTranType='Sale' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dtBundleItems = GeneralClass.SelectionQuery(SQL);
            for (int i = 0; i < dtBundleItems.Rows.Count; i++)
            {
                dgvBundle.Rows.Add();
                // Cell 0 holds a 1-based serial number, so the first row shows "1".
                dgvBundle.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgvBundle.Rows[i].Cells[1].Value = dtBundleItems.Rows[i][0];
                dgvBundle.Rows[i].Cells[2].Value = dtBundleItems.Rows[i][1];
                dgvBundle.Rows[i].Cells[3].Value = dtBundleItems.Rows[i][2];
                dgvBundle.Rows[i].Cells[4].Value = dtBundleItems.Rows[i][3];
                dgvBundle.Rows[i].Cells[5].Value = dtBundleItems.Rows[i][4];
                dgvBundle.Rows[i].Cells[6].Value = dtBundleItems.Rows[i][5];
                DateTime DT;
                DT = Convert.ToDateTime(dtBundleItems.Rows[i][6]);
                // Manufacture and expiry dates are shown as month/year, the same way as in dgv1.
                dgvBundle.Rows[i].Cells[7].Value = DT.Month + "/" + DT.Year;
                DateTime DT1 = Convert.ToDateTime(dtBundleItems.Rows[i][7]);
                dgvBundle.Rows[i].Cells[8].Value = DT1.Month + "/" + DT1.Year;
                dgvBundle.Rows[i].Cells[9].Value = dtBundleItems.Rows[i][8];
                dgvBundle.Rows[i].Cells[10].Value = dtBundleItems.Rows[i][9];
                dgvBundle.Rows[i].Cells[11].Value = dtBundleItems.Rows[i][10];
                dgvBundle.Rows[i].Cells[12].Value = dtBundleItems.Rows[i][11];
            }

        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so A'B becomes
        /// A''B. A null input returns null, which string concatenation turns into an empty literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
