/*
 * Supports the Accounts and Tools tabs of the settings form. The Accounts save maps the chosen
 * ledger names to codes through the loaded ledger tables, writes them with the heading texts into
 * mCtrl and mCtrlOther for the current company and year, and then closes the form. Two
 * password-guarded tools add a financial year to mFinYear and rewrite bill amounts and dates in
 * tParLedgBillAdjust from purchase and sale totals. The other methods chain through shared fields:
 * leaving the company box refills dtProducts and the product list, and leaving the product box
 * sets CodePrd and fills the batch lists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        private void btnAccSAVE_Click(object sender, EventArgs e)
        {
            // FirstOrDefault gives null when no Party matches the box text, and SqlText turns that
            // null into an empty string. These three columns are then cleared rather than the save
            // failing.
            CashLedgerCode = (from r in dtCashLedgers.AsEnumerable() where r["Party"].ToString() == cbCashSaleLedger.Text select r["LdgCode"].ToString()).FirstOrDefault();
            RoundOffCode = (from r in dtExpLedgers.AsEnumerable() where r["Party"].ToString() == cbRoundOffLedger.Text select r["LdgCode"].ToString()).FirstOrDefault();
            DiscountCode = (from r in dtExpLedgers.AsEnumerable() where r["Party"].ToString() == cbDiscountLedger.Text select r["LdgCode"].ToString()).FirstOrDefault();
            try
            {
                // First throws when nothing matches. The empty catch then leaves this field with
                // whatever value it held before, unlike the three codes above, which become null.
                AdhibharWrbLedgerCode = (from r in dtExpLedgers.AsEnumerable() where r["Party"].ToString() == cbAdhibharWrb.Text select r["LdgCode"].ToString()).First();
            }
            catch (Exception) { }
            try
            {
                AssessmentWrbLedgerCode = (from r in dtExpLedgers.AsEnumerable() where r["Party"].ToString() == cbAssessmentWrb.Text select r["LdgCode"].ToString()).First();
            }
            catch (Exception) { }

            try
            {
                CardLedgerCode = (from r in dtCardLedgers.AsEnumerable() where r["Party"].ToString() == cbCardSaleLedger.Text select r["LdgCode"].ToString()).First();
            }
            catch (Exception) { }
            try
            {
                PaytmLedgerCode = (from r in dtCardLedgers.AsEnumerable() where r["Party"].ToString() == cbPaytmSaleLedger.Text select r["LdgCode"].ToString()).First();
            }
            catch (Exception) { }
            try
            {
                DutiesAndTaxLedgerCode = (from r in dtDutiesAndTaxLedgers.AsEnumerable() where r["Party"].ToString() == cbDutiesAndTaxAdjstLeder.Text select r["LdgCode"].ToString()).First();
            }
            catch (Exception) { }


            // Heading texts and codes have each single quote doubled before concatenation, so Dr's
            // becomes Dr''s. CompID and FnYrCode go in unchanged. All of these columns are written
            // on every save.
            SQL = " Update mCtrl set TinHeading='" + txtTINHeading.Text.Replace("'", "''") + "', CstHeading='" + txtCSTHeading.Text.Replace("'", "''") + "', BatchHeading='" + txtBatchNoHeading.Text.Replace("'", "''") + "',  CashSaleLedgerCode='"
                + SqlText(CashLedgerCode) + "', RoundOffLedgerCode='" + SqlText(RoundOffCode) + "', DiscountLedgerCode='" + SqlText(DiscountCode) + "',   AdhibharWrbLedgerCode='" + SqlText(AdhibharWrbLedgerCode) + "', AssessmentWrbLedgerCode='" + SqlText(AssessmentWrbLedgerCode) + "',  ExciseHeading='"
                     + txtExciseHeading.Text.Replace("'", "''") + "', CardSaleLedgerCode='" + SqlText(CardLedgerCode) + "', PaytmSaleLedgerCode='" + SqlText(PaytmLedgerCode) + "',  DutiesAndTaxLedgerCode='" + SqlText(DutiesAndTaxLedgerCode) + "'  Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            // This is a second statement on a different table, and it runs through
            // GeneralClass.InsUpDeleCall rather than the form's InsUpDeleCall.
            SQL = " Update mCtrlOther Set SaleProductRemarkHeading='" + txtSaleProductRemarkHeading.Text.Replace("'", "''") + "'  Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            GeneralClass.InsUpDeleCall(SQL);

            MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            CLOSE();
        }

        private void UpdateProdLedg()
        {

        }

        /// <summary>
        /// Null becomes an empty string. Anything else is turned to text with each ' doubled, so
        /// "A'B" becomes "A''B". DBNull also becomes empty, since its ToString is empty.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Answering No ends the handler with nothing changed.
            DialogResult result = MessageBox.Show("Please use this option only one time for any client", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                string Password = "<FIN_YEAR_PASSWORD>";
                // The trimmed text must equal the fixed string exactly. Anything else only shows
                // "Incorrect Password".
                if (txtPassForCreateFinYear.Text.Trim().CompareTo(Password) == 0)
                {
                    // MakeFinYear runs before the name check below, so it runs even when the year
                    // is then reported as already created.
                    MakeFinYear();
                    // The signed-in company's year, named and dated on this tab, under the next
                    // free code; a year name the company has already is not added again.
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(" Select count(*) from mFinYear Where CompID=? and FinYearName=? ", GeneralClass.con);
                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("?", txtFinYearName.Text.Trim());
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        // A positional insert of five values in the table's column order: company,
                        // code, name, start date and end date.
                        SQL = " Insert into mFinYear Values (?,?,?,?,?)";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                        // The code is "FNY" plus one more than the last five characters of the
                        // highest FinCode over all companies, so FNY10003 gives FNY10004.
                        cmd.Parameters.AddWithValue("?", "FNY" + (Convert.ToInt32(GeneralClass.FindCode(" Select right(max(FinCode),5) from mFinYear ", "mFinYear")) + 1));
                        cmd.Parameters.AddWithValue("?", txtFinYearName.Text.Trim());
                        // Both dates are sent as yyyy-MM-dd text.
                        cmd.Parameters.AddWithValue("?", dtpFinYrFrom.Value.ToString("yyyy-MM-dd"));
                        cmd.Parameters.AddWithValue("?", dtpFinYrTo.Value.ToString("yyyy-MM-dd"));
                        cmd.ExecuteNonQuery();
                        MessageBox.Show("Financial Year Created Successfully, Please Close & Re-Open Software", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else MessageBox.Show("Financial Year Already Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else MessageBox.Show("Incorrect Password", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnUpdateBills_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("This option is for Bill By Bill Party's Update & for Single Use Only Be Carefull !!! Wait for Successfull ", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                string Password = "<UPDATE_BILLS_PASSWORD>";

                // This uses the same trimmed, exact comparison as the financial-year tool, and
                // only a match runs UpdateBills.
                if (txtUpdateBills.Text.Trim().CompareTo(Password) == 0)
                    UpdateBills();
                else MessageBox.Show("Incorrect Password", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void UpdateBills()
        {
            // First pass: each Purchase adjustment row takes, as its bill amount, the grand total
            // of the purchase with the same inward number.
            SQL = " Select PlaInwardNo,PlaBillAmt from tParLedgBillAdjust Where PlaTranType='Purchase' ";
            System.Data.DataTable dt = SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                decimal Amt = Convert.ToDecimal(GeneralClass.FindCode("Select PurGrandTotal from tPurchase Where PurInwardNo='" + SqlText(dt.Rows[i][0]) + "' ", "tPurchase"));
                SQL = " Update tParLedgBillAdjust Set PlaBillAmt=" + Amt + " Where PlaInwardNo='" + SqlText(dt.Rows[i][0]) + "' and PlaTranType='Purchase' ";
                InsUpDeleCall(SQL);
            }
            // Second pass: the same is done for Sale rows from the sale grand total. The invoice
            // date and ledger are also read here for the date update.
            SQL = " Select PlaInvoiceNo,PlaBillAmt,PlaInvoiceDate,PlaLdgCode from tParLedgBillAdjust Where PlaTranType='Sale' ";
            dt = SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                decimal Amt = Convert.ToDecimal(GeneralClass.FindCode("Select SalGrandTotal from tSale Where SalInvoiceNo='" + SqlText(dt.Rows[i][0]) + "' ", "tSale"));
                SQL = " Update tParLedgBillAdjust Set PlaBillAmt=" + Amt + " Where PlaInvoiceNo='" + SqlText(dt.Rows[i][0]) + "' and PlaTranType='Sale' ";
                InsUpDeleCall(SQL);
                // This update has no PlaTranType filter. Every adjustment row of that ledger and
                // invoice number, of any type, gets its due date and invoice date set to the sale
                // row's invoice date.
                SQL = " Update tParLedgBillAdjust Set PlaDueDate='" + Convert.ToDateTime(dt.Rows[i][2]).ToString("yyyy-MM-dd") + "',  PlaInvoiceDate='" + Convert.ToDateTime(dt.Rows[i][2]).ToString("yyyy-MM-dd") + "' Where PlaLdgCode='" + SqlText(dt.Rows[i][3]) + "'  and PlaInvoiceNo='" + SqlText(dt.Rows[i][0]) + "' ";
                InsUpDeleCall(SQL);
            }

            // Third pass: only Receipt rows whose due date is still NULL.
            SQL = " Select PlaCredit,PlaInvoiceDate,PlaLdgCode from tParLedgBillAdjust Where PlaTranType='Receipt' and PlaDueDate is NULL ";
            dt = SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The bill amount becomes the credit and the due date becomes the invoice date.
                // Rows are matched by credit amount, invoice date and ledger, so receipts that
                // share all three are updated together.
                SQL = " Update tParLedgBillAdjust Set PlaBillAmt=" + dt.Rows[i][0].ToString() + " , PlaDueDate = '" + Convert.ToDateTime(dt.Rows[i][1]).ToString("yyyy-MM-dd") + "'  Where PlaCredit='" + SqlText(dt.Rows[i][0]) + "' and PlaInvoiceDate='" + Convert.ToDateTime(dt.Rows[i][1]).ToString("yyyy-MM-dd") + "' and  PlaTranType='Receipt' and PlaLdgCode='" + SqlText(dt.Rows[i][2]) + "' ";
                InsUpDeleCall(SQL);
            }
            // There is no try block, so a failure in any pass leaves the method before this
            // message is shown.
            MessageBox.Show("Bills Successfully Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tpTools_Click(object sender, EventArgs e)
        {

        }

        private void fillCompany()
        {
            try
            {
                // When JointMastersReqrd is exactly the text "False", every company name is
                // listed. Any other value, including "false", limits the list to the signed-in
                // company.
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select CompanyMkt from mCompanyMkt Order by  CompanyMkt";
                else
                    SQL = " Select CompanyMkt from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order by CompanyMkt";


                System.Data.DataTable dt = new System.Data.DataTable();
                dt = SelectionQuery(SQL);
                cbCompany.Items.Clear();
                // "All" is item 0, and fillDtProducts and fillProduct treat index 0 as no company
                // filter.
                cbCompany.Items.Add("All");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cbCompany.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            catch (Exception exe)
            {
                MessageBox.Show(exe.Message);
            }
        }

        private void fillProduct()
        {
            try
            {

                // Both branches fill the list the same way from dtProducts, as "Product -
                // PackSize"; the company filter is applied earlier, in fillDtProducts. Items are
                // added in row order, so an item's index is its row in dtProducts, which
                // cbProduct_Leave relies on.
                if (cbCompany.SelectedIndex != 0)
                {
                    cbProduct.Items.Clear();
                    for (int i = 0; i < dtProducts.Rows.Count; i++)
                    {
                        cbProduct.Items.Add(dtProducts.Rows[i].ItemArray.GetValue(0) + " - " + dtProducts.Rows[i].ItemArray.GetValue(1).ToString());
                    }
                }
                else
                {
                    cbProduct.Items.Clear();
                    for (int i = 0; i < dtProducts.Rows.Count; i++)
                    {
                        cbProduct.Items.Add(dtProducts.Rows[i].ItemArray.GetValue(0) + " - " + dtProducts.Rows[i].ItemArray.GetValue(1).ToString());
                    }
                }
            }
            catch (Exception exe)
            {
                MessageBox.Show(exe.Message);
            }

        }

        private void fillDtProducts()
        {
            // Any index other than 0 filters by the box text. That includes -1, when the box holds
            // typed text, so text that names no company gives an empty table.
            if (cbCompany.SelectedIndex == 0)
            {
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Product,PackSize,PrdCode from V_ProMas order by Product";
                else
                    SQL = " Select Product,PackSize,PrdCode from V_ProMas Where CompId='" + GeneralClass.CompID + "' order by Product ";
                dtProducts = SelectionQuery(SQL);
            }
            else
            {
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = "Select Product,PackSize,PrdCode from V_ProMas where CompanyMkt='" + cbCompany.Text.Trim().Replace("'", "''") + "' order by Product";
                else
                    SQL = "Select Product,PackSize,PrdCode from V_ProMas where CompanyMkt='" + cbCompany.Text.Trim().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' order by Product";
                dtProducts = SelectionQuery(SQL);
            }
        }

        private void fillBatch()
        {
            try
            {
                // Lists the distinct batch numbers of CodePrd for the signed-in company across all
                // years, and both batch boxes get the same list. Any error is swallowed without a
                // message.
                SQL = " Select Distinct PrdlBatchNo from tProductLedger Where PrdlPrdCode='" + SqlText(CodePrd) + "' and CompId='" + GeneralClass.CompID + "' Order by PrdlBatchNo ";
                System.Data.DataTable dt = SelectionQuery(SQL);
                cbBatch.Items.Clear();
                cbBatchMerge.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cbBatch.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                    cbBatchMerge.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            catch (Exception) { }
        }

        private void cbCompany_Leave(object sender, EventArgs e)
        {
            // fillProduct reads dtProducts, so it must be refilled first and these two calls
            // cannot be swapped.
            fillDtProducts();
            fillProduct();
        }

        private void cbProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected the index is -1 and Rows[-1] throws. The catch then leaves
                // CodePrd and the batch lists as they were.
                int i = cbProduct.SelectedIndex;
                CodePrd = dtProducts.Rows[i][2].ToString();
                fillBatch();
            }
            catch (Exception) { }
        }

        private void txtMfg_Leave(object sender, EventArgs e)
        {
            // Accepts MM/YY or MM/YYYY, so "03/24" is read as year 2024 and "03/2024" as written.
            // Any other length leaves Year at 0, which fails the range test.
            int Month = 0, Year = 0;
            try
            {
                // A one-digit month such as "3/24" fails here, because "3/" is not a number. The
                // catch clears the box, and it does the same for text shorter than two characters.
                Month = Convert.ToInt32(txtMfg.Text.Substring(0, 2));
                if (txtMfg.Text.Length == 5)
                {
                    Year = Convert.ToInt32(txtMfg.Text.Substring(3, 2));
                    Year = 2000 + Year;
                }
                else if (txtMfg.Text.Length == 7)
                    Year = Convert.ToInt32(txtMfg.Text.Substring(3, 4));

                // The third character must be '/', the month 1 to 12, and the year from four years
                // before the current year up to the current year. Anything else clears the box.
                if (txtMfg.Text.Substring(2, 1) == "/" && Month > 0 && Month <= 12 && (Year >= System.DateTime.Now.Year - 4 && Year <= System.DateTime.Now.Year))
                {
                    // Months 10 to 12 need no padding. Below 10 a zero is put back, so accepted
                    // text is kept as MM/YYYY.
                    if (Month >= 10)
                        txtMfg.Text = Month + "/" + Year;

                    else
                        txtMfg.Text = "0" + Month + "/" + Year;
                }
                else
                    txtMfg.Text = "";
            }
            catch (Exception)
            {
                txtMfg.Text = "";
            }
        }

        private void txtExp_Leave(object sender, EventArgs e)
        {
            int Month = 0, Year = 0;
            try
            {
                // Parsing matches txtMfg_Leave, so "05/99" is read as 2099 before the range test.
                Month = Convert.ToInt32(txtExp.Text.Substring(0, 2));
                if (txtExp.Text.Length == 5)
                {
                    Year = Convert.ToInt32(txtExp.Text.Substring(3, 2));
                    Year = 2000 + Year;
                }
                else if (txtExp.Text.Length == 7)
                    Year = Convert.ToInt32(txtExp.Text.Substring(3, 4));

                // Expiry allows a wider window: with current year Y, years Y-2 through Y+6 pass
                // and anything else clears the box.
                if (txtExp.Text.Substring(2, 1) == "/" && Month > 0 && Month <= 12 && (Year >= System.DateTime.Now.Year - 2 && Year <= System.DateTime.Now.Year + 6))
                {
                    if (Month >= 10)
                        txtExp.Text = Month + "/" + Year;

                    else
                        txtExp.Text = "0" + Month + "/" + Year;
                }
                else
                    txtExp.Text = "";
            }
            catch (Exception)
            {
                txtExp.Text = "";
            }
        }
    }
}
