/*
 * Loads a saved sale challan back into the sale form for editing. fillSaleChallan reads one
 * tSaleChallan header row and copies its columns into the form controls. Stored codes are turned
 * into display names through lookup tables already held on the form (dtTransporter, dtExcMasters,
 * dtTaxMasters, dtAllLedgers). fillModifiedGridBundle fills dgv1 with the invoice's bundle lines,
 * then fills dgvBundle with the component products recorded in the product ledger.
 * fillModifiedCrNoteGrid rebuilds the credit-note adjustment grid. Every query is built as text in
 * the shared SQL field, filtered by GeneralClass.CompID and GeneralClass.FnYrCode, with values
 * passed through EscapeSqlLiteral.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Data.Sql;
using System.ServiceProcess;

namespace DRATAVIO
{
   public partial class frmSale : Form,ICommon
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: A'1 becomes
        /// A''1. A null input comes back as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void fillSaleChallan(string BlNo)
        {
            try
            {
                // Columns are read below by position up to index 45, then by name, so the column
                // order of tSaleChallan has to stay as this code expects.
                SQL = " Select * from tSaleChallan where SchChallanNo='" + EscapeSqlLiteral(BlNo) + "' and CompId='" + EscapeSqlLiteral(GeneralClass.CompID) + "' and FnYrCode='" + EscapeSqlLiteral(GeneralClass.FnYrCode) + "' ";
                DataTable dt = SelectionQuery(SQL);
                // If no challan matches, Rows[0] throws and the outer catch shows the message in a
                // Warning box. Any exception on a later line also stops the fill, leaving the
                // controls set so far as they are.
                txtSno.Text = dt.Rows[0][1].ToString();
                string InvoiceType = dt.Rows[0][2].ToString().Trim();
                // Only the exact trimmed text Retail selects the first invoice type; any other
                // stored value selects the second.
                if(InvoiceType.CompareTo("Retail")==0)
                    cbInvoiceType.SelectedIndex = 0;
                else
                    cbInvoiceType.SelectedIndex = 1;

                 cbPayType.Text = dt.Rows[0][3].ToString().Trim();

                txtInvoice.Text = dt.Rows[0][4].ToString();
                // Convert.ToDateTime throws on a DBNull column, which ends the whole fill through
                // the outer catch.
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0][5]);
                CodeParty = dt.Rows[0][6].ToString();
                txtOrderNo.Text = dt.Rows[0][7].ToString();
                dtpOrderDate.Value = Convert.ToDateTime(dt.Rows[0][8]);
                txtChallanNo.Text = dt.Rows[0][9].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0][10]);
                // First throws when no transporter has the stored code. The empty catch then
                // leaves cbTransporter unchanged and loading goes on, and the later lookups follow
                // the same pattern.
                try
                {
                    cbTransporter.Text = dtTransporter.AsEnumerable()
                                                        .Where(x => x["TransCode"].ToString() == dt.Rows[0][11].ToString())
                                                        .Select(d => d["Transporter"].ToString()).First();
                }
                catch (Exception ex) { ex.ToString(); }
                txtWayBill.Text = dt.Rows[0][12].ToString();
                txtCase.Text = dt.Rows[0][13].ToString();
                txtWeight.Text = dt.Rows[0][14].ToString();
                txtLRNo.Text = dt.Rows[0][15].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0][16]);
                txtRemarks.Text = dt.Rows[0][17].ToString();
                txtDiscountPer.Text = dt.Rows[0][18].ToString();
                txtDiscountBill.Text = dt.Rows[0][19].ToString();
                txtTotalAmount.Text = dt.Rows[0][20].ToString();
                txtExcise.Text = dt.Rows[0][21].ToString();
                txtTax.Text = dt.Rows[0][22].ToString();
                txtFreight.Text = dt.Rows[0][23].ToString();
                txtOther.Text = dt.Rows[0][24].ToString();
                txtMisc.Text = dt.Rows[0][25].ToString();
                txtRound.Text = dt.Rows[0][26].ToString();
                txtGrand.Text = dt.Rows[0][27].ToString();
                // Excise and tax heads are restored only when tax is kept per bill. Otherwise both
                // combos keep their current selection.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    try
                    {
                        string expName = dtExcMasters.AsEnumerable()
                                                            .Where(x => x["ExcCode"].ToString() == dt.Rows[0][28].ToString())
                                                            .Select(d => d["ExciseName"].ToString()).First();
                        // IndexOf returns -1 when the name is not in the combo's items, which
                        // clears the selection instead of throwing.
                        cbExcise.SelectedIndex = cbExcise.Items.IndexOf(expName);
                    }
                    catch (Exception ex) { ex.ToString(); }
                    try
                    {
                        string taxName = dtTaxMasters.AsEnumerable()
                                                        .Where(x => x["TaxCode"].ToString() == dt.Rows[0][29].ToString())
                                                        .Select(d => d["TaxName"].ToString()).First();
                        cbTax.SelectedIndex = cbTax.Items.IndexOf(taxName);
                    }
                    catch (Exception ex) { ex.ToString(); }
                }
                
                // The freight, other and misc ledger codes sit in columns 30 to 32. Each lookup
                // has its own try, so one missing ledger does not skip the others.
                try
                {
                    cbFreight.Text = dtAllLedgers.AsEnumerable()
                                                        .Where(x => x["LdgCode"].ToString() == dt.Rows[0][30].ToString())
                                                        .Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { ex.ToString(); }
                try
                {
                    cbOther.Text = dtAllLedgers.AsEnumerable()
                                                        .Where(x => x["LdgCode"].ToString() == dt.Rows[0][31].ToString())
                                                        .Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { ex.ToString(); }
                try
                {
                    cbMisc.Text = dtAllLedgers.AsEnumerable()
                                                        .Where(x => x["LdgCode"].ToString() == dt.Rows[0][32].ToString())
                                                        .Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { ex.ToString(); }
                cbCashParty.Text = dt.Rows[0][33].ToString();
                txtCashAddress.Text = dt.Rows[0][34].ToString();
                try
                {
                    // Uses CodeParty, set from column 6 above, to show the party name.
                    txtParty.Text = dtAllLedgers.AsEnumerable()
                                                        .Where(r => r["LdgCode"].ToString() == CodeParty)
                                                        .Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { ex.ToString(); }
                // The bill series is matched by exact item text, and no match gives index -1.
                cbBillSeries.SelectedIndex=cbBillSeries.Items.IndexOf(dt.Rows[0][35].ToString());
                // Columns 36, 37 and 39 are not read. This code only ever makes the return-amount
                // field and its label visible; it never hides them.
                txtReturnAmt.Text = dt.Rows[0][38].ToString();
                // Convert.ToDecimal throws on DBNull, which ends the fill at this point.
                if (Convert.ToDecimal(dt.Rows[0][38]) > 0) { txtReturnAmt.Visible = true; lblReplacement.Visible = true; }
                cbFreghtHead.Text = dt.Rows[0][40].ToString();
                try
                {
                    cbExtra.Text = dtAllLedgers.AsEnumerable()
                                                        .Where(x => x["LdgCode"].ToString() == dt.Rows[0][41].ToString())
                                                        .Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { ex.ToString(); }
                txtExtra.Text = dt.Rows[0][42].ToString();
                txtTotalQty.Text = dt.Rows[0][43].ToString();
                // Kept in a form field rather than a control. A DBNull value throws here.
                TotItmWiseDisc = Convert.ToDecimal(dt.Rows[0][44]);
                txtInvoiceIssueDateTime.Text = dt.Rows[0][45].ToString();
                // From this line on, columns are read by name, so they do not depend on column
                // order.
                txtCess.Text = dt.Rows[0]["SchCessTot"].ToString();
                try
                {
                    cbDelivery.Text = dtAllLedgers.AsEnumerable()
                                                        .Where(x => x["LdgCode"].ToString() == dt.Rows[0]["SchDeliveryAt"].ToString())
                                                        .Select(d => d["Party"].ToString()).First();
                }
                catch (Exception ex) { ex.ToString(); }
                txtRemarksBills2.Text = dt.Rows[0]["SchRemarksBills2"].ToString();
                txtRemarksBills3.Text = dt.Rows[0]["SchRemarksBills3"].ToString();
                txtRemarksBills4.Text = dt.Rows[0]["SchRemarksBills4"].ToString();
                txtRemarksBills5.Text = dt.Rows[0]["SchRemarksBills5"].ToString();
                txtRemarksBills6.Text = dt.Rows[0]["SchRemarksBills6"].ToString();
                txtRemarksBills7.Text = dt.Rows[0]["SchRemarksBills7"].ToString();
                // Focus goes to the invoice date, and the ledger panel is hidden once the header
                // is loaded.
                dtpInvoiceDate.Focus();
                
                pnlLedger.Visible = false;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
         }
        /// <summary>
        /// Fills dgv1 from bundle detail rows and dgvBundle from product-ledger rows of the same
        /// invoice. Neither grid is cleared first, and nothing here catches exceptions. A failed
        /// lookup or conversion stops the method with the grids partly filled.
        /// </summary>
        private void fillModifiedGridBundle(string Blno)
        { 
                DataTable dtMasters;
            // The sale detail rows for the whole invoice are fetched once, then matched to each
            // bundle line in memory by product code.
            SQL = " Select SalPrdCode, SalPurRate, SalCost, SalMfgByCode, SalDeal, SalCashDiscAmtDet, SalOtherDiscAmtDet, SalQty2, SalConversion, SalCessDet, SalDiscPer2, SalDiscPer3, SalIncentiveOnProduct from tSaleDetail Where SalInvoiceNo='" + EscapeSqlLiteral(Blno) + "' and CompID='" + EscapeSqlLiteral(GeneralClass.CompID) + "' and FnYrCode='" + EscapeSqlLiteral(GeneralClass.FnYrCode) + "' ";
            dtMasters = GeneralClass.SelectionQuery(SQL);
            // Only bundle detail rows whose sbPrdCode starts with BPRD are loaded.
            SQL = " Select * from tSaleBundleDetail Where SalInvoiceNo='" + EscapeSqlLiteral(Blno) + "' and CompId='" + EscapeSqlLiteral(GeneralClass.CompID) + "' and FnYrCode='" + EscapeSqlLiteral(GeneralClass.FnYrCode) + "'  and sbPrdCode like 'BPRD%' ";
            DataTable dt = SelectionQuery(SQL); 
            int i = 0;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // RowCount - 2 assumes dgv1 keeps its trailing new-row placeholder. With only the
                // placeholder present, Add makes RowCount 2, and index 0 is the row just added.
                dgv1.Rows.Add();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcSr"].Value = dt.Rows[i][4];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcMake"].Value = dt.Rows[i][5];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcItems"].Value = dt.Rows[i][6];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcUOM"].Value = dt.Rows[i][7];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcBatchNo"].Value = dt.Rows[i][8];
                    // Manufacturing and expiry dates are shown as month/year with no leading zero:
                    // a date in month 3 shows as 3/ followed by the four-digit year.
                    DateTime dtMfg = Convert.ToDateTime(dt.Rows[i][9]);
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcMfgDate"].Value = dtMfg.Month + "/" + dtMfg.Year;
                    DateTime Dt = Convert.ToDateTime(dt.Rows[i][10]);
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcExpDate"].Value = Dt.Month + "/" + Dt.Year;
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcQuantity"].Value = dt.Rows[i][11];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcFree"].Value = dt.Rows[i][12];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcDisc"].Value = dt.Rows[i][13];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcMrp"].Value = dt.Rows[i][14];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcRates"].Value = dt.Rows[i][15];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcAmt"].Value = dt.Rows[i][16];
                    
                    // With per-product tax, the tax name comes from column 17, and the excise name
                    // comes from column 19 only under the VAT pattern. Under any other pattern
                    // CodeExcise keeps the value it already held, from an earlier row or other
                    // code.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // First throws if the tax code is missing from dtTaxMasters, and that ends
                        // the method.
                        CodeTax = (dtTaxMasters.AsEnumerable()
                            .Where(r => r["TaxCode"].ToString() == dt.Rows[i][17].ToString())
                            .Select(d => d["TaxName"]).First()).ToString();
                        if (GeneralClass.TaxPattern == "VAT")
                        {

                            CodeExcise = (dtExcMasters.AsEnumerable()
                                .Where(r => r["ExcCode"].ToString() == dt.Rows[i][19].ToString())
                                .Select(d => d["ExciseName"]).First()).ToString();

                        }
                    }
                    else
                    {
                            CodeExcise = "";
                        CodeTax = "";
                    }

                    // The names resolved above go into dgv1; the tax and excise amounts are copied
                    // as stored.
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcTax"].Value = CodeTax;
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcTaxAmt"].Value = dt.Rows[i][18];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcExcise"].Value = CodeExcise;
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcExciseAmt"].Value = dt.Rows[i][20];

                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcPrdCode"].Value = dt.Rows[i][21];
                    // For codes starting with P, the make, item and unit just copied are
                    // overwritten with current values from V_ProMas. Each such row costs one extra
                    // query, and Rows[0] throws if the product is not found.
                    if (dt.Rows[i][21].ToString().Substring(0, 1).CompareTo("P") == 0)
                    {
                        SQL = " Select CompanyMkt, Product, PackSize, Unit from V_ProMas Where PrdCode='" + EscapeSqlLiteral(dt.Rows[i][21].ToString()) + "' ";
                        DataTable dtProduct = GeneralClass.SelectionQuery(SQL);

                        dgv1.Rows[dgv1.RowCount - 2].Cells["DcMake"].Value = dtProduct.Rows[0]["CompanyMkt"].ToString();
                        dgv1.Rows[dgv1.RowCount - 2].Cells["DcItems"].Value = dtProduct.Rows[0]["Product"].ToString();
                        dgv1.Rows[dgv1.RowCount - 2].Cells["DcUOM"].Value = dtProduct.Rows[0]["Unit"].ToString();
                    }

                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcRemark1"].Value = dt.Rows[i][22];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcRemark2"].Value = dt.Rows[i][23];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcOrderNo"].Value = dt.Rows[i][24];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcTaxAmtt"].Value = dt.Rows[i][25];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcExcAmtt"].Value = dt.Rows[i][26];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcNoOfBox"].Value = dt.Rows[i][27];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcNoOfCase"].Value = dt.Rows[i][28];
                    
                        // The store code is turned into the store name; First throws when the code
                        // is missing from dtStores.
                        StrCode = (dtStores.AsEnumerable()
                            .Where(r => r["StorCode"].ToString() == dt.Rows[i][29].ToString())
                            .Select(d => d["Store"])).First().ToString();
                    
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcStore"].Value = StrCode;
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcRate2"].Value = dt.Rows[i][30];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcDiscRs"].Value = dt.Rows[i][31];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcEntryType"].Value = dt.Rows[i][32];
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcBundleType"].Value = dt.Rows[i][33];

                    // First() throws when tSaleDetail has no row for this product code; with several
                    // rows the first is used. Nothing in this method catches it, so the exception
                    // reaches the caller with the grid half filled.
                    DataRow rw = dtMasters.AsEnumerable().Where(r => r["SalPrdCode"].ToString() == dt.Rows[i][21].ToString()).First();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcPurRate"].Value = rw["SalPurRate"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcPurCost"].Value = rw["SalCost"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcPurMfgBy"].Value = rw["SalMfgByCode"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcFreeQty"].Value = rw["SalDeal"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcCashDiscAmt"].Value = rw["SalCashDiscAmtDet"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcOtherDiscAmt"].Value = rw["SalOtherDiscAmtDet"].ToString();
                    // The second quantity is shown only when the setting is exactly the string
                    // True; otherwise it is forced to 0.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcQty2"].Value = rw["SalQty2"].ToString();
                    else
                        dgv1.Rows[dgv1.RowCount - 2].Cells["DcQty2"].Value =0;
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcConversion"].Value = rw["SalConversion"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcCessAmt"].Value = rw["SalCessDet"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcDisc2"].Value = rw["SalDiscPer2"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcDisc3"].Value = rw["SalDiscPer3"].ToString();
                    dgv1.Rows[dgv1.RowCount - 2].Cells["DcIncentive"].Value = rw["SalIncentiveOnProduct"].ToString();
            }
//============================================== Work on dgvBundle
            SQL = " Select BundleProduct,Product,PackSize,PrdlSaleQty,PrdlSaleQty,PrdlBatchNo,PrdlMfg,PrdlExp,PrdlMRP,Store,PrdCode,BprdCode from tProductLedger " +
                  " join mBundleProduct on tProductLedger.PrdlOthTranType=mBundleProduct.BprdCode " +
                  "join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode " +
                  " join mStore on tProductLedger.StoreCode=mStore.StorCode " +
                  "Where PrdlTranNo='" + EscapeSqlLiteral(Blno) + "' and PrdlTranType='Sale' and  tProductLedger.CompId='" + EscapeSqlLiteral(GeneralClass.CompID) + "' and tProductLedger.FnYrCode='" + EscapeSqlLiteral(GeneralClass.FnYrCode) + "' ";
            // Ledger rows of type Sale for this invoice are joined to the bundle, product and
            // store masters, so each component sold inside a bundle gets one row. PrdlSaleQty is
            // selected twice and fills cells 4 and 5.
            dt = GeneralClass.SelectionQuery(SQL);
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // Rows[i] assumes dgvBundle starts empty; if it already held rows, these values
                // would overwrite them rather than the rows just added.
                dgvBundle.Rows.Add();
                // The first cell holds a serial number starting at 1.
                dgvBundle.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgvBundle.Rows[i].Cells[1].Value = dt.Rows[i][0];
                dgvBundle.Rows[i].Cells[2].Value = dt.Rows[i][1];
                dgvBundle.Rows[i].Cells[3].Value = dt.Rows[i][2];
                dgvBundle.Rows[i].Cells[4].Value = dt.Rows[i][3];
                dgvBundle.Rows[i].Cells[5].Value = dt.Rows[i][4];
                dgvBundle.Rows[i].Cells[6].Value = dt.Rows[i][5];
                // Uses the same month/year display as dgv1, and throws on DBNull dates.
                DateTime dtMfg = Convert.ToDateTime(dt.Rows[i][6]);
                dgvBundle.Rows[i].Cells[7].Value = dtMfg.Month + "/" + dtMfg.Year;
                DateTime Dt = Convert.ToDateTime(dt.Rows[i][7]);
                dgvBundle.Rows[i].Cells[8].Value = Dt.Month + "/" + Dt.Year;
                dgvBundle.Rows[i].Cells[9].Value = dt.Rows[i][8];
                dgvBundle.Rows[i].Cells[10].Value = dt.Rows[i][9];
                // The last two cells carry the component's product code and its bundle code, taken
                // from the join.
                dgvBundle.Rows[i].Cells[11].Value = dt.Rows[i][10];
                dgvBundle.Rows[i].Cells[12].Value = dt.Rows[i][11];


            }
        }
        /// <summary>
        /// Clears dgvCrNoteAdjust first, so Rows[i] below always points at the row just added. Each
        /// value is stored as a string, and an invoice with no adjustments leaves the grid empty.
        /// </summary>
        private void fillModifiedCrNoteGrid(string BlNo)
        {
            dgvCrNoteAdjust.Rows.Clear();
            // The four columns are the sale-return number, amount, tax and grand total, and they
            // go into cells 0 to 3 in that order.
            SQL = " Select SrtSaleRetNo, SrtSaleRetAmt, SrtSaleRetTax, SrtSaleRetGrTot from tSaleCrNotesAdjust Where SalInvoiceNo='"+EscapeSqlLiteral(BlNo)+"'  and CompId='"+EscapeSqlLiteral(GeneralClass.CompID)+"' and FnYrCode='"+EscapeSqlLiteral(GeneralClass.FnYrCode)+"' ";
            DataTable dtsltCrNoteAdjust = GeneralClass.SelectionQuery(SQL);
            for (int i = 0; i < dtsltCrNoteAdjust.Rows.Count; i++)
            {
                dgvCrNoteAdjust.Rows.Add();
                dgvCrNoteAdjust.Rows[i].Cells[0].Value = dtsltCrNoteAdjust.Rows[i][0].ToString();
                dgvCrNoteAdjust.Rows[i].Cells[1].Value = dtsltCrNoteAdjust.Rows[i][1].ToString();
                dgvCrNoteAdjust.Rows[i].Cells[2].Value = dtsltCrNoteAdjust.Rows[i][2].ToString();
                dgvCrNoteAdjust.Rows[i].Cells[3].Value = dtsltCrNoteAdjust.Rows[i][3].ToString();
            }
        }
    }
}
