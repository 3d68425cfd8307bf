/*
 * Handles the money side and the party lookup of a manual sale-return form. Grand total is always
 * total − bill discount + freight + other + misc + round + tax + excise, rounded to two places. In
 * product-wise mode ("PROD") the Taxes and Excises arrays keep running sums per tax or excise name
 * from cells of the item grid dgv1. fillTax and fillExcise build those arrays and must run first.
 * The Details and DetRemove methods then add or subtract one row's values, and the GridFill
 * methods copy non-zero entries into the summary grids. Typing a party name searches ledger
 * balances, and picking or leaving the name fills the party, place, ledger code and transporter.
 */
namespace DRATAVIO
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class frmSaleReturnManual : Form, ICommon
    {
        /// <summary>
        /// Runs only in bill-wise mode ("BILL"). It looks up the chosen excise's percentage and
        /// applies it to total minus bill discount. Example: TaxPer 10, total 1000, discount 100
        /// gives excise 90, and grand then adds freight, other, misc, round and tax to 990. Every
        /// amount box must hold a number, since Convert.ToDecimal parses each one with no catch
        /// here.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                // Apostrophes in the excise name are doubled so the name stays inside the quoted
                // SQL literal; the text FindCode returns is parsed as the percentage on the next
                // line.
                txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mExcise");
                txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100M).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = ((((((((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) + Convert.ToDecimal(txtFreight.Text)) + Convert.ToDecimal(txtOther.Text)) + Convert.ToDecimal(txtMisc.Text)) + Convert.ToDecimal(txtRound.Text)) + Convert.ToDecimal(txtTax.Text)) + Convert.ToDecimal(txtExcise.Text))).ToString();
                // Excise and grand are rounded through double with Math.Round's default to-even
                // rule, so a stored 90.125 becomes 90.12, not 90.13.
                double roundedExcise = Convert.ToDouble(txtExcise.Text);
                roundedExcise = Math.Round(roundedExcise, 2);
                double roundedGrand = Convert.ToDouble(txtGrand.Text);
                roundedGrand = Math.Round(roundedGrand, 2);
                txtExcise.Text = roundedExcise.ToString();
                txtGrand.Text = roundedGrand.ToString();
            }
        }

        /// <summary>
        /// In bill-wise mode a new bill tax choice is handed to TaxCalcBillWise; in other modes
        /// changing this combo does nothing here.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }

        /// <summary>
        /// Deletes the current item row after a Yes answer, then rebuilds the totals from the rows
        /// that remain. In product-wise mode it also takes the row's tax and excise out of the
        /// running arrays and redraws both summary grids. Any exception is swallowed silently,
        /// leaving the form in whatever state it reached.
        /// </summary>
        private void DelRow()
        {
            try
            {
                DialogResult result = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // These must run before the row is removed, because both read
                        // dgv1.CurrentRow's cells to know what to subtract. If either throws, for
                        // example on a null name cell, the catch below leaves the row in place.
                        this.TaxDetRemove();
                        this.ExciseDetRemove();
                    }
                    dgv1.Rows.Remove(dgv1.CurrentRow);
                    // Serial numbers are rewritten as 1..n on every row except the last. Example:
                    // with four rows left, rows 0–2 get 1, 2, 3 and row 3 keeps its value.
                    for (int k = 1; k < dgv1.Rows.Count; k++)
                    {
                        dgv1.Rows[k - 1].Cells[0].Value = k;
                    }
                    float totalAmount = 0f;
                    float amountSum = 0f;
                    float taxTotal = 0f;
                    float exciseTotal = 0f;
                    // Cell 11 feeds the total, cell 15 the tax box and cell 13 the excise box. An
                    // empty cell converts to 0, so a blank trailing row adds nothing.
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        amountSum += Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                        totalAmount += Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                        taxTotal += Convert.ToSingle(dgv1.Rows[i].Cells[15].Value);
                        exciseTotal += Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                    }
                    txtTotalAmount.Text = totalAmount.ToString();
                    txtTax.Text = taxTotal.ToString();
                    txtExcise.Text = exciseTotal.ToString();
                    txtGrand.Text = "0.00";
                    txtGrand.Text = ((((((((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) + Convert.ToDecimal(txtFreight.Text)) + Convert.ToDecimal(txtOther.Text)) + Convert.ToDecimal(txtMisc.Text)) + Convert.ToDecimal(txtRound.Text)) + Convert.ToDecimal(txtTax.Text)) + Convert.ToDecimal(txtExcise.Text))).ToString();
                    // Tax and excise are rounded to two places through float. Float keeps only
                    // about seven significant digits, so large sums can lose cents before
                    // rounding.
                    float roundedExcise = Convert.ToSingle(txtExcise.Text);
                    roundedExcise = (float)Math.Round(roundedExcise, 2);
                    double roundedGrand = Convert.ToDouble(txtGrand.Text);
                    roundedGrand = Math.Round(roundedGrand, 2);
                    txtExcise.Text = roundedExcise.ToString();
                    txtGrand.Text = roundedGrand.ToString();
                    float roundedTax = Convert.ToSingle(txtTax.Text);
                    roundedTax = (float)Math.Round(roundedTax, 2);
                    txtTax.Text = roundedTax.ToString();
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Rows are removed from the second-to-last down to index 0 so earlier
                        // indexes stay valid while deleting; the last row is kept.
                        if (dgvTaxDetails.Rows.Count > 1)
                        {
                            for (int j = dgvTaxDetails.Rows.Count - 2; j >= 0; j--)
                            {
                                dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[j]);
                            }
                        }
                        // Performs the same rebuild as TaxGridFill and ExciseGridFill, written out
                        // inline.
                        this.TaxNo = 0;
                        this.ExcNo = 0;
                        int taxIndex = 0;
                        while (taxIndex < this.NoOfTaxes)
                        {
                            // Only names with a positive accumulated amount get a summary row, so
                            // entries brought to zero or below by deletions drop out.
                            if (Convert.ToSingle(this.Taxes[taxIndex, 1]) > 0f)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[this.TaxNo].Cells[0].Value = this.Taxes[taxIndex, 0];
                                dgvTaxDetails.Rows[this.TaxNo].Cells[1].Value = this.Taxes[taxIndex, 1];
                                dgvTaxDetails.Rows[this.TaxNo].Cells[2].Value = this.Taxes[taxIndex, 2];
                                this.TaxNo++;
                            }
                            taxIndex++;
                        }
                        if (dgvExciseDetails.Rows.Count > 1)
                        {
                            for (int m = dgvExciseDetails.Rows.Count - 2; m >= 0; m--)
                            {
                                dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[m]);
                            }
                        }
                        for (int n = 0; n < this.NoOfExcise; n++)
                        {
                            if (Convert.ToSingle(this.Excises[n, 1]) > 0f)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[this.ExcNo].Cells[0].Value = this.Excises[n, 0];
                                dgvExciseDetails.Rows[this.ExcNo].Cells[1].Value = this.Excises[n, 1];
                                dgvExciseDetails.Rows[this.ExcNo].Cells[2].Value = this.Excises[n, 2];
                                this.ExcNo++;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgv1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column positions follow the search query in txtParty_TextChanged: 0 Party, 1 Place, 2
        /// District, 3 Balance, 4 ledger code. So Pplace takes column 2, and the details box shows
        /// columns 1, 3 and 4 on separate lines. The header row (index −1) is ignored.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
                txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
            }
        }

        /// <summary>
        /// Recomputes the bill discount as a percentage of the total in float. Example: total 1000
        /// at 5 % gives 50, and grand becomes 950 plus the other charges, tax and excise. Any parse
        /// error is shown in a message box and stops the update partway, so later boxes keep their
        /// old values.
        /// </summary>
        private void DiscCalc()
        {
            try
            {
                txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100f).ToString();
                txtGrand.Text = "0.00";
                txtGrand.Text = ((((((((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) + Convert.ToDecimal(txtFreight.Text)) + Convert.ToDecimal(txtOther.Text)) + Convert.ToDecimal(txtMisc.Text)) + Convert.ToDecimal(txtRound.Text)) + Convert.ToDecimal(txtTax.Text)) + Convert.ToDecimal(txtExcise.Text))).ToString();
                float roundedExcise = Convert.ToSingle(txtExcise.Text);
                roundedExcise = (float)Math.Round(roundedExcise, 2);
                double roundedGrand = Convert.ToDouble(txtGrand.Text);
                roundedGrand = Math.Round(roundedGrand, 2);
                txtExcise.Text = roundedExcise.ToString();
                txtGrand.Text = roundedGrand.ToString();
                float roundedTax = Convert.ToSingle(txtTax.Text);
                roundedTax = (float)Math.Round(roundedTax, 2);
                txtTax.Text = roundedTax.ToString();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Loads excise masters by name. They are filtered to the current company when
        /// JointMastersReqrd is anything other than "False". The same names go into the bill-level
        /// and product-level combos, and Excises is rebuilt with zero amounts, so any running sums
        /// are discarded on each call.
        /// </summary>
        private void fillExcise()
        {
            SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            if (GeneralClass.JointMastersReqrd != "False")
            {
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";
            }
            dtExcMasters = SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            int index = 0;
            while (index < dtExcMasters.Rows.Count)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[index].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[index].ItemArray.GetValue(0).ToString());
                index++;
            }
            NoOfExcise = dtExcMasters.Rows.Count;
            // Row i of Excises takes cbExcise item i. Index order therefore matches the combo and
            // the sorted query, and the 3 columns hold name, sum of cell 20 and sum of cell 13.
            Excises = new string[NoOfExcise, 3];
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }
        }

        /// <summary>
        /// Adds row rownoexc's cell 20 and cell 13 to every entry whose trimmed name equals the
        /// product excise combo's text. The caller must set rownoexc to the row just entered. No
        /// break is used, so duplicate names would each receive the amounts.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].Trim().Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[20].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[13].Value)).ToString();
                }
            }
        }

        /// <summary>
        /// Undoes ExciseDetails for the current row, using the excise name in cell 12 to find the
        /// entry. The array name is compared untrimmed against the trimmed cell text, so a stored
        /// name with trailing spaces would not match and nothing is subtracted.
        /// </summary>
        private void ExciseDetRemove()
        {
            rownoexc = dgv1.CurrentRow.Index;
            for (int i = NoOfExcise - 1; i >= 0; i--)
            {
                if (Excises[i, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[12].Value.ToString().Trim()) == 0)
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[20].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[13].Value)).ToString();
                }
            }
        }

        /// <summary>
        /// Redraws the excise summary from the array. Example: entries with sums 0, 12.5 and 4
        /// produce two rows, numbered by ExcNo from 0, because the zero entry is skipped.
        /// </summary>
        private void ExciseGridFill()
        {
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                }
            }
            ExcNo = 0;
            for (int j = 0; j < NoOfExcise; j++)
            {
                if (Convert.ToSingle(Excises[j, 1]) > 0f)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[j, 0];
                    dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[j, 1];
                    dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[j, 2];
                    ExcNo++;
                }
            }
        }

        /// <summary>
        /// Empties the entry grids and lists this company's and financial year's Manual sale
        /// returns, highest return number first. Column widths and headers are set by position, so
        /// the select list's column order must stay as written.
        /// </summary>
        private void fillGrid()
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            SQL = " Select SrtSaleRetNo, SrtSaleRetDate, SrtInvoiceNo, Party, Place, District, SrtGrandTotal,  Convert(varchar(3),SrtModifyNo) as Modified, Convert(varchar(3),SrtPrintNo) as Prints from tSaleReturn Join V_ParMas on  tSaleReturn.SrtLdgCode=V_ParMas.LdgCode Where tSaleReturn.CompId='" + GeneralClass.CompID + "' and  tSaleReturn.FnYrCode='" + GeneralClass.FnYrCode + "' and SrtType='Manual' Order by SrtSaleRetNo desc ";
            DataTable dtList = GeneralClass.SelectionQuery(SQL);
            dgvList.DataSource = dtList;
            dgvList.Columns[0].HeaderText = "S/Ret No.";
            dgvList.Columns[0].Width = 100;
            dgvList.Columns[1].HeaderText = "S/Ret Date";
            dgvList.Columns[1].Width = 100;
            dgvList.Columns[2].HeaderText = "Invoice No";
            dgvList.Columns[2].Width = 90;
            dgvList.Columns[3].HeaderText = "Party ";
            dgvList.Columns[3].Width = 350;
            dgvList.Columns[4].HeaderText = "Place";
            dgvList.Columns[4].Width = 130;
            dgvList.Columns[5].HeaderText = "District";
            dgvList.Columns[5].Width = 0x87;
            dgvList.Columns[6].HeaderText = "Bill Amount";
            dgvList.Columns[6].Width = 120;
            dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Works out the next return serial and its formatted number from the Sale Return series
        /// settings. The serial is max(SrtSno)+1 across all this company-year's returns, not only
        /// Manual ones. Example: a highest SrtSno of 41 passes 42 to makeSeries with the prefix,
        /// suffix and digit count. Any failure, such as no series row, shows the "Series Not
        /// Created" message.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                string sQL = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtSeries = new DataTable();
                dtSeries = SelectionQuery(sQL);
                sQL = "Select max(SrtSno)+1 as maxid from tSaleReturn where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtMaxSno = new DataTable();
                dtMaxSno = SelectionQuery(sQL);
                // With no returns yet MAX yields NULL, so the series' starting number is used as
                // the first serial instead.
                if (dtMaxSno.Rows[0][0] is DBNull)
                {
                    sQL = "Select starting from mSeries where Type='Sale Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    string startingNo = GeneralClass.FindCode(sQL, "mSeries");
                    dtMaxSno.Rows[0][0] = Convert.ToInt32(startingNo);
                }
                if (dtMaxSno.Rows[0][0] is DBNull)
                {
                    if (dtMaxSno.Rows.Count > 0)
                    {
                        txtSaleRetNo.Text = dtMaxSno.Rows[0][4].ToString();
                        txtSno.Text = dtMaxSno.Rows[0][0].ToString();
                    }
                }
                else
                {
                    txtSaleRetNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtMaxSno.Rows[0][0]));
                    txtSno.Text = dtMaxSno.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Series Not Created \n\n Make From Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads every transporter, with no company filter, into the combo in name order and keeps
        /// the table in dtTransporter.
        /// </summary>
        private void fillTransporter()
        {
            SQL = " Select Transporter, TptCode from mTransporter Order by Transporter";
            dtTransporter = SelectionQuery(SQL);
            cbTransporter.Items.Clear();
            int index = 0;
            while (index < dtTransporter.Rows.Count)
            {
                cbTransporter.Items.Add(dtTransporter.Rows[index].ItemArray.GetValue(0).ToString());
                index++;
            }
        }

        /// <summary>
        /// Loads sales tax masters in descending name order, company-filtered under the same
        /// JointMastersReqrd rule as excise. Only names containing "VAT" are kept when TaxPattern
        /// is "VAT"; otherwise only names containing "GST" are kept, and the match is
        /// case-sensitive.
        /// </summary>
        private void fillTax()
        {
            SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' Order by  TaxName desc";
            if (GeneralClass.JointMastersReqrd != "False")
            {
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";
            }
            dtTaxMasters = SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            int index = 0;
            while (index < dtTaxMasters.Rows.Count)
            {
                if (GeneralClass.TaxPattern == "VAT")
                {
                    if (dtTaxMasters.Rows[index][0].ToString().Contains("VAT"))
                    {
                        cbTax.Items.Add(dtTaxMasters.Rows[index].ItemArray.GetValue(0).ToString());
                        cbProductTax.Items.Add(dtTaxMasters.Rows[index].ItemArray.GetValue(0).ToString());
                    }
                }
                else if (dtTaxMasters.Rows[index][0].ToString().Contains("GST"))
                {
                    cbTax.Items.Add(dtTaxMasters.Rows[index].ItemArray.GetValue(0).ToString());
                    cbProductTax.Items.Add(dtTaxMasters.Rows[index].ItemArray.GetValue(0).ToString());
                }
                index++;
            }
            // NoOfTaxes counts the names that passed the filter, not the table rows. Taxes indexes
            // therefore follow cbTax items and do not line up with dtTaxMasters rows.
            NoOfTaxes = cbTax.Items.Count;
            Taxes = new string[NoOfTaxes, 3];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
            }
        }

        /// <summary>
        /// Finds the first entry matching the product tax combo, then rescans every grid row but
        /// the last whose tax name (cell 14) matches. The amounts stored after the loop are those
        /// rescan sums, replacing the additions made inside. Example: two rows with cells 19/15 of
        /// 18/100 and 9/50 give "27" and "150". With no matching name the index reaches NoOfTaxes
        /// and the writes after the loop throw IndexOutOfRangeException.
        /// </summary>
        private void TaxDetails()
        {
            float taxAmount = 0f;
            float taxableAmount = 0f;
            int rowIndex = 0;
            while (rowIndex < NoOfTaxes)
            {
                if (Taxes[rowIndex, 0].ToString().Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[rowIndex, 1] = (Convert.ToSingle(Taxes[rowIndex, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[0x13].Value)).ToString();
                    Taxes[rowIndex, 2] = (Convert.ToSingle(Taxes[rowIndex, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[15].Value)).ToString();
                    for (int i = 0; i < (dgv1.Rows.Count - 1); i++)
                    {
                        if (Taxes[rowIndex, 0].ToString().Trim().Equals(dgv1.Rows[i].Cells[14].Value.ToString().Trim()))
                        {
                            taxAmount += Convert.ToSingle(dgv1.Rows[i].Cells[0x13].Value);
                            taxableAmount += Convert.ToSingle(dgv1.Rows[i].Cells[15].Value);
                        }
                    }
                    break;
                }
                rowIndex++;
            }
            Taxes[rowIndex, 1] = taxAmount.ToString();
            Taxes[rowIndex, 2] = taxableAmount.ToString();
        }

        /// <summary>
        /// Subtracts the current row's cell 19 and cell 15 from the entry named in cell 14 and
        /// records that row in rownotax; a null name cell throws NullReferenceException.
        /// </summary>
        private void TaxDetRemove()
        {
            rownotax = dgv1.CurrentRow.Index;
            for (int i = NoOfTaxes - 1; i >= 0; i--)
            {
                if (Taxes[i, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[14].Value.ToString().Trim()) == 0)
                {
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[0x13].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[15].Value)).ToString();
                }
            }
        }

        /// <summary>
        /// Rebuilds the tax summary grid the same way ExciseGridFill does, listing only names whose
        /// accumulated amount is above zero.
        /// </summary>
        private void TaxGridFill()
        {
            if (dgvTaxDetails.Rows.Count > 1)
            {
                for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                }
            }
            TaxNo = 0;
            for (int j = 0; j < NoOfTaxes; j++)
            {
                if (Convert.ToSingle(Taxes[j, 1]) > 0f)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[j, 0];
                    dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[j, 1];
                    dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[j, 2];
                    TaxNo++;
                }
            }
        }

        /// <summary>
        /// Leaving the discount-percent box recalculates discount and grand total through DiscCalc.
        /// </summary>
        private void txtDiscountPer_Leave(object sender, EventArgs e)
        {
            this.DiscCalc();
        }

        /// <summary>
        /// Enter accepts the party and place last stored by dgvPartyDetails_CellDoubleClick, closes
        /// the list and moves to the invoice number. If nothing was picked, those stored values are
        /// what gets written.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;
                pnlLedger.Visible = false;
                txtInvoiceNo.Focus();
            }
        }

        /// <summary>
        /// Re-queries on every change of the party text, matching names that start with the text,
        /// or contain it when PartySearchingStyle2 is set. Unless AllLedgerSelect is set, only
        /// Sundry Debtors and Cash-In-Hand parties are listed. Errors are swallowed, so the list
        /// simply stays as it was.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = txtParty.Text.Replace("'", "''") + "%";
                if (PartySearchingStyle2)
                {
                    str = "%" + txtParty.Text.Replace("'", "''") + "%";
                }
                if (!AllLedgerSelect)
                {
                    // Balance is (sales + debit) − (purchase + credit), shown as text with " Dr"
                    // when positive and negated with " Cr" otherwise. Example: 1500 sales, 200
                    // debit and 700 credit give "1000 Dr"; a zero balance shows as "0 Cr".
                    SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where GroupName='Sundry Debtors' or GroupName='Cash-In-Hand') and party like '" + str + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin order by Party ";
                    if (GeneralClass.JointMastersReqrd != "False")
                    {
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  Party IN(select Party from V_ParMas Where GroupName='Sundry Debtors' or GroupName='Cash-In-Hand') and  Party Like '" + str + "' and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                    }
                }
                else
                {
                    SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party like '" + str + "'  and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin order by Party ";
                    if (GeneralClass.JointMastersReqrd != "False")
                    {
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  Party like '" + str + "' and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                    }
                }
                DataTable dtParties = SelectionQuery(SQL);
                if (dtParties.Rows.Count > 0)
                {
                    // An empty row is appended after the last match before binding, so the list
                    // always ends with one blank line.
                    DataRow row = dtParties.NewRow();
                    dtParties.Rows.InsertAt(row, dtParties.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dtParties;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
                // Columns 3–7 (numeric balance, ledger code, address, mobile, Tin) are hidden and
                // the Dr/Cr text column 8 is shown as Balance; this layout is applied even when no
                // party matched.
                dgvPartyDetails.Columns[0].Width = 0x20d;
                dgvPartyDetails.Columns[1].Width = 0x83;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 0x83;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up the ledger by exact party name to set CodeParty, credit days and balance type.
        /// Only the first row is read if several match. When no row matches, these keep their
        /// previous values and the transporter lookup below uses the old code.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
            DataTable dtParty = GeneralClass.SelectionQuery(SQL);
            if (dtParty.Rows.Count > 0)
            {
                CodeParty = dtParty.Rows[0][0].ToString();
                dday = Convert.ToInt32(dtParty.Rows[0][1]);
                BalType = dtParty.Rows[0][2].ToString();
            }
            // The party's default transporter from V_ParMas is written into the combo's text, so
            // it need not be one of the loaded items.
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + CodeParty + "'", "V_ParMas");
        }
    }
}
