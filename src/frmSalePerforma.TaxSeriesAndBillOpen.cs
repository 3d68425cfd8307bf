/*
 * Event handlers and helpers for the proforma sale form, covering bill totals, invoice dates,
 * series numbering, layout changes and keyboard moves between pop-up grids. When amount fields
 * lose focus, a blank field becomes zero, bill-wise tax, excise or discount is recalculated from
 * the item grid dgv1, and fillGrandTotal runs last. The StatusCheck flag is false while a new bill
 * is entered and is set to true by BillOpen after a saved bill is loaded. It controls whether the
 * date check and series numbering run and whether Enter on the grand total calls SAVE or MODIFY.
 * The shared SQL field is reused as the text of each query before it is run.
 */
using System;
using System.Text;using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Linq;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form,ICommon
    {
        private void txtOther_Leave(object sender, EventArgs e)
        {
            // A blank field is set to "0" so the Convert.ToSingle below can parse it.
            if (txtOther.Text.Trim()=="")
                txtOther.Text = "0";
            // In bill-wise tax mode, tax is recalculated before the grand total because
            // TaxCalcBillWise may include other charges in the tax base.
            if (GeneralClass.CompTaxType =="BILL")
                TaxCalcBillWise();

            // A non-zero charge with no label chosen sends focus to cbOther so the user picks one.
            if (Convert.ToSingle(txtOther.Text)!=0 && cbOther.Text == "")
                cbOther.Focus();
            fillGrandTotal();
        }
        private void txtMisc_Leave(object sender, EventArgs e)
        {
            // As with other charges, a blank becomes "0" before it is parsed. Misc charges never
            // enter the tax base in TaxCalcBillWise, so only the grand total is refreshed.
            if (txtMisc.Text.Trim() == "")
                txtMisc.Text = "0";
            fillGrandTotal();

            if (Convert.ToSingle(txtMisc.Text) != 0 && cbMisc.Text == "")
                cbMisc.Focus();

        }
        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the grand total saves a new bill (StatusCheck false) or updates one opened
            // through BillOpen (StatusCheck true).
            if (e.KeyChar == '\r')
            {
                if (StatusCheck == false)
                    SAVE();
                else
                    MODIFY();
            }
        }

        private void cbPayType_Leave(object sender,EventArgs e)
        {
            // The first invoice type forces the first pay type. That pair selects the cash layout,
            // which hides the party controls and fixes the party to "Cash". cbInvoiceType_Leave
            // applies the same rule.
            if (cbInvoiceType.SelectedIndex==0)
                cbPayType.SelectedIndex = 0;

            if (cbInvoiceType.SelectedIndex==0 && cbPayType.SelectedIndex==0)
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = "Cash";
                dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        private void dtpInvoiceDate_Leave(object sender, EventArgs e)
        {
            // Date rules apply only to new bills. A bill opened for modification keeps its date
            // unchecked.
            if (StatusCheck == false)
            {

                DateTime limitStartDate = GeneralClass.FinYrSt;
                DateTime limitEndDate = GeneralClass.LimitEndDate;
                // A date after the financial year end is moved back to the year end before the
                // range check.
                if (dtpInvoiceDate.Value > GeneralClass.FinyrEnd)
                    dtpInvoiceDate.Value = GeneralClass.FinyrEnd;

                // Outside FinYrSt..LimitEndDate only a warning is shown here, and the date is
                // kept.
                if (limitStartDate > dtpInvoiceDate.Value || limitEndDate < dtpInvoiceDate.Value)
                {
                    MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt.ToString() + "' and '" + GeneralClass.FinyrEnd.ToString() + "' \nCall for assistance 00000 00000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // When back-dated billing is off, the date must not be earlier than the latest
                // SalInvoiceDate in tSale for this financial year. FindCode returns "" when no
                // sale exists, and the check is then skipped.
                if(GeneralClass.BackDateBilling == "False")
                {
                    string maxDate = GeneralClass.FindCode("select Max(SalInvoiceDate) from tSale Where FnYrCode='"+GeneralClass.FnYrCode+"' ", "tSale");
                    if (maxDate != "")
                    {
                        DateTime date = Convert.ToDateTime(maxDate);
                        if (date > dtpInvoiceDate.Value)
                        {
                            MessageBox.Show("Check Last Bill Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dtpInvoiceDate.Focus();
                        }
                    }
                }

                // For a company whose cCLNo reads TRIAL, ignoring case, the range check is
                // repeated and focus is sent back to the date picker.
                string cl = GeneralClass.FindCode("Select cCLNo from Company Where CompId='" + GeneralClass.CompID + "' ", "Company");
                if (cl.ToUpper().CompareTo("TRIAL")==0)
                {
                    if (limitStartDate > dtpInvoiceDate.Value || limitEndDate < dtpInvoiceDate.Value)
                    {
                        MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt.ToString() + "' and '" + GeneralClass.FinyrEnd.ToString() + "' \nCall for assistance 00000 00000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtpInvoiceDate.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The bill discount is total × percent / 100. For example, 2000 at 5% gives 100. A parse
        /// failure in either field is swallowed, so no value is set and the grand total is not
        /// refreshed.
        /// </summary>
        private void DiscCalc()//Bill Wise
        {
            try
            {
                txtDiscountBill.Text = ((Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text)) / 100).ToString();
                fillGrandTotal();
            }
            catch(Exception)
            {}
        }

        private void cbTax_Leave(object sender, EventArgs e)
        {
            // cbTax_Leave and cbTax_SelectedIndexChanged both recalculate, so the tax follows both
            // typed and picked tax names.
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();                
            }
        }
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                TaxCalcBillWise();
            }
        }

        /// <summary>
        /// Recalculates bill-level tax from the rows of dgv1. Column 28 marks each row's kind:
        /// "Sale" and "Negative" rows add their column 12 amount to the taxable total, and all
        /// other rows add it to ReturnAmt. The loop stops before the last grid row. cbTax.Text must
        /// match a TaxName in dtTaxMasters, because First throws when nothing matches.
        /// </summary>
        private void TaxCalcBillWise()
        {

            // MRP tax names treat row amounts as tax-inclusive, so the base is taken out of the
            // total. For example, 118 at 18% gives 11800 / 118 = 100 as the base and 18 as the
            // tax.
            if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
            {
                ReturnAmt = 0;
                txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();

                decimal TotalAmount = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                        TotalAmount = TotalAmount + Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value); //Total Amount
                    else
                        ReturnAmt = ReturnAmt + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value); //Total Amount

                }

                txtReturnAmt.Text = ReturnAmt.ToString();

                decimal Purchase = (TotalAmount * 100) / (Convert.ToDecimal(txtTaxPer.Text) + 100);
                decimal GSTAmt = (Purchase * Convert.ToDecimal(txtTaxPer.Text)) / 100;
                txtTotalAmount.Text = Purchase.ToString();
                txtTax.Text = GSTAmt.ToString();

                // Only the base amount is rounded to two places. The tax amount keeps its full
                // decimal value.
                decimal tot = Convert.ToDecimal(txtTotalAmount.Text);
                tot = Math.Round(tot, 2);
                txtTotalAmount.Text = tot.ToString();
                fillGrandTotal();
            }
            else
            {
                // Otherwise row amounts are taxable values, and tax is percent × (total − discount
                // + excise, plus other charges when OtherAfterTaxCalc is "0") / 100.
                decimal TotalAmount = 0;
                ReturnAmt = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0 || dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Negative") == 0)
                        TotalAmount = TotalAmount + Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value); //Total Amount
                    else
                        ReturnAmt = ReturnAmt + Convert.ToSingle(dgv1.Rows[i].Cells[12].Value); //Total Amount
                }
                txtReturnAmt.Text = ReturnAmt.ToString();
                txtTotalAmount.Text = TotalAmount.ToString();
                txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();

                decimal GSTAmt = 0;
                // For example, with total 1000, discount 50, excise 20, other 30 and 5% tax, the
                // base is 1000 and the tax 50. When other charges are left out of the base, it is
                // 970 and the tax 48.5.
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    GSTAmt = ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text)));

                else
                    GSTAmt = ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)));


                txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * GSTAmt) / 100).ToString();
                fillGrandTotal();
            }
            
        }

        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralClass.CompTaxType == "BILL")
            {
                // The excise percent comes from dtExcMasters by ExciseName. First throws when the
                // name in cbExcise matches no row.
                txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"].ToString()).First();

                // Excise is taken on total − discount, plus other charges when OtherAfterTaxCalc
                // is "0". For example, 10% of (1000 − 100 + 50) gives 95.
                if (GeneralClass.OtherAfterTaxCalc == "0")
                    txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtOther.Text))) / 100).ToString();
                
                else
                    txtExcise.Text = ((Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text))) / 100).ToString();

                fillGrandTotal(); 
            }
        }

        /// <summary>
        /// Shows up to ten earlier sale lines for the current product CodePrd, newest first. They
        /// come from every party or only from CodeParty, depending on the SaleLastTranOf setting.
        /// Any error is swallowed and can leave the grid partly built.
        /// </summary>
        private void fillLastTrans() //last 10 transactions Sale Details
        {
            try
            {
                // Columns are cleared along with rows because the whole column set is added again
                // below on each call.
                dgvLastTranDetails.Rows.Clear();
                dgvLastTranDetails.Columns.Clear();
                dgvLastTranDetails.Visible = true;

                if (GeneralClass.SaleLastTranOf=="All Party")
                {
                    SQL = " Select Top 10 Party,tSale.SalInvoiceNo,SalInvoiceDate,SalBatch,SalMRP,SalQty,SalRate,SalFree from tSaleDetail join V_ProMas on  tSaleDetail.SalPrdCode=V_ProMas.PrdCode join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo join V_ParMas  on tSale.SalLdgCode=V_ParMas.LdgCode where PrdCode='" + CodePrd + "' and tSaleDetail.CompId='"+GeneralClass.CompID+"' Order by SalInvoiceDate Desc";
                }
                else
                {
                    SQL = "Select Top 10 Party,tSale.SalInvoiceNo,SalInvoiceDate,SalBatch,SalMRP,SalQty,SalRate,SalFree from tSaleDetail join V_ProMas on  tSaleDetail.SalPrdCode=V_ProMas.PrdCode join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo join V_ParMas  on tSale.SalLdgCode=V_ParMas.LdgCode where PrdCode='" + CodePrd + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' and  tSale.SalLdgCode='" + CodeParty + "' Order By SalInvoiceDate Desc " ;
                }
                
                DataTable dt = SelectionQuery(SQL);

                dgvLastTranDetails.Columns.Add("Party","Party");
                dgvLastTranDetails.Columns[0].Width = 335;
                dgvLastTranDetails.Columns.Add("Invoice","Bill No");
                dgvLastTranDetails.Columns[1].Width = 100;
                dgvLastTranDetails.Columns.Add("Date","Date");
                dgvLastTranDetails.Columns[2].Width = 100;
                dgvLastTranDetails.Columns.Add("Rate","Batch No.");
                dgvLastTranDetails.Columns[3].Width = 100;
                dgvLastTranDetails.Columns.Add("Rate","M.R.P.");
                dgvLastTranDetails.Columns[4].Width = 100;
                dgvLastTranDetails.Columns.Add("Qty", "Quantity");
                dgvLastTranDetails.Columns[5].Width = 90;
                dgvLastTranDetails.Columns.Add("Rate", "Rate");
                dgvLastTranDetails.Columns[6].Width = 90;
                dgvLastTranDetails.Columns.Add("Deal","Deal");
                dgvLastTranDetails.Columns[7].Width = 95;
                
                //Alligning to right
                dgvLastTranDetails.Columns[4].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[5].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
                dgvLastTranDetails.Columns[6].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;

                // Each result row is copied cell by cell in the same order as the SELECT list.
                // Only the date is changed on the way.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvLastTranDetails.Rows.Add();
                    dgvLastTranDetails.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    dgvLastTranDetails.Rows[i].Cells[1].Value = dt.Rows[i][1];
                    DateTime d = Convert.ToDateTime(dt.Rows[i][2]);
                    // The date is written as day/month/year without zero padding, so day 5 and
                    // month 3 become "5/3/" followed by the year.
                    string d1 = d.Day.ToString() + "/" + d.Month.ToString() + "/" + d.Year.ToString();
                    
                    dgvLastTranDetails.Rows[i].Cells[2].Value = d1; 
                    dgvLastTranDetails.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgvLastTranDetails.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    dgvLastTranDetails.Rows[i].Cells[5].Value = dt.Rows[i][5];
                    dgvLastTranDetails.Rows[i].Cells[6].Value = dt.Rows[i][6];
                    dgvLastTranDetails.Rows[i].Cells[7].Value = dt.Rows[i][7];



                }

            }
            catch (Exception ex)
            {

            }
        }

        private void cbBillSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StatusCheck == false)
            {
                fillBillNoSubSeries();
            }
        }

        /// <summary>
        /// Fills cbBillSeries with the 'Sale Performa' sub-series names for the current company and
        /// financial year, sorted by name, and makes the series controls visible.
        /// </summary>
        private void fillSubSeries()
        {
            SQL = " Select sName from mSeriesSub Where sType='Sale Performa' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
            DataTable ds = SelectionQuery(SQL);
            cbBillSeries.Items.Clear();
            for (int i = 0; i < ds.Rows.Count; i++)
            {
                cbBillSeries.Items.Add(ds.Rows[i].ItemArray.GetValue(0).ToString());
            }
            lblBillSeries.Visible = true;
            cbBillSeries.Visible = true;
        }

        /// <summary>
        /// Sets the next invoice text and serial for the series in cbBillSeries. The first query
        /// reads the series format (prefix, suffix, digit count, starting number, preview). The
        /// second reads max(SalpSno) + 1 from tSalePerf for that series. Both bind the series name
        /// through SeriesQuery. Any exception is swallowed and leaves both text boxes unchanged.
        /// </summary>
        private void fillBillNoSubSeries()
        {
            try
            {
                SQL = " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName=? and CompId='"+GeneralClass.CompID+"' and FnYrCode='"+GeneralClass.FnYrCode+"' ";
                DataTable ds = SeriesQuery(SQL, cbBillSeries.Text);

                
                SQL = " Select max(SalpSno)+1 as maxid from tSalePerf where SalpSeries=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtSeriesNo = SeriesQuery(SQL, cbBillSeries.Text);
                

                // When the series has no bills yet, max + 1 is NULL, and the series' starting
                // number (column 3) is used instead. For example, no bills and sStarting 1 gives
                // serial 1.
                if (dtSeriesNo.Rows[0][0] is DBNull)
                {
                    string b;
                    b = ds.Rows.Count > 0 ? ds.Rows[0][3].ToString() : "";
                    dtSeriesNo.Rows[0][0] = Convert.ToInt32(b);
                }
                if (dtSeriesNo.Rows[0][0] is DBNull)
                {
                    if (dtSeriesNo.Rows.Count > 0)
                    {
                        txtInvoice.Text = dtSeriesNo.Rows[0][4].ToString();
                        txtSno.Text = dtSeriesNo.Rows[0][0].ToString();

                    }
                }
                else
                {
                    // makeSeries receives the trimmed prefix, suffix and digit count together with
                    // the serial, and its result becomes the invoice number. txtSno keeps the
                    // plain serial.
                    txtInvoice.Text = GeneralClass.makeSeries(ds.Rows[0][0].ToString().Trim(), ds.Rows[0][1].ToString().Trim(), ds.Rows[0][2].ToString().Trim(), Convert.ToInt32(dtSeriesNo.Rows[0][0]));
                    txtSno.Text = dtSeriesNo.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            { }
        }

        private DataTable SeriesQuery(string query, string seriesName)
        {
            using (OleDbCommand cmd = new OleDbCommand(query, GeneralClass.con))
            {
                cmd.Parameters.AddWithValue("@sName", seriesName);
                DataTable dt = new DataTable();
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        private void cbBillSeries_Leave(object sender, EventArgs e)
        {
            // The serial is refreshed only for new bills. A bill opened for modification keeps its
            // stored number.
            if (StatusCheck == false)
            {
                fillBillNoSubSeries();
                dtpInvoiceDate.Focus();
            }
        }

        private void chbAdditionalTax_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAdditionalTax.Checked)
            {

            }
            else
            {

            }
        }

        private void cbBillSeries_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Unlike Leave, this refresh does not check StatusCheck. BillOpen disables
                // cbBillSeries, so an opened bill's series cannot receive this key.
                fillBillNoSubSeries();
                dtpInvoiceDate.Focus();
            }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any click in the item grid hides the history and product pop-up grids first.
            dgvLastTranDetails.Visible = false;
            dgvProductDetails.Visible = false;
            try
            {
                // Details are shown only for rows with a product code in column 0. A null cell
                // throws, and the catch swallows it, so the details stay unchanged.
                if (dgv1.CurrentRow.Cells[0].Value.ToString().Trim().CompareTo("") != 0)
                {
                    lblProductWithPack.Text = dgv1.CurrentRow.Cells[2].Value.ToString();
                    txtMfg.Text = dgv1.CurrentRow.Cells[5].Value.ToString();
                    txtExp.Text = dgv1.CurrentRow.Cells[6].Value.ToString();
                }
            }
            catch (Exception )
            { }
        }

        private void cbSaTypeBCH_Leave(object sender, EventArgs e)
        {
            // The second sale type is a challan. It locks pay type and invoice type to their
            // second entries and renames the number label.
            if (cbSaTypeBCH.SelectedIndex == 1)
            {
                cbPayType.Enabled = false;
                cbInvoiceType.Enabled = false;
                cbPayType.SelectedIndex = 1;
                cbInvoiceType.SelectedIndex = 1;
                lblInvoice.Text = "Challan No.";
            }
            else
            {
                cbPayType.Enabled = true;
                cbInvoiceType.Enabled = true;
                lblInvoice.Text = "Invoice No.";
            }


            // With multiple series on, the first sale type lists the proforma sub-series and
            // selects the first when any exist. Other types clear that list and call fillSeries.
            // With multiple series off, the series controls are hidden and fillSeries is called.
            if (GeneralClass.MultiSeries == "True")
            {
                cbBillSeries.Visible = true;
                lblBillSeries.Visible = true;
                cbBillSeries.Enabled = true;

                if (cbSaTypeBCH.SelectedIndex == 0)
                {
                    fillSubSeries();
                    if (cbBillSeries.Items.Count > 0)
                        cbBillSeries.SelectedIndex = 0;
                }
                else
                {
                    cbBillSeries.Items.Clear();
                    fillSeries();
                }
            }
            else
            {
                cbBillSeries.Visible = false;
                lblBillSeries.Visible = false;
                fillSeries();
            }
        }

        private void cbSaTypeBCH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter moves focus on. Companies of type "RTL" skip the invoice type and go
                // straight to the date, as happens when invoice type is locked.
                if (GeneralClass.CompType == "RTL")
                    dtpInvoiceDate.Focus();
                else if (cbInvoiceType.Enabled)
                    cbInvoiceType.Focus();
                else
                    dtpInvoiceDate.Focus();
            }
        }

        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to the party box and closes the ledger pop-up. F2 opens the
            // ledger master as a sibling MDI child.
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
                pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                //LedgerMasterCall
                Form LedgerMast = new frmLedger();
                LedgerMast.MdiParent = this.MdiParent;
                LedgerMast.Show();
            }
            else if (e.KeyData==Keys.F4)
            {
                // F4 does nothing on an empty party grid. Otherwise it opens the party ledger for
                // the code in the current row's first cell, from FinYrSt up to today.
                if (dgvPartyDetails.Rows.Count<1)
                {}
                else
                {
                    frmPartyLedger PL = new frmPartyLedger();
                    PL.MdiParent = this.MdiParent;
                    DateTime FrmDate = GeneralClass.FinYrSt;
                    // Today's date is built as a year-month-day string and parsed back with
                    // Convert.ToDateTime, which leaves the time part at midnight.
                    string ToDate = System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString();
                    PL.Show();
                    PL.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(),FrmDate,Convert.ToDateTime(ToDate));
                }
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        private void dgvPartyDetails_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the index of the party row being left so the selection can be found again.
            RowNoforDgvParty = dgvPartyDetails.CurrentRow.Index;
        }

        private void txtFree_Leave(object sender, EventArgs e)
        {
            // A blank or whitespace-only free quantity becomes "0".
            if (string.IsNullOrWhiteSpace(txtFree.Text))
                txtFree.Text = "0";
        }

        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

        private void cbInvoiceType_Leave(object sender, EventArgs e)
        {
            if (cbInvoiceType.SelectedIndex == 0)
                cbPayType.SelectedIndex = 0;

            if (cbInvoiceType.SelectedIndex == 0 && cbPayType.SelectedIndex == 0)
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = "Cash";
                dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        private void dgvBatchDetails_Leave(object sender, EventArgs e)
        {
            // Leaving the batch grid clears PrdTxtChngCheck and hides both product pop-ups.
            PrdTxtChngCheck = false;
            dgvProductDetails.Visible = false;
            dgvBatchDetails.Visible = false;
        }

        private void txtCashParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtCashAddress.Focus();
        }

        private void txtCashAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            
                cbDoctor.Focus();

        }

        /// <summary>
        /// When the typed doctor is not yet in mDoctors, asks whether to add it. If the user
        /// agrees, inserts a row of company id, a new code and the name. Apostrophes in the name
        /// are doubled so the SQL literals stay well formed.
        /// </summary>
        private void cbDoctor_Leave(object sender, EventArgs e)
        {
            string DoctCode = "";

            if (cbDoctor.Text.Trim() != "")
            {
                string d = "Select Doctor from mDoctors where Doctor='" + cbDoctor.Text.Trim().Replace("'", "''") + "'";
                bool Doct = GeneralClass.DataCheck(d);

                if (Doct == false)
                {
                    DialogResult Dresult;
                    Dresult = MessageBox.Show("Are you sure to Add ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Dresult == DialogResult.Yes)
                    {
                        float MaxDoctorCode = 1;
                        try
                        {
                            // The new code's number is the last four characters of the greatest
                            // DoctCode plus one. For example, DOCT1007 gives 1008 and so
                            // "DOCT1008". An empty table returns NULL, which gives 1001. MAX
                            // compares the codes as text.
                            string queryMax = "Select right(max(DoctCode),4) from mDoctors";
                            using (OleDbCommand combo1 = new OleDbCommand(queryMax, GeneralClass.con))
                            {
                            combo1.CommandType = CommandType.Text;
                            using (OleDbDataReader DR = combo1.ExecuteReader())
                            if (DR.HasRows)
                            {
                                while (DR.Read())
                                {
                                    if (DR.IsDBNull(0))
                                    {
                                        MaxDoctorCode = 1001;
                                    }
                                    else
                                    {
                                        MaxDoctorCode = Convert.ToSingle(DR.GetValue(0).ToString());
                                        MaxDoctorCode = MaxDoctorCode + 1;
                                    }
                                }
                            }
                            }
                            // A float such as 1008 prints without a decimal part, so the code has
                            // no fraction.
                            DoctCode = "DOCT" + MaxDoctorCode.ToString();
                        }
                        catch (Exception ex)
                        { }

                        SQL = "Insert into mDoctors values ( '"+GeneralClass.CompID+"','" + DoctCode + "',  '" + cbDoctor.Text.Trim().Replace("'", "''") + "' )";
                        InsUpDeleCall(SQL);
                        MessageBox.Show(lblDoctor.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                }
            }
        }

        private void cbDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtMobile.Focus();
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvPartyDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                //LedgerMasterCall
                Form LedgerMast = new frmLedger();
                LedgerMast.MdiParent = this.MdiParent;
                LedgerMast.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvProductDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                Form ProductMast = new frmProductMaster();
                ProductMast.MdiParent = this.MdiParent;
                ProductMast.Show();
            }
        }

        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                Form ProductMast = new frmProductMaster();
                ProductMast.MdiParent = this.MdiParent;
                ProductMast.Show();
            }
        }

        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar=='\r')
            {

                // Enter opens a bill from the list. With more than one row, it takes the row above
                // the current one, and otherwise row 0. For example, with the current row at index
                // 3, it opens the bill in row 2.
                int i = 0;
                if (dgvList.Rows.Count > 1)
                    i = dgvList.CurrentRow.Index - 1;

                BillNoForOpen = dgvList.Rows[i].Cells[0].Value.ToString();
                BillOpen(BillNoForOpen);
            }
        }

        /// <summary>
        /// Loads a saved proforma into the form for modification. The item, tax and excise grids
        /// are cleared, and the tax and excise lists are reloaded before the bill's header, items,
        /// tax and excise rows are filled. Items use the bundle layout when BundleReqrd is not
        /// "False". Any failure is shown in a message box and may leave the form partly filled.
        /// </summary>
        public void BillOpen(string BlNo)
        {
            try
            {
                AllLedgerSelect = true;
                dgv1.Rows.Clear();
                dgvTaxDetails.Rows.Clear();
                dgvExciseDetails.Rows.Clear();
                fillTax();
                fillExcise();
                fillSale(BlNo); //bill no
                if (GeneralClass.BundleReqrd == "False")
                    fillModifiedGrid(BlNo);//MASTER
                else
                    fillModifiedGridBundle(BlNo); 

                fillTaxGrid(BlNo);//Tax
                fillExciseGrid(BlNo);//Excise
                // StatusCheck is set only after loading succeeds. It makes Enter on the grand
                // total call MODIFY and stops the date check and the series renumbering.
                StatusCheck = true;
                cbInvoiceType.Enabled = false;
                cbSaTypeBCH.Enabled = false;
                cbPayType.Enabled = false;
                cbBillSeries.Enabled = false;
                txtSno.Visible = false;
                txtSno.ReadOnly = true;
                txtInvoice.ReadOnly = true;
                lblOldTotal.Visible = true;
                txtOldTotal.Visible = true;
                // The grand total is captured after the fill so the opened bill's original total
                // stays visible next to later edits.
                txtOldTotal.Text = txtGrand.Text;
                dgvList.Visible = false;
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
  
        }

        private void dgvBatchDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvBatchDetails.Visible = false;
            }
        }

        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtProduct.Focus();
        }

        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible = false;
        }

        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen store name is mapped to its StorCode through dtStores. First throws when
            // no row carries that name.
            StorCodeForSelect = dtStores.AsEnumerable().Where(r => r["Store"].ToString() == cbStoreSelection.Text).Select(d => d["StorCode"].ToString()).First();
            cbStore.Text = cbStoreSelection.Text;
        }

        private void cbStoreSelection_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter repeats the store mapping, closes the store pop-up and moves on to the
                // company box.
                StorCodeForSelect = dtStores.AsEnumerable().Where(r => r["Store"].ToString() == cbStoreSelection.Text).Select(d => d["StorCode"].ToString()).First();
                cbStore.Text = cbStoreSelection.Text;
                pnlStoreSelection.Visible = false;
                cbCompany.Focus();
            }
        }

        private void cbCompany_Enter(object sender, EventArgs e)
        {
            // Entering the company box opens its list and selects the first item. Setting
            // SelectedIndex to 0 throws when the list is empty.
            cbCompany.DroppedDown = true;
            cbCompany.SelectedIndex = 0;
        }

        private void cbProductTax_Enter(object sender, EventArgs e)
        {
            
        }
    }
}
