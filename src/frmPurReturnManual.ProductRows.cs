/*
 * Turns the product entry fields of the manual purchase-return form into rows of the dgv1 grid and
 * keeps the bill totals in step. ProductRowAddModify validates the entry. It then either appends a
 * row through PrdRowAdd, after CheckBatchDuplicacy and a tax-letter check, or rewrites row rowno
 * through PrdRowModify when flag is set. After that it clears the entry fields and recomputes the
 * bill totals. Both row methods compute the line amount, per-line tax and excise when CompTaxType
 * is "PROD", rebuild the tax and excise summary grids, and look up the batch's purchase figures in
 * tProductLedger. They share form fields such as rno, rowno, amount, flag and the TaxT/excT
 * family, and the row methods rebuild amount before ProductRowAddModify writes it to the totals.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        //****Start Product Row New Add New Modify
        private void PrdRowAdd()
        {
            // Fills the grid row at index rno from the entry controls and computes its amount,
            // tax, excise and ledger figures. It then advances rno and scrolls the grid.
            float fTot = 0;
            float L_TP = 0;
            dgv1.Rows.Add();
            // Column 0 is a 1-based serial number, so row index 2 shows "3".
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            string sCmpnyMkt = "";
            sCmpnyMkt = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + SqlQuote(CodePrd) + "'", "V_ProMas");
            dgv1.Rows[rno].Cells[1].Value = sCmpnyMkt;
            // Stored as name plus " - " plus pack size; CheckBatchDuplicacy matches this form as
            // well as the bare name that PrdRowModify writes.
            dgv1.Rows[rno].Cells[2].Value = txtProduct.Text + " - " + lblPackSize.Text;
            dgv1.Rows[rno].Cells[3].Value = txtUnit.Text;
            dgv1.Rows[rno].Cells[4].Value = txtBatchNo.Text;
            dgv1.Rows[rno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rno].Cells[7].Value = txtAvlQty.Text;
            dgv1.Rows[rno].Cells[8].Value = txtQty.Text;
            dgv1.Rows[rno].Cells[9].Value = txtFree.Text;
            dgv1.Rows[rno].Cells[10].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells[11].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[12].Value = txtRate.Text;
            //---->>>>
            if (dgv1.Rows[rno].Cells[12].Value == null)
            {
                // With no rate the line amount is written as zero and the subtotal loop below is
                // skipped.
                dgv1.Rows[rno].Cells[13].Value = "0.00";
            }
            else
            {

                // amount is the form-wide subtotal; it is rebuilt from the grid, not incremented,
                // so repeated calls do not double count.
                amount = 0;
                fTot = 0;
                // Line amount = rate × quantity less the line discount percent; free quantity is
                // not charged. Example: rate 10, qty 5, disc 10 gives 50 − 5 = 45.
                fTot = Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value);
                fTot = fTot - fTot * Convert.ToSingle(dgv1.Rows[rno].Cells[10].Value) / 100;
                dgv1.Rows[rno].Cells[13].Value = fTot.ToString();
                // Sums cell 13 over every row except the grid's last one. This includes the row
                // just written at rno, because ProductRowAddModify set rno to the old last index
                // before Rows.Add.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                }
            }
            //---->>>>
            dgv1.Rows[rno].Cells[14].Value = cbProductExcise.Text;
            dgv1.Rows[rno].Cells[16].Value = cbProductTax.Text;
            // Per-line tax and excise are computed only for "PROD" companies; otherwise the else
            // branch zeroes these cells and ProductRowAddModify works tax out on the whole bill.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // <<<------- For Tax Save 18-03-2008 -------->>

                TaxT = 0;
                // TaxT receives the tax amount and TaxTo the taxable base; TaxTot is set to the
                // base in each branch.
                TaxTo = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Trade inclusive: the amount already contains tax, so base = amount × 100 /
                    // (100 + rate). Example: 45 at 12% gives base 40.18 and tax 4.82. Cell 13
                    // falls to 40.18 and amount falls by 4.82.
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    TaxT = TaxTo * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = TaxTo;
                    //Change  on 23052009 for bypassing tax twice
                    dgv1.Rows[rno].Cells[13].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value) - TaxT;
                    amount = amount - TaxT;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    // Trade exclusive: tax is added on top of the unchanged line amount, e.g. 45
                    // at 12% gives 5.40.
                    TaxT = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value) * Convert.ToSingle(txtProductTax.Text) / 100;
                    TaxTo = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value);
                    TaxTot = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {

                    // MRP inclusive for "RTL" companies backs tax out of qty × rate less the
                    // discount and removes it from cell 13 and amount. Other companies use (qty +
                    // free) × MRP and leave cell 13 and amount unchanged.
                    if (GeneralClass.CompType == "RTL")
                    {
                        L_TP = Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[12].Value);
                        L_TP = L_TP - L_TP * (Convert.ToSingle(txtDisc.Text) / 100);
                        TaxTo = L_TP * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                        dgv1.Rows[rno].Cells[13].Value = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value) - TaxT;
                        amount = amount - TaxT;
                    }
                    else
                    {
                        L_TP = (Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value) + Convert.ToSingle(dgv1.Rows[rno].Cells[9].Value)) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                        TaxTo = L_TP * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        TaxT = TaxTo * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = TaxTo;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // MRP exclusive: base is qty × MRP less the discount, e.g. 5 × 20 − 10% = 90,
                    // giving 10.80 tax at 12%.
                    L_TP = Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                    L_TP = L_TP - L_TP * (Convert.ToSingle(txtDisc.Text) / 100);
                    TaxT = L_TP * (Convert.ToSingle(txtProductTax.Text) / 100);
                    TaxTot = L_TP;
                    TaxTo = L_TP;
                }
                // Cell 17 holds this row's tax; the tax total below sums this column.
                dgv1.Rows[rno].Cells[17].Value = TaxT;

                // <<<----------------------- For Excise Save 18-03-2008 ------------------->>


                excT = 0;
                // excT is the excise amount and excTo its base. The trade branches read cell 13
                // after the tax step, so under trade-inclusive tax they start from the tax-reduced
                // amount.
                excTo = 0;
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rno].Cells[13].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    // MRP-based excise uses qty × MRP with neither discount nor free quantity.
                    L_TP = Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                    excTo = L_TP * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    // The excise figures come from excTo, the excise base computed on the
                    // previous line.
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    L_TP = Convert.ToSingle(dgv1.Rows[rno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rno].Cells[11].Value);
                    excT = L_TP * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = L_TP;
                    excTo = L_TP;
                }
                // Cell 15 holds the excise amount, cell 21 the excise base and cell 22 the tax
                // base.
                dgv1.Rows[rno].Cells[15].Value = excT;
                dgv1.Rows[rno].Cells[21].Value = excTo;
                dgv1.Rows[rno].Cells[22].Value = TaxTo;


                //<<<<------------- For Total Tax Save 18-03-2008 -------->>
                float tmpExcise = 0.00f;
                float tmpTax = 0.00f;
                fTot = 0;
                // Sums tax and excise over all rows, including the trailing one; Convert.ToSingle
                // returns 0 for a null cell, so an empty row adds nothing. Example: rows taxed
                // 5.40 and 4.82 give "10.22".
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    tmpTax = tmpTax + Convert.ToSingle(dgv1.Rows[i].Cells[17].Value);
                    tmpExcise = tmpExcise + Convert.ToSingle(dgv1.Rows[i].Cells[15].Value);
                }
                txtTax.Text = tmpTax.ToString();
                txtExcise.Text = tmpExcise.ToString();
                // The row index is handed over through rownotax and rownoexc before TaxDetails and
                // ExciseDetails run. The rebuild loops below read Taxes, NoOfTaxes, Excises and
                // NoOfExcise only after these calls.
                rownotax = rno;
                rownoexc = rno;
                TaxDetails();
                ExciseDetails();
                //<------  TaxRows  From DataGrid ----->
                if (dgvTaxDetails.Rows.Count > 1)
                {
                    // Removes every summary row but the last, counting down so pending indexes do
                    // not shift; with 4 rows it removes 2, 1 and 0.
                    for (int i = dgvTaxDetails.Rows.Count - 2; 0 <= i; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                // TaxNo and ExcNo index the next summary row to fill and restart at 0 because the
                // summary grids were just emptied.
                TaxNo = 0;
                ExcNo = 0;

                for (int i = 0; i < NoOfTaxes; i++)
                {
                    // Only entries whose column 1 value is above zero get a summary row; columns 0
                    // to 2 are copied as they are.
                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        TaxNo += 1;
                    }
                }
                // Same clear-and-refill for the excise summary, using Excises and NoOfExcise.
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    for (int i = dgvExciseDetails.Rows.Count - 2; 0 <= i; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                    }
                }
                for (int i = 0; i < NoOfExcise; i++)
                {
                    if (Convert.ToSingle(Excises[i, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                        ExcNo += 1;
                    }
                }
            }
            else
            {
                // <<<------- For Tax Save 18-03-2008 -------->>

                dgv1.Rows[rno].Cells[15].Value = 0;
                // Together with cell 15 above, non-"PROD" rows carry zero tax, excise and bases,
                // while cells 14 and 16 still hold the selected combo texts.
                dgv1.Rows[rno].Cells[17].Value = 0;
                dgv1.Rows[rno].Cells[21].Value = 0;
                dgv1.Rows[rno].Cells[22].Value = 0;
            }
            // Cell 18 keeps the product code, because ProductRowAddModify clears CodePrd once the
            // row is stored.
            dgv1.Rows[rno].Cells[18].Value = CodePrd;
            dgv1.Rows[rno].Cells[19].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[20].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells[23].Value = cbStore.Text;

            //****************For Getting Diff and Original Pur Rates*****************
            DataTable DtT;
            float OrgPurRateF = 0, orgPurCostF = 0;
            String RevMfgBy="";

            // Max aggregates without GROUP BY return one row even when nothing matches, with
            // DBNull columns. The filter is product, this row's batch, company and the Opening
            // Stock or Purchase types.
            SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlQuote(CodePrd) + "'" +
                " and PrdlBatchNo='" + SqlQuote(dgv1.Rows[rno].Cells[4].Value.ToString()) + "'  and CompId='" + SqlQuote(GeneralClass.CompID) + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DtT = GeneralClass.SelectionQuery(SQL);
            OrgPurRateF = 0;
            orgPurCostF = 0;
            RevMfgBy = "";
            bool CostZero = false;

            if (DtT.Rows.Count > 0)
            {
                // Column 0, PrdlPurRate, goes into orgPurCostF. If it is null, companies other
                // than "WRB" fall back on the row's DcRates cell, while "WRB" keeps 0.
                if (!(DtT.Rows[0][0] is System.DBNull))
                    orgPurCostF = Convert.ToSingle(DtT.Rows[0][0]);
                else
                    if (GeneralClass.CompType != "WRB")
                        orgPurCostF = Convert.ToSingle(dgv1.Rows[rno]
                    .Cells["DcRates"].Value);

                // Column 1, PrdlCost, goes into OrgPurRateF. A non-null cost sets CostZero true,
                // which skips the second lookup.
                if (!(DtT.Rows[0][1] is System.DBNull))
                {
                    OrgPurRateF = Convert.ToSingle(DtT.Rows[0][1]);
                    CostZero = true;
                }
                else
                    if (GeneralClass.CompType != "WRB")
                        OrgPurRateF = Convert.ToSingle(dgv1.Rows[rno]
                    .Cells["DcRates"].Value);
                // DBNull.ToString() is an empty string, so a batch with no ledger maker yields "".
                RevMfgBy = DtT.Rows[0][2].ToString();

            }
            // Runs when no purchase cost was found and retakes only the cost, now from Stock
            // Receive lines. OrgPurRateF restarts at 0, while orgPurCostF and RevMfgBy keep the
            // first lookup's values.
            if (!CostZero)
            {
                SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlQuote(CodePrd) + "'" +
                    " and PrdlBatchNo='" + SqlQuote(dgv1.Rows[rno].Cells[4].Value.ToString()) + "'  and CompId='" + SqlQuote(GeneralClass.CompID) + "' and PrdlTranType IN ('Stock Receive') ";
                DtT = GeneralClass.SelectionQuery(SQL);
                OrgPurRateF = 0;
                if (DtT.Rows.Count > 0)
                {
                    if (!(DtT.Rows[0][1] is System.DBNull))
                        OrgPurRateF = Convert.ToSingle(DtT.Rows[0][1]);
                    else
                        if (GeneralClass.CompType != "WRB")
                            OrgPurRateF = Convert.ToSingle(dgv1.Rows[rno]
                        .Cells["DcRates"].Value);

                }
            }
            // DcPurRate receives the PrdlPurRate result held in orgPurCostF, and DcPurCost the
            // PrdlCost result held in OrgPurRateF.
            dgv1.Rows[rno].Cells["DcPurRate"].Value = orgPurCostF;
            dgv1.Rows[rno].Cells["DcPurCost"].Value = OrgPurRateF;
            dgv1.Rows[rno].Cells["DcPurMfgBy"].Value = RevMfgBy;
            // rno moves past the new row. The code after it estimates how many rows fit in the
            // grid height, using row 0's height. It scrolls down two rows when rows lie beyond
            // that block and otherwise returns to the top.
            rno = rno + 1;


            // FOR VIEW LAST PRODUCTS

            int lastrOW = dgv1.Height / dgv1.Rows[0].Height - 1;
            // Check if there are more rows below the last visible row...
            if (dgv1.FirstDisplayedScrollingRowIndex + lastrOW < dgv1.Rows.Count)

                // ...if so, scroll down. 
                dgv1.FirstDisplayedScrollingRowIndex += 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;



        }
        /// <summary>
        /// Rewrites row rowno in place with the same amount, tax, excise and ledger steps as
        /// PrdRowAdd, then clears flag. Cell 2 gets the bare product name and tax is kept in the
        /// locals to and t. Cell 14 is set only for "PROD". MRP-exclusive tax takes no discount,
        /// and rowno is neither advanced nor scrolled to.
        /// </summary>
        private void PrdRowModify()
        {
            float fTot = 0;
            float L_TP = 0;
            // The serial is recomputed from rowno, so the row keeps its position number.
            dgv1.Rows[rowno].Cells[0].Value = (rowno + 1).ToString();
            string sCmpnyMkt = "";
            sCmpnyMkt = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + SqlQuote(CodePrd) + "'", "V_ProMas");
            dgv1.Rows[rowno].Cells[1].Value = sCmpnyMkt;
            dgv1.Rows[rowno].Cells[2].Value = txtProduct.Text;
            dgv1.Rows[rowno].Cells[3].Value = txtUnit.Text;
            dgv1.Rows[rowno].Cells[4].Value = txtBatchNo.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtMfg.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtExp.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtAvlQty.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtQty.Text;
            dgv1.Rows[rowno].Cells[9].Value = txtFree.Text;
            dgv1.Rows[rowno].Cells[10].Value = txtDisc.Text;
            dgv1.Rows[rowno].Cells[11].Value = txtMRP.Text;
            dgv1.Rows[rowno].Cells[12].Value = txtRate.Text;
            //---->>>>
            if (dgv1.Rows[rowno].Cells[12].Value == null)
            {
                dgv1.Rows[rowno].Cells[13].Value = "0.00";
            }
            else
            {
                // The subtotal is rebuilt from every row but the last, so the edited row's new
                // amount replaces its old one.
                amount = 0;
                fTot = 0;
                fTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value);
                fTot = fTot - fTot * Convert.ToSingle(dgv1.Rows[rowno].Cells[10].Value) / 100;
                dgv1.Rows[rowno].Cells[13].Value = fTot.ToString();
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    amount = amount + Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                }
            }
            //------->>>>
            dgv1.Rows[rowno].Cells[16].Value = cbProductTax.Text;
            if (GeneralClass.CompTaxType == "PROD")
            {
                //---------- For Tax Save 18-03-2008 ------------>>

                float to, t;
                // to is the taxable base and t the tax. The TaxT and TaxTo fields are not touched
                // here, and TaxTot is set only in the MRP-inclusive branch.
                to = 0;
                t = 0;
                if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
                {
                    // Trade inclusive works as in PrdRowAdd: 45 at 12% gives base 40.18, tax 4.82,
                    // and cell 13 and amount fall by 4.82.
                    to = Convert.ToSingle(dgv1.Rows[rowno].Cells[13].Value) * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                    t = to * (Convert.ToSingle(txtProductTax.Text) / 100);
                    dgv1.Rows[rowno].Cells[13].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[13].Value) - t;
                    amount = amount - t;
                }
                else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
                {
                    to = Convert.ToSingle(dgv1.Rows[rowno].Cells[13].Value);
                    t = to * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Inclusive")
                {
                    // "RTL" companies back tax out of qty × rate less the discount and reduce cell
                    // 13 and amount. Others use (qty + free) × MRP and leave them unchanged.
                    if (GeneralClass.CompType == "RTL")
                    {
                        L_TP = Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[12].Value);
                        L_TP = L_TP - L_TP * (Convert.ToSingle(txtDisc.Text) / 100);
                        to = L_TP * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        t = to * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = to;
                        dgv1.Rows[rowno].Cells[13].Value = Convert.ToSingle(dgv1.Rows[rowno].Cells[13].Value) - t;
                        amount = amount - t;
                    }
                    else
                    {
                        L_TP = (Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[9].Value)) * Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                        to = L_TP * 100 / (Convert.ToSingle(txtProductTax.Text) + 100);
                        t = to * Convert.ToSingle(txtProductTax.Text) / 100;
                        TaxTot = to;
                    }
                }
                else if (cbTaxOn.Text == "M.R.P." && cbTaxMrpType.Text == "Exclusive")
                {
                    // No discount is taken off here: qty 5, MRP 20 at 12% gives base 100 and tax
                    // 12.
                    L_TP = Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                    to = L_TP;
                    t = to * (Convert.ToSingle(txtProductTax.Text) / 100);
                }
                //------->  For Total Tax Save 18-03-2008

                excT = 0;
                excTo = 0;
                // Excise follows the same four cases as PrdRowAdd and reads cell 13 after any
                // inclusive-tax reduction above.
                if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Inclusive")
                {
                    excTo = Convert.ToSingle(dgv1.Rows[rowno].Cells[13].Value) * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    excT = excTo * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "Trade" && cbExciseMRPType.Text == "Exclusive")
                {
                    excT = Convert.ToSingle(dgv1.Rows[rowno].Cells[13].Value) * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = Convert.ToSingle(dgv1.Rows[rowno].Cells[13].Value);
                    excTo = ExcTot;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Inclusive")
                {
                    L_TP = Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                    excTo = L_TP * 100 / (Convert.ToSingle(txtProductExcise.Text) + 100);
                    // As in PrdRowAdd, excise is taken from the excise base excTo.
                    excT = excTo * Convert.ToSingle(txtProductExcise.Text) / 100;
                    ExcTot = excTo;
                }
                else if (cbExciseOn.Text == "M.R.P." && cbExciseMRPType.Text == "Exclusive")
                {
                    L_TP = Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[rowno].Cells[11].Value);
                    excT = L_TP * (Convert.ToSingle(txtProductExcise.Text) / 100);
                    ExcTot = L_TP;
                    excTo = L_TP;
                }

                // Cells 17, 15, 21 and 22 get tax, excise, excise base and tax base; cell 14 is
                // written only on this branch.
                dgv1.Rows[rowno].Cells[17].Value = t;
                dgv1.Rows[rowno].Cells[14].Value = cbProductExcise.Text;
                // Cell 15 holds the excT computed above, so the excise total sums this value.
                dgv1.Rows[rowno].Cells[15].Value = excT;
                dgv1.Rows[rowno].Cells[21].Value = excTo;
                dgv1.Rows[rowno].Cells[22].Value = to;

                float tmpExcise = 0.00f;
                float tmpTax = 0.00f;
                fTot = 0;
                // Recomputes both totals over every row so the edited row's new figures replace
                // its old ones.
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    tmpTax = tmpTax + Convert.ToSingle(dgv1.Rows[i].Cells[17].Value);
                    tmpExcise = tmpExcise + Convert.ToSingle(dgv1.Rows[i].Cells[15].Value);
                }
                txtTax.Text = tmpTax.ToString();
                txtExcise.Text = tmpExcise.ToString();
                // Both detail methods see the edited row through rownotax and rownoexc.
                rownotax = rowno;
                rownoexc = rowno;
                TaxDetails();
                // The tax summary is rebuilt right after TaxDetails, before ExciseDetails runs,
                // unlike PrdRowAdd, which calls both first.
                if (dgvTaxDetails.Rows.Count > 1)
                {   //  TaxRows  From DataGrid 
                    for (int i = dgvTaxDetails.Rows.Count - 2; 0 <= i; i--)
                    {
                        dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                    }
                }
                TaxNo = 0;
                for (int i = 0; i < NoOfTaxes; i++)
                {
                    if (Convert.ToSingle(Taxes[i, 1]) > 0)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                        dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                        dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                        TaxNo += 1;
                    }
                }

                ExciseDetails();
                ExcNo = 0;
                if (dgvExciseDetails.Rows.Count > 1)
                {
                    // Removing index i − 1 for i from Count − 1 down to 1 clears the same rows as
                    // PrdRowAdd's loop; with 4 rows it removes 2, 1 and 0.
                    for (int i = dgvExciseDetails.Rows.Count - 1; i > 0; i--)
                    {
                        dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i - 1]);
                    }
                }
                for (int i = 0; i < NoOfExcise; i++)
                {
                    if (Convert.ToSingle(Excises[i, 1]) > 0)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                        dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                        dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                        ExcNo += 1;
                    }
                }
                //  Tax Save 18-03-2008
            }
            else
            {
                //---------- For Tax Save 18-03-2008

                dgv1.Rows[rowno].Cells[15].Value = 0;
                dgv1.Rows[rowno].Cells[17].Value = 0;
                dgv1.Rows[rowno].Cells[21].Value = 0;
                dgv1.Rows[rowno].Cells[22].Value = 0;
                //  Tax Save 18-03-2008
            }
            // Cells 18 to 20 and 23 take the code, remarks and store as in PrdRowAdd.
            dgv1.Rows[rowno].Cells[18].Value = CodePrd;
            dgv1.Rows[rowno].Cells[19].Value = txtProdRemark1.Text;
            dgv1.Rows[rowno].Cells[20].Value = txtProdRemark2.Text;
            dgv1.Rows[rowno].Cells[23].Value = cbStore.Text;

            //****************For Getting Diff and Original Pur Rates*****************
            DataTable DtT;
            float OrgPurRateF = 0, orgPurCostF = 0;
            String RevMfgBy="";

            // Same two-step ledger lookup as PrdRowAdd, keyed on the edited row's batch.
            SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlQuote(CodePrd) + "'" +
                " and PrdlBatchNo='" + SqlQuote(dgv1.Rows[rowno].Cells[4].Value.ToString()) + "'  and CompId='" + SqlQuote(GeneralClass.CompID) + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
            DtT = GeneralClass.SelectionQuery(SQL);
            OrgPurRateF = 0;
            orgPurCostF = 0;
            RevMfgBy = "";
            bool CostZero = false;

            if (DtT.Rows.Count > 0)
            {
                if (!(DtT.Rows[0][0] is System.DBNull))
                    orgPurCostF = Convert.ToSingle(DtT.Rows[0][0]);
                else
                    if (GeneralClass.CompType != "WRB")
                        orgPurCostF = Convert.ToSingle(dgv1.Rows[rowno]
                    .Cells["DcRates"].Value);

                if (!(DtT.Rows[0][1] is System.DBNull))
                {
                    OrgPurRateF = Convert.ToSingle(DtT.Rows[0][1]);
                    CostZero = true;
                }
                else
                    if (GeneralClass.CompType != "WRB")
                        OrgPurRateF = Convert.ToSingle(dgv1.Rows[rowno]
                    .Cells["DcRates"].Value);
                RevMfgBy = DtT.Rows[0][2].ToString();

            }
            if (!CostZero)
            {
                SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlQuote(CodePrd) + "'" +
                    " and PrdlBatchNo='" + SqlQuote(dgv1.Rows[rowno].Cells[4].Value.ToString()) + "'  and CompId='" + SqlQuote(GeneralClass.CompID) + "' and PrdlTranType IN ('Stock Receive') ";
                DtT = GeneralClass.SelectionQuery(SQL);
                OrgPurRateF = 0;
                if (DtT.Rows.Count > 0)
                {
                    if (!(DtT.Rows[0][1] is System.DBNull))
                        OrgPurRateF = Convert.ToSingle(DtT.Rows[0][1]);
                    else
                        if (GeneralClass.CompType != "WRB")
                            OrgPurRateF = Convert.ToSingle(dgv1.Rows[rowno]
                        .Cells["DcRates"].Value);

                }
            }
            // DcPurRate gets the PrdlPurRate result and DcPurCost the PrdlCost result, as in
            // PrdRowAdd.
            dgv1.Rows[rowno].Cells["DcPurRate"].Value = orgPurCostF;
            dgv1.Rows[rowno].Cells["DcPurCost"].Value = OrgPurRateF;
            dgv1.Rows[rowno].Cells["DcPurMfgBy"].Value = RevMfgBy;














            // Clearing flag puts ProductRowAddModify back into add mode for the next entry.
            flag = false;
        }
        //  END  PRODUCT ROW  NEW  ADD  NEW  MODIFY
        //***************Check Batch Duplicacy
        private bool CheckBatchDuplicacy()
        {
            // Returns true when no existing row shares both product and batch. A grid holding only
            // its trailing row returns true without looping.
            bool notDuplicate = true;
            if (dgv1.Rows.Count > 1)
            {
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // The product matches when it equals cell 2 either bare or with " - " and pack
                    // size, both trimmed. The batch must also equal cell 4 after trimming; the
                    // last grid row is not checked.
                    if (((txtProduct.Text.Trim()).CompareTo(dgv1.Rows[i].Cells[2].Value.ToString().Trim()) == 0
                            || (txtProduct.Text + " - " + lblPackSize.Text).Trim().CompareTo(dgv1.Rows[i].Cells[2].Value.ToString().Trim()) == 0)
                            && (txtBatchNo.Text.Trim()).CompareTo(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) == 0)
                    {
                        notDuplicate = false;
                        break;
                    }
                }
            }
            return notDuplicate;
        }
        //*********Product Row Add and Modify***********************************
        private void ProductRowAddModify()
        {
            // Any conversion failure, such as an empty txtQty, jumps to the catch and shows only
            // the message; the entry fields then stay filled.
            try
            {
                tabControl1.Visible = false;
                // rno becomes the index PrdRowAdd fills: with three filled rows plus the trailing
                // row, Count is 4 and rno is 3.
                rno = dgv1.Rows.Count - 1;
                // Quantity plus free must be above zero and within the available stock: available
                // 10 accepts 8 + 2 but rejects 8 + 3.
                decimal tQty = Convert.ToDecimal(txtQty.Text) + Convert.ToDecimal(txtFree.Text);
                bool chkDuplicacy;
                if (txtProduct.Text != "" && tQty > 0 && tQty <= Convert.ToDecimal(txtAvlQty.Text) && txtBatchNo.Text != "")
                {
                    tabControl1.Visible = false;
                    // flag false means a new row; true means row rowno is being edited and goes to
                    // PrdRowModify without the duplicate check.
                    if (flag == false)
                    {
                        chkDuplicacy = CheckBatchDuplicacy();
                        if (chkDuplicacy == true)
                        {
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // Under "PROD", a row is added only to an empty grid or when the
                                // chosen tax's first character equals that of row 0's cell 16. An
                                // empty tax text makes Substring throw into the catch.
                                if ((rno == 0) || (cbProductTax.Text.Substring(0, 1).CompareTo(dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 1)) == 0))
                                    PrdRowAdd();
                                else
                                    MessageBox.Show("Wrong Tax Seletion", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                                PrdRowAdd();
                        }
                        else
                            MessageBox.Show("This Product with this Batch is already added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        PrdRowModify();
                    // The entry fields are cleared on every branch with valid quantities,
                    // including after the duplicate or wrong-tax warnings.
                    txtProduct.Text = "";
                    txtUnit.Text = "";
                    txtAvlQty.Text = "0";
                    txtQty.Text = "";
                    txtFree.Text = "0";
                    txtDisc.Text = "0.00";
                    txtRate.Text = "0.00";
                    txtRate2.Text = "0.00";
                    txtMRP.Text = "0.00";
                    lblPackSize.Text = "";
                    txtBatchNo.Text = "";
                    txtProdRemark1.Text = "";
                    txtProdRemark2.Text = "";
                    cbProductTax.Text = "";
                    cbProductExcise.Text = "";
                    txtProductExcise.Text = "0";
                    txtProductTax.Text = "0";
                    txtExp.Text = "";
                    txtMfg.Text = "";
                    CodePrd = "";
                }
                else
                    MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // amount is whatever the last row method computed; if neither ran, the previous
                // subtotal is shown again.
                txtTotalAmount.Text = amount.ToString();
                txtGrand.Text = amount.ToString();
                if (GeneralClass.CompTaxType == "BILL")
                {
                    // Bill-level excise: the mExcise percent for cbExcise × (total − bill
                    // discount) / 100, e.g. 5% of 1000 − 50 gives 47.50.
                    txtExcisePer.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + SqlQuote(cbExcise.Text) + "'", "mExcise");
                    txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) / 100).ToString();
                }
                txtGrand.Text = "0.00";
                // This first grand total is overwritten below; under "BILL" it still uses the
                // previous txtTax.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // Excise is rounded to 2 places before it enters the bill tax base.
                float t = Convert.ToSingle(txtExcise.Text);
                t = (float)Math.Round(t, 2);
                txtExcise.Text = t.ToString();
                if (GeneralClass.CompTaxType == "BILL")
                {
                    // Bill-level tax: the mTax percent for cbTax × (total − discount + excise) /
                    // 100, e.g. 12% of 997.50 gives 119.70.
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlQuote(cbTax.Text) + "'", "mTax");
                    txtTax.Text = (Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text)) / 100).ToString();
                }
                txtGrand.Text = "0.00";
                // The final grand total subtracts txtDiscountBill; it uses the unrounded
                // tax, which is only rounded afterwards.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                // With zero freight, other, misc and round-off, the example gives a grand total of
                // 1000 − 50 + 47.50 + 119.70 = 1117.20, rounded to 2 places.
                t = Convert.ToSingle(txtTax.Text);
                t = (float)Math.Round(t, 2);
                txtTax.Text = t.ToString();
                float f = Convert.ToSingle(txtGrand.Text);
                f = (float)Math.Round(f, 2);
                txtGrand.Text = f.ToString();

            }
            catch (Exception ex)
            {
                // Totals and grid cells already written before the exception keep their new
                // values.
                MessageBox.Show(ex.Message);
            }
        }
        //      END     Product Row Add and Modify
    }
}
