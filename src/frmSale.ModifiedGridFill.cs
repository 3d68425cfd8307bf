/*
 * Loads a saved sale invoice or sale challan back into the sale form's grids. fillModifiedGrid
 * fills dgv1 from invoice detail rows, and fillModifiedGridChallan does the same from challan
 * rows, taking purchase rate and cost from the product ledger. fillTaxGrid fills dgvTaxDetails and
 * copies each tax's amounts into the Taxes array. The list double-click handler sets
 * GeneralClass.BillChallanMode before it calls BillOpen, and fillTaxGrid uses that mode to choose
 * between the invoice and challan tax tables. The fill methods share the SQL, dtSaleDetail and
 * rowcount fields, and they write grid row i right after adding it, so each grid must start empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {

        /// <summary>
        /// Rebuilds dgv1 from one invoice's detail rows, one grid row per query row, changing
        /// stored values to display form as it goes (zero-padded month/year dates, rounded amounts,
        /// tax, excise and store names looked up from master tables).
        /// </summary>
        public void fillModifiedGrid(string BlNo)
        {
            // Any failure, such as a failed date conversion or a master lookup with no match, ends
            // the loop and shows the message in the catch. Rows already added stay in the grid.
            try
            {
                // The loop reads most columns by position, so the order of this select list must
                // not change. Index 25 is PackSize, 26 SalStore and 34 SalDeal. The inner join
                // drops detail rows that have no product in V_ProMas, and the PRD% filter keeps
                // only product codes that begin with PRD.
                SQL = " Select SalSerial, CompanyMkt, Product, Unit, SalBatch, SalMfg, SalExp, SalQty, SalFree, SalDisc, SalMRP, SalRate, SalAmount, " +
                    " SalExcCode, SalExciseAmt, SalTaxCode, SalTaxAmt, SalPrdCode, SalRemark1, SalRemark2, SalOrderNo, AmtWoTax, AmtWoExc, SalNoOfBox, " +
                    " SalNoOfCase, PackSize, SalStore, SalRate2, SalDiscRs, SalEntryType, SalBundleType, SalPurRate, SalCost, SalMfgByCode, SalDeal, " +
                    " SalCashDiscAmtDet, SalOtherDiscAmtDet, SalQty2, SalConversion, SalCessDet, SalDiscPer2, SalDiscPer3, QtyBox, SalIncentiveOnProduct, " +
                    " SalRemark3, SalRemark4 from tSaleDetail " +
                    " Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode " +
                    " Where SalInvoiceNo='" + SqlLiteral(BlNo) + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                    " and SalPrdCode like 'PRD%' Order by SalSerial ";
                // The table is kept in the dtSaleDetail field and its size in rowcount, so other
                // form code can read them after the fill.
                dtSaleDetail = SelectionQuery(SQL);
                rowcount = dtSaleDetail.Rows.Count;
                DateTime mfgDate, expDate;
                for (int i = 0; i < dtSaleDetail.Rows.Count; i++)
                {
                    dgv1.Rows.Add();

                    // The serial is renumbered from 1 by loop position, not taken from SalSerial.
                    // Rows still come in SalSerial order.
                    dgv1.Rows[i].Cells["DcSr"].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells["DcMake"].Value = dtSaleDetail.Rows[i][1].ToString();
                    // The item text joins product and pack size, so product X with pack size 10
                    // shows as "X - 10".
                    dgv1.Rows[i].Cells["DcItems"].Value = dtSaleDetail.Rows[i][2] + " - " + dtSaleDetail.Rows[i][25].ToString();
                    dgv1.Rows[i].Cells["DcUOM"].Value = dtSaleDetail.Rows[i][3];
                    dgv1.Rows[i].Cells["DcBatchNo"].Value = dtSaleDetail.Rows[i][4];
                    mfgDate = Convert.ToDateTime(dtSaleDetail.Rows[i][5]);
                    // A single-digit month gets a leading zero: month 3 shows as "03/" followed by
                    // the four-digit year. Months 10 to 12 are shown as they are.
                    if (mfgDate.Month < 10)
                    {
                        dgv1.Rows[i].Cells["DcMfgDate"].Value = "0" + mfgDate.Month + "/" + mfgDate.Year;
                    }
                    else dgv1.Rows[i].Cells["DcMfgDate"].Value = mfgDate.Month + "/" + mfgDate.Year;
                    expDate = Convert.ToDateTime(dtSaleDetail.Rows[i][6]);
                    if (expDate.Month < 10)
                    {
                        dgv1.Rows[i].Cells["DcExpDate"].Value = "0" + expDate.Month + "/" + expDate.Year;
                    }
                    else dgv1.Rows[i].Cells["DcExpDate"].Value = expDate.Month + "/" + expDate.Year;
                    // With a second unit, the stored SalQty is shown as it is and SalQty2 goes to
                    // DcQty2. Without one, the quantity is folded into a single figure: 2 at
                    // conversion 10 plus 5 in SalQty2 gives 25, rounded to DecimalInQtyReqrd
                    // places.
                    if (GeneralClass.SecondUnitReqrd == "True")
                        dgv1.Rows[i].Cells["DcQuantity"].Value = Math.Round(Convert.ToDecimal(dtSaleDetail.Rows[i][7]), GeneralClass.DecimalInQtyReqrd);
                    else dgv1.Rows[i].Cells["DcQuantity"].Value = Math.Round((Convert.ToDecimal(dtSaleDetail.Rows[i]["SalQty"]) * Convert.ToDecimal(dtSaleDetail.Rows[i]["SalConversion"]) + Convert.ToDecimal(dtSaleDetail.Rows[i]["SalQty2"])), GeneralClass.DecimalInQtyReqrd);

                    // DcFree gets SalDeal (index 34). The stored SalFree (index 8) goes to
                    // DcFreeQty further down.
                    dgv1.Rows[i].Cells["DcFree"].Value = dtSaleDetail.Rows[i][34];
                    dgv1.Rows[i].Cells["DcDisc"].Value = Math.Round(Convert.ToDecimal(dtSaleDetail.Rows[i][9]), GeneralClass.DecimalInDiscPerReqrd);
                    dgv1.Rows[i].Cells["DcMrp"].Value = dtSaleDetail.Rows[i][10];
                    dgv1.Rows[i].Cells["DcRates"].Value = Math.Round(Convert.ToDecimal(dtSaleDetail.Rows[i][11]), GeneralClass.DecimalInRateReqrd);
                    dgv1.Rows[i].Cells["DcAmt"].Value = dtSaleDetail.Rows[i][12];
                    dgv1.Rows[i].Cells["DcTaxAmt"].Value = dtSaleDetail.Rows[i][16];
                    // Tax and excise names are looked up only under the PROD company tax type, and
                    // the excise name only under the VAT pattern. Otherwise both cells are blank.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // First throws when no row in dtTaxMasters has this tax code, so every
                        // code saved on the invoice must exist in the loaded tax master table.
                        dgv1.Rows[i].Cells["DcTax"].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dtSaleDetail.Rows[i][15].ToString()).Select(d => d["TaxName"].ToString()).First();
                        if (GeneralClass.TaxPattern == "VAT")
                            dgv1.Rows[i].Cells["DcExcise"].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dtSaleDetail.Rows[i][13].ToString()).Select(d => d["ExciseName"].ToString()).First();
                        else dgv1.Rows[i].Cells["DcExcise"].Value = "";
                    }
                    else
                    {
                        dgv1.Rows[i].Cells["DcTax"].Value = "";
                        dgv1.Rows[i].Cells["DcExcise"].Value = "";
                    }
                    dgv1.Rows[i].Cells["DcExciseAmt"].Value = dtSaleDetail.Rows[i][14];
                    dgv1.Rows[i].Cells["DcPrdCode"].Value = dtSaleDetail.Rows[i][17];
                    dgv1.Rows[i].Cells["DcRemark1"].Value = dtSaleDetail.Rows[i][18];
                    dgv1.Rows[i].Cells["DcRemark2"].Value = dtSaleDetail.Rows[i][19];
                    dgv1.Rows[i].Cells["DcOrderNo"].Value = dtSaleDetail.Rows[i][20];
                    dgv1.Rows[i].Cells["DcTaxAmtt"].Value = dtSaleDetail.Rows[i][21];
                    dgv1.Rows[i].Cells["DcExcAmtt"].Value = dtSaleDetail.Rows[i][22];
                    dgv1.Rows[i].Cells["DcNoOfBox"].Value = dtSaleDetail.Rows[i][23];
                    dgv1.Rows[i].Cells["DcNoOfCase"].Value = dtSaleDetail.Rows[i][24];
                    // The store code is turned into a store name through dtStores. As with tax, a
                    // code missing from that table throws and stops the fill.
                    dgv1.Rows[i].Cells["DcStore"].Value = dtStores.AsEnumerable().Where(d => d["StorCode"].ToString() == dtSaleDetail.Rows[i][26].ToString()).Select(d => d["Store"].ToString()).First();
                    // In multi-store mode, the first row's store sets the store selector. Later
                    // rows do not change it.
                    if (i == 0 && GeneralClass.MultiStoreReqrd == "True")
                    {
                        cbStoreSelection.Text = dgv1.Rows[i].Cells["DcStore"].Value.ToString();
                    }
                    dgv1.Rows[i].Cells["DcRate2"].Value = dtSaleDetail.Rows[i][27];
                    dgv1.Rows[i].Cells["DcDiscRs"].Value = dtSaleDetail.Rows[i][28];
                    dgv1.Rows[i].Cells["DcEntryType"].Value = dtSaleDetail.Rows[i][29];
                    // Rows whose entry type is Replacement, after trimming, are shown white on
                    // blue. The comparison is case-sensitive.
                    if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") == 0)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                        dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                    dgv1.Rows[i].Cells["DcBundleType"].Value = dtSaleDetail.Rows[i][30].ToString();
                    dgv1.Rows[i].Cells["DcPurRate"].Value = dtSaleDetail.Rows[i][31].ToString();
                    dgv1.Rows[i].Cells["DcPurCost"].Value = dtSaleDetail.Rows[i][32].ToString();
                    dgv1.Rows[i].Cells["DcPurMfgBy"].Value = dtSaleDetail.Rows[i][33].ToString();
                    dgv1.Rows[i].Cells["DcFreeQty"].Value = dtSaleDetail.Rows[i][8].ToString();
                    dgv1.Rows[i].Cells["DcCashDiscAmt"].Value = dtSaleDetail.Rows[i]["SalCashDiscAmtDet"].ToString();
                    dgv1.Rows[i].Cells["DcOtherDiscAmt"].Value = dtSaleDetail.Rows[i]["SalOtherDiscAmtDet"].ToString();
                    // Without a second unit, DcQty2 is 0 because SalQty2 was already added into
                    // DcQuantity above.
                    if (GeneralClass.SecondUnitReqrd == "True")
                        dgv1.Rows[i].Cells["DcQty2"].Value = dtSaleDetail.Rows[i]["SalQty2"].ToString();
                    else dgv1.Rows[i].Cells["DcQty2"].Value = 0;
                    dgv1.Rows[i].Cells["DcConversion"].Value = dtSaleDetail.Rows[i]["SalConversion"].ToString();
                    dgv1.Rows[i].Cells["DcCessAmt"].Value = dtSaleDetail.Rows[i]["SalCessDet"].ToString();
                    dgv1.Rows[i].Cells["DcDisc2"].Value = dtSaleDetail.Rows[i]["SalDiscPer2"].ToString();
                    dgv1.Rows[i].Cells["DcDisc3"].Value = dtSaleDetail.Rows[i]["SalDiscPer3"].ToString();
                    dgv1.Rows[i].Cells["DcIncentive"].Value = dtSaleDetail.Rows[i]["SalIncentiveOnProduct"].ToString();
                    dgv1.Rows[i].Cells["DcRemark3"].Value = dtSaleDetail.Rows[i]["SalRemark3"];
                    dgv1.Rows[i].Cells["DcRemark4"].Value = dtSaleDetail.Rows[i]["SalRemark4"];
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Error in Opening of Product Details \n\n" + er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The challan version of the grid fill. It has no try/catch, so a failed conversion or
        /// lookup reaches the caller. Values are shown without rounding, and the dates are not
        /// zero-padded.
        /// </summary>
        private void fillModifiedGridChallan(string BlNo)
        {
            // Batch, quantity, free, product code and second quantity are aliased to the invoice
            // column names, so dtSaleDetail offers those names in either mode. PackSize is moved
            // to the end here, so store is at index 25 and the indexes from rate2 onward are one
            // lower than in the invoice query. Distinct drops rows that repeat in every column,
            // and there is no PRD filter.
            SQL = " Select Distinct SchSerial, CompanyMkt, Product, Unit, SchBatch as SalBatch, SchMfg, SchExp, SchQty as SalQty, SchFree as SalFree, SchDisc, SchMRP, SchRate, SchAmount, " +
                    " SchExcCode, SchExciseAmt, SchTaxCode, SchTaxAmt, SchPrdCode as SalPrdCode, SchRemark1, SchRemark2, SchOrderNo, SchAmtWoTax, SchAmtWoExc, SchNoOfBox, " +
                    " SchNoOfCase, SchStore, SchRate2, SchDiscRs, SchEntryType, SchBundleType, SchQty2 as SalQty2, SchConversion, SchCessDet, SchDiscPer2, SchDiscPer3, " +
                    " PackSize, QtyBox from tSaleChallanDetail Join V_ProMas on tSaleChallanDetail.SchPrdCode=V_ProMas.PrdCode " +
                    " Where SchChallanNo='" + SqlLiteral(BlNo) + "' and tSaleChallanDetail.CompId='" + GeneralClass.CompID + "' and  tSaleChallanDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order by SchSerial ";
            DataTable dt = SelectionQuery(SQL);
            dtSaleDetail = dt;
            rowcount = dt.Rows.Count;
            DateTime ec, newOp;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                // The stored SchSerial is shown as it is instead of being renumbered.
                dgv1.Rows[i].Cells["DcSr"].Value = dt.Rows[i][0];
                dgv1.Rows[i].Cells["DcMake"].Value = dt.Rows[i][1].ToString();
                dgv1.Rows[i].Cells["DcItems"].Value = dt.Rows[i][2].ToString() + " - " + dt.Rows[i]["PackSize"].ToString();
                dgv1.Rows[i].Cells["DcUOM"].Value = dt.Rows[i][3];
                dgv1.Rows[i].Cells["DcBatchNo"].Value = dt.Rows[i][4];
                ec = Convert.ToDateTime(dt.Rows[i][5]);
                // The month has no zero padding here: month 3 shows as "3/" followed by the year.
                dgv1.Rows[i].Cells["DcMfgDate"].Value = ec.Month + "/" + ec.Year;
                newOp = Convert.ToDateTime(dt.Rows[i][6]);
                dgv1.Rows[i].Cells["DcExpDate"].Value = newOp.Month + "/" + newOp.Year;
                // The quantity is shown as stored, with no unit conversion and no rounding.
                dgv1.Rows[i].Cells["DcQuantity"].Value = dt.Rows[i][7];
                // The challan has one free column, so both DcFree and DcFreeQty show SchFree.
                dgv1.Rows[i].Cells["DcFree"].Value = dt.Rows[i][8];
                dgv1.Rows[i].Cells["DcFreeQty"].Value = dt.Rows[i][8];
                dgv1.Rows[i].Cells["DcDisc"].Value = dt.Rows[i][9];
                dgv1.Rows[i].Cells["DcMrp"].Value = dt.Rows[i][10];
                dgv1.Rows[i].Cells["DcRates"].Value = dt.Rows[i][11];
                dgv1.Rows[i].Cells["DcAmt"].Value = dt.Rows[i][12];
                // Same name lookups as the invoice fill. A tax or excise code that is not in the
                // master tables throws from First.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    dgv1.Rows[i].Cells["DcTax"].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i][15].ToString()).Select(d => d["TaxName"].ToString()).First();
                    if (GeneralClass.TaxPattern == "VAT")
                        dgv1.Rows[i].Cells["DcExcise"].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dt.Rows[i][13].ToString()).Select(d => d["ExciseName"].ToString()).First();
                    else dgv1.Rows[i].Cells["DcExcise"].Value = "";
                }
                else
                {
                    dgv1.Rows[i].Cells["DcTax"].Value = "";
                    dgv1.Rows[i].Cells["DcExcise"].Value = "";
                }
                dgv1.Rows[i].Cells["DcTaxAmt"].Value = dt.Rows[i][16];
                dgv1.Rows[i].Cells["DcExciseAmt"].Value = dt.Rows[i][14];
                dgv1.Rows[i].Cells["DcPrdCode"].Value = dt.Rows[i][17];
                dgv1.Rows[i].Cells["DcRemark1"].Value = dt.Rows[i][18];
                dgv1.Rows[i].Cells["DcRemark2"].Value = dt.Rows[i][19];
                dgv1.Rows[i].Cells["DcOrderNo"].Value = dt.Rows[i][20];
                dgv1.Rows[i].Cells["DcTaxAmtt"].Value = dt.Rows[i][21];
                dgv1.Rows[i].Cells["DcExcAmtt"].Value = dt.Rows[i][22];
                dgv1.Rows[i].Cells["DcNoOfBox"].Value = dt.Rows[i][23];
                dgv1.Rows[i].Cells["DcNoOfCase"].Value = dt.Rows[i][24];
                // The store is matched by column name because its position differs from the
                // invoice query.
                dgv1.Rows[i].Cells["DcStore"].Value = dtStores.AsEnumerable().Where(d => d["StorCode"].ToString() == dt.Rows[i]["SchStore"].ToString()).Select(d => d["Store"].ToString()).First();
                dgv1.Rows[i].Cells["DcRate2"].Value = dt.Rows[i][26];
                dgv1.Rows[i].Cells["DcDiscRs"].Value = dt.Rows[i][27];
                dgv1.Rows[i].Cells["DcEntryType"].Value = dt.Rows[i][28];
                if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") == 0)
                {
                    dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                    dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
                dgv1.Rows[i].Cells["DcBundleType"].Value = dt.Rows[i][29].ToString();
                // Challan rows carry no purchase figures, so each row runs its own ledger query
                // for its product and batch in the current company and financial year. An
                // aggregate with no GROUP BY returns exactly one row, so Rows[0] exists even when
                // no ledger entry matches.
                SQL = " Select MAX(PrdlPurRate), MAX(PrdlCost), MAX(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlLiteral(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString()) + "' and  PrdlBatchNo='" + SqlLiteral(dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt2 = GeneralClass.SelectionQuery(SQL);
                // MAX is NULL when no ledger row matched, and then rate and cost fall back to "0".
                if (!(dt2.Rows[0][0] is DBNull))
                    dgv1.Rows[i].Cells["DcPurRate"].Value = dt2.Rows[0][0].ToString();
                else dgv1.Rows[i].Cells["DcPurRate"].Value = "0";
                if (!(dt2.Rows[0][1] is DBNull))
                    dgv1.Rows[i].Cells["DcPurCost"].Value = dt2.Rows[0][1].ToString();
                else dgv1.Rows[i].Cells["DcPurCost"].Value = "0";
                // No such fallback here: a NULL manufacturer gives an empty string through
                // DBNull.ToString.
                dgv1.Rows[i].Cells["DcPurMfgBy"].Value = dt2.Rows[0][2].ToString();

                // DcQty2 is filled from the aliased SalQty2 whatever the SecondUnitReqrd setting.
                dgv1.Rows[i].Cells["DcQty2"].Value = dt.Rows[i]["SalQty2"].ToString();
                dgv1.Rows[i].Cells["DcConversion"].Value = dt.Rows[i]["SchConversion"].ToString();
                dgv1.Rows[i].Cells["DcCessAmt"].Value = dt.Rows[i]["SchCessDet"].ToString();
                dgv1.Rows[i].Cells["DcDisc2"].Value = dt.Rows[i]["SchDiscPer2"].ToString();
                dgv1.Rows[i].Cells["DcDisc3"].Value = dt.Rows[i]["SchDiscPer3"].ToString();
            }
        }
        /// <summary>
        /// Opens the bill or challan chosen in dgvList. The number is the value of the first
        /// selected cell.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BillNoForOpen = dgvList.SelectedCells[0].Value.ToString();
            // Index 0 of the sale-type box means invoices. Any other index is handled as a
            // challan.
            if (cbSaTypeBCH.SelectedIndex == 0)// Bill Wise
            {
                GeneralClass.BillChallanMode = "Invoice";
                BillOpen(BillNoForOpen);
            }
            else
            {
                // A challan that already has a SchInvoiceNo has been billed. The user is asked
                // before it opens, and choosing No opens nothing.
                SQL = " Select SchInvoiceNo from tSaleChallan Where SchChallanNo='" + SqlLiteral(BillNoForOpen) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt4 = GeneralClass.SelectionQuery(SQL);
                // The challan opens directly when no row is found or when its invoice number is
                // blank after trimming.
                if (dt4.Rows.Count > 0 && dt4.Rows[0][0].ToString().Trim() != "")
                {
                    DialogResult dr;
                    dr = MessageBox.Show("Invoice Generated Against This Challan You Can View Only \n\n For View Select YES ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The mode is set before BillOpen in each branch, and fillTaxGrid reads it
                        // to choose the challan tax table.
                        GeneralClass.BillChallanMode = "Challan";
                        BillOpen(BillNoForOpen);
                    }
                }
                else
                {
                    GeneralClass.BillChallanMode = "Challan";
                    BillOpen(BillNoForOpen);
                }
            }
        }

        /// <summary>
        /// Fills dgvTaxDetails with one row per saved tax line, in serial order. The columns are
        /// tax name, the two stored amounts, the master tax percentage and cess. The same values
        /// are also copied into the Taxes array.
        /// </summary>
        public void fillTaxGrid(string BlNo)
        {
            try
            {
                // Any mode other than "Invoice" reads the challan tax table.
                if (GeneralClass.BillChallanMode == "Invoice")
                {
                    // Select * is read by position below: column 3 is the tax code, and columns 4
                    // and 5 are the amounts shown. The table's column order must stay the same.
                    SQL = " Select * from tTaxSale where SalTaxInvoiceNo='" + SqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' order by SalTaxSerial";
                    DataTable dt = SelectionQuery(SQL);
                    rowcount = dt.Rows.Count;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dgvTaxDetails.Rows.Add();
                        // Name and percentage both come from dtTaxMasters through First, so a tax
                        // code not in that table throws. The catch then reports it.
                        dgvTaxDetails.Rows[i].Cells[0].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i][3].ToString()).Select(d => d["TaxName"].ToString()).First();
                        dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                        dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                        dgvTaxDetails.Rows[i].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i][3].ToString()).Select(d => d["TaxPer"].ToString()).First();
                        dgvTaxDetails.Rows[i].Cells[4].Value = dt.Rows[i]["SalTaxCess"];
                        // Scans the first NoOfTaxes slots of Taxes for slots whose name matches
                        // this row's tax name, and overwrites their two amounts and cess. A tax
                        // name not in Taxes appears only in the grid. Slots not on this bill keep
                        // the values they already had.
                        for (int j = 0; j < NoOfTaxes; j++)
                        {
                            if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                            {
                                Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                                Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                                Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                                Taxes[j, 3] = dgvTaxDetails.Rows[i].Cells[4].Value.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // The challan branch fills the grid the same way, reading tTaxSaleCh by
                    // position: column 3 is the code, 4 and 5 are the amounts, and cess is read by
                    // name.
                    SQL = " Select * from tTaxSaleCh where SchTaxChallanNo='" + SqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by SchTaxSerial";
                    DataTable dt = SelectionQuery(SQL);
                    rowcount = dt.Rows.Count;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[i].Cells[0].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i][3].ToString()).Select(d => d["TaxName"].ToString()).First();
                        dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                        dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                        dgvTaxDetails.Rows[i].Cells[3].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i][3].ToString()).Select(d => d["TaxPer"].ToString()).First();
                        dgvTaxDetails.Rows[i].Cells[4].Value = dt.Rows[i]["SchTaxCess"];
                        for (int j = 0; j < NoOfTaxes; j++)
                        {
                            if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                            {
                                Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                                Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                                Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                                Taxes[j, 3] = dgvTaxDetails.Rows[i].Cells[4].Value.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Only the exception text is shown. Tax rows added before the failure remain in
                // the grid.
                MessageBox.Show(er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
