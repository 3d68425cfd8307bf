/*
 * Builds and maintains a transport purchase entry: it lists saved receipts, fills the pick lists
 * and master tables, numbers new receipts from a series, adds or edits product rows with discount,
 * tax and cess math, and reloads saved bills. The masters loaded by fillCombos, fillLedger and
 * fillTax must be present before a row is added, because ProductAddModify and fillProductDetails
 * look up product codes and tax rates in dtProdMast and dtTaxMasters. Each row add or edit
 * recomputes the item totals, then TaxDetails and the tax summary grid, then GrandCalc. Opening a
 * bill fills the header, item grid and tax grid in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmTptPurchaseGeneral : Form, ICommon
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// "it's" becomes "it''s"; null becomes an empty string. Every query in this file passes
        /// its text values through it.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Shows the list of receipts for the current company and financial year, newest receipt
        /// number first, and hides the ledger panel. It also clears the item grid dgv1.
        /// </summary>
        public void LIST()
        {   
            pnlLedger.Visible = false;
            dgvList.Visible = true;
            dgvList.DataSource = null;
            dgvList.Top = 1;
            dgvList.Width = 980;
            dgvList.Height = 565;
            SQL = " Select ThrgPurRecvNo as RecvNo, ThrgPurRecvDate as Date, ThrgPurInvoiceNo as InvoiceNo, ThrgPurInvoiceDate as InvDate, Party, Place, ThrgPurTotalAmount as Amount "
            + " from tptPurchaseGen Join V_ParMas on tptPurchaseGen.ThrgPurLdgCode=V_ParMas.LdgCode "
            + " Where tptPurchaseGen.CompID='" + SqlValue(GeneralClass.CompID) + "' and tptPurchaseGen.FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' "
            + " Order By ThrgPurRecvNo Desc ";
            // The width and alignment settings below go by column position, so they rely on the
            // seven columns of the select above in that order; index 6 is the amount, which is
            // right-aligned.
            dgvList.DataSource = GeneralClass.SelectionQuery(SQL);
            dgvList.Columns[0].Width = 125;
            dgvList.Columns[1].Width = 90;
            dgvList.Columns[2].Width = 125;
            dgvList.Columns[3].Width = 90;
            dgvList.Columns[4].Width = 300;
            dgvList.Columns[5].Width = 120;
            dgvList.Columns[6].Width = 115;
            dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv1.Rows.Clear();
            dgvList.Focus();
        }

        public void SHOW()
        {   
        }

        public void PRINT()
        {  
        }

        /// <summary>
        /// Setting a space and then clearing the box changes the text twice, so any TextChanged
        /// handler runs on entry even though the box ends up empty.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim()=="")
            {
                this.txtParty.Text = " ";
                this.txtParty.Text = "";
            }
        }

        /// <summary>
        /// Picks up a party chosen elsewhere through the shared ClassForLocVar fields: it copies
        /// the name and code, marks the ledger as selected, clears the search text and moves focus
        /// to the inward date.
        /// </summary>
        private void frmTptPurchaseGeneral_Enter(object sender, EventArgs e)
        {
            if (ClassForLocVar.PartyNameForLedgerSelecCall != "")
            {
                txtParty.Text = ClassForLocVar.PartyNameForLedgerSelecCall;
                CodeParty = ClassForLocVar.PartyCodeForLedgerSelecCall;
                dtpInwardDate.Focus();
                ClassForLocVar.LedgerSelected = true;
                ClassForLocVar.SearchCharacForLedgerSelecCall = "";
                // Selecting the whole party name lets the next keystroke replace it.
                if (txtParty.Text.Trim() != "")
                {
                    txtParty.SelectionStart = 0;
                    txtParty.SelectionLength = txtParty.Text.Length;
                }
            }
        }

        /// <summary>
        /// Works out the next receipt number: it reads the series format for this voucher type,
        /// company and year, then takes the highest saved serial plus one.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                SQL =
                  " Select Prefix, Suffix, Digit, Starting, Preview from mSeries Where type='Tpt Purchase (General)' and CompId='" + SqlValue(GeneralClass.CompID) + "' "
                + " and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";
                DataTable dtSerie = GeneralClass.SelectionQuery(SQL);
                SQL = " Select max(ThrgPurSno)+1 as maxid from tptPurchaseGen Where CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' ";
                DataTable dtCode = GeneralClass.SelectionQuery(SQL);

                // MAX over no rows returns NULL, so the first receipt of a year starts from the
                // series' Starting value instead.
                if (dtCode.Rows[0][0] is DBNull)
                {
                    string StartingNo = GeneralClass.FindCode("Select starting from mSeries Where Type='Tpt Purchase (General)' and CompId='" + SqlValue(GeneralClass.CompID) + "' and FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "'  ", "mSeries");
                    dtCode.Rows[0][0] = Convert.ToInt32(StartingNo);
                }

                if (dtCode.Rows[0][0] is DBNull)
                {
                    if (dtCode.Rows.Count > 0)
                    {
                        txtInwardNo.Text = dtCode.Rows[0][4].ToString();
                        txtSno.Text = dtCode.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // The series prefix, suffix and digit count plus the serial are passed to
                    // makeSeries to build the display number; the plain serial goes to txtSno.
                    txtInwardNo.Text = GeneralClass.makeSeries(dtSerie.Rows[0][0].ToString(), dtSerie.Rows[0][1].ToString(), dtSerie.Rows[0][2].ToString(), Convert.ToInt32(dtCode.Rows[0][0]));
                    txtSno.Text = dtCode.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Loads the product, vehicle, store and manufacturer pick lists and keeps the matching
        /// DataTables so the selected text can later be turned back into a code.
        /// </summary>
        private void fillCombos()
        {
            fillDtProdMast(false);
            cbProduct.Items.Clear();
            int i = 0;
            if (dtProdMast.Rows.Count > 0)
            {
                for (i = 0; i < dtProdMast.Rows.Count; i++)
                {
                    // Items are "Product - PackSize"; ProductAddModify builds the same string from
                    // dtProdMast to find the PrdCode, so the two formats must stay identical.
                    cbProduct.Items.Add(dtProdMast.Rows[i]["Product"].ToString() + " - " + dtProdMast.Rows[i]["PackSize"].ToString());
                }
            }
            else
                MessageBox.Show("Product Master Not Available \n\n Create from Master >> List >> Product (General) ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Only ledgers with TptType 'Self Vehicle' are offered as vehicles.
            SQL = " Select Party, LdgCode from mLedger Where TptType='Self Vehicle' Order by Party ";
            dtVehicle = GeneralClass.SelectionQuery(SQL);
            cbVehicle.Items.Clear();
            i = 0;
            if (dtVehicle.Rows.Count > 0)
            {
                for (i = 0; i < dtVehicle.Rows.Count; i++)
                {
                    cbVehicle.Items.Add(dtVehicle.Rows[i]["Party"].ToString());
                }
            }
            else
                MessageBox.Show("Vehicel Master Not Available \n\n Create from Master >> LEDGER ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            SQL = " Select Store, StorCode from mStore Order by Store ";
            dtStores = GeneralClass.SelectionQuery(SQL);
            cbStore.Items.Clear();
            i = 0;
            while (i < dtStores.Rows.Count)
            {
                cbStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
            // The first store is preselected for new rows.
            cbStore.SelectedIndex = 0;

            // When JointMastersReqrd is the string "False", manufacturers are read across all
            // companies; any other value limits them to the current CompID. The same switch is
            // used for ledgers, products and taxes below.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Order by CompanyMfg";
            else
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Where CompId='" + SqlValue(GeneralClass.CompID) + "' Order by CompanyMfg";
            dtCompanyMfg = GeneralClass.SelectionQuery(SQL);
            cbMfgBy.Items.Clear();
            i = 0;
            while (i < dtCompanyMfg.Rows.Count)
            {
                cbMfgBy.Items.Add(dtCompanyMfg.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }

        /// <summary>
        /// Fills the other-charges ledger list with active parties, leaving out bank, cash, duties
        /// and taxes, sales and purchase groups.
        /// </summary>
        private void fillLedger()
        {   
            if (GeneralClass.JointMastersReqrd == "False")
                SQL =
                " Select Party, LdgCode, BalanceType, CrDays from V_ParMas Where GroupName Not IN  ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE') and LdgStatus='Active' "
                + " Order By Party ";
            else
                SQL =
                " Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId='" + SqlValue(GeneralClass.CompID) + "' and GroupName Not IN  ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE') and LdgStatus='Active' "
                + " Order By Party ";

            dtLedgers = GeneralClass.SelectionQuery(SQL);
            cbOther.Items.Clear();
            int i = 0;
            while (i < dtLedgers.Rows.Count)
            {
                cbOther.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }

        /// <summary>
        /// Builds the product master query into SQL and loads dtProdMast; the left join keeps
        /// products with no ledger entries, and BALANCE is total purchased quantity minus total
        /// sold quantity from tProductLedger.
        /// </summary>
        private void fillDtProdMast(bool AllData)
        {
            if (!AllData)
            {   
                if (GeneralClass.JointMastersReqrd == "False")
                { 
                    if (GeneralClass.SerialNosReqrd == "True")
                        SQL = 
                        " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode, SerialNo "
                        + " from V_ProMas  Left join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where PrdStatus='Active' "
                        + " Group by Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode,  BLLPL, SerialNo Order By Product ";
                    else
                        SQL =
                        " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode, SerialNo "
                        + " from V_ProMas  Left join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where PrdStatus='Active' "
                        + " Group by Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode,  BLLPL, SerialNo Order By Product ";
                }
                else
                { 
                    if (GeneralClass.SerialNosReqrd == "True")
                        SQL =
                        " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode, SerialNo "
                        + " from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where V_ProMas.CompID='" + SqlValue(GeneralClass.CompID) + "' and PrdStatus='Active' "
                        + " Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode, BLLPL, SerialNo Order By Product ";
                    else
                        SQL =
                        " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode, SerialNo "
                        + " from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where V_ProMas.CompID='" + SqlValue(GeneralClass.CompID) + "' and PrdStatus='Active' "
                        + " Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode, BLLPL, SerialNo Order By Product ";
                }
            }
            dtProdMast = GeneralClass.SelectionQuery(SQL);
        }

        /// <summary>
        /// Loads one product's tax settings and purchase rate into the entry controls and sets
        /// CodePrd.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp, PurcRate, SerialNo, Product from V_ProMas "
            + " Where PrdCode = '" + SqlValue(PRDCODE) + "' ";
            DataTable dtProd = GeneralClass.SelectionQuery(SQL);

            if (dtProd.Rows.Count > 0)
            {
                CodePrd = dtProd.Rows[0][0].ToString();
                // Columns are read by position: 3 is TaxName, 4 TaxOn, 5 TaxMrpType and 10
                // PurcRate, matching the select list above.
                cbProductTax.Text = dtProd.Rows[0][3].ToString();
                cbTaxOn.Text = dtProd.Rows[0][4].ToString();
                cbTaxMrpType.Text = dtProd.Rows[0][5].ToString();

                // With product-level tax, the rate comes from dtTaxMasters, so fillTax must have
                // run first; First() throws if the product's tax name is not in that table.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    txtProductTax.Text = (from r in dtTaxMasters.AsEnumerable()
                               where r["TaxName"].ToString() == cbProductTax.Text
                               select r["TaxPer"].ToString()).First();
                }

                // While a row is being edited, its existing rate is kept rather than replaced by
                // the master purchase rate.
                if (!RowInModifyMode)
                {
                    txtRate.Text = dtProd.Rows[0][10].ToString();
                }
                if (txtRate.Text == "")
                    txtRate.Text = "0.00";
            }
        }

        /// <summary>
        /// Loads the GST tax masters, fills both tax combos, and resets the Taxes summary array
        /// with one entry per cbTax item.
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='GST' Order by TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='GST' and CompId='" + SqlValue(GeneralClass.CompID) + "' Order by  TaxName desc";

            dtTaxMasters = GeneralClass.SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            if (dtTaxMasters.Rows.Count > 0)
            {
                for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
                {
                    // Unless both VAT and GST are allowed, only names containing "VAT" or "CST"
                    // are listed under the VAT pattern, and only names containing "GST" otherwise.
                    if (!GeneralClass.VatAndGstBothInSaleReqrd)
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            if (dtTaxMasters.Rows[i][0].ToString().Contains("VAT") || dtTaxMasters.Rows[i][0].ToString().Contains("CST"))
                            {
                                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                                cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            }
                        }
                        else
                        {
                            if (dtTaxMasters.Rows[i][0].ToString().Contains("GST"))
                            {
                                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                                cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            }
                        }
                    }
                    else
                    {
                        cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                        cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
            }
            else
                MessageBox.Show("Tax Masters Not Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Taxes holds for each listed tax its name, taxable amount, tax amount and cess amount
            // as strings, all starting at "0". Its size follows cbTax, so indexes line up with the
            // combo items.
            NoOfTaxes = cbTax.Items.Count;
            Taxes = new string[NoOfTaxes, 4];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
                Taxes[i, 3] = "0";
            } 
        }

        /// <summary>
        /// Recomputes the Taxes entry for the tax currently in cbProductTax from the item grid;
        /// rownotax names the row just added or edited.
        /// </summary>
        private void TaxDetails()
        {   
            decimal TaxOnAmt = 0;
            decimal TaxAmt = 0;
            decimal CessAmt = 0;

            int ix = 0;
            for (ix = 0; ix < NoOfTaxes; ix++)
            {
                // Finds the Taxes entry whose name matches the product's tax; ix is kept after the
                // break and is used below.
                if (Taxes[ix, 0].ToString().Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[ix, 1] = (Convert.ToSingle(Taxes[ix, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcTaxOnAmt"].Value)).ToString();
                    Taxes[ix, 2] = (Convert.ToSingle(Taxes[ix, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    Taxes[ix, 3] = (Convert.ToSingle(Taxes[ix, 3]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString();

                    int iy = 0;
                    // Sums every item row with this tax. The loop stops one short of the row count
                    // because the code treats the last grid row as the blank entry row.
                    for (iy = 0; iy < dgv1.Rows.Count-1; iy++)
                    {
                        if (Taxes[ix, 0].ToString().Trim().Equals(dgv1.Rows[iy].Cells["DcTax"].Value.ToString().Trim()))
                        {
                            TaxOnAmt += Convert.ToDecimal(dgv1.Rows[iy].Cells["DcTaxOnAmt"].Value);
                            TaxAmt += Convert.ToDecimal(dgv1.Rows[iy].Cells["DcTaxAmt"].Value);
                            CessAmt += Convert.ToDecimal(dgv1.Rows[iy].Cells["DcCessAmt"].Value);
                        }
                    }

                    break;
                }
            }

            // The entry ends up holding the grid sums, so editing a row cannot count its old
            // amounts twice. For example, two rows under the same tax with taxable 100 and 50
            // store "150".
            Taxes[ix, 1] = TaxOnAmt.ToString();
            Taxes[ix, 2] = TaxAmt.ToString();
            Taxes[ix, 3] = CessAmt.ToString();
        }

        private void ValidationInRowAddModify()
        {
            if (cbProduct.Text.Trim()=="")
                throw new Exception("Product Not Selected");
            if (txtSerialNo.Text.Trim()=="")
                throw new Exception("Serial No. Not Entered");
        }

        /// <summary>
        /// Adds a new item row or rewrites the row being edited, then recalculates the amount, tax,
        /// cess, the bill totals, the tax summary and the grand total.
        /// </summary>
        private void ProductAddModify()
        {
            decimal amt = new decimal(0);
            // Validation runs before Rows.Add so a failed check does not leave a blank row in the
            // grid.
            ValidationInRowAddModify();

            if (!RowInModifyMode)
            {
                dgv1.Rows.Add();
                // Count - 2 is the row just added, since the last row is the blank entry row.
                RwNoForAddEdit = dgv1.Rows.Count - 2;
            }

            // Turns the "Product - PackSize" text back into PrdCode by matching dtProdMast rows
            // built the same way.
            string PrdCode = (from r in dtProdMast.AsEnumerable()
                                    where r["Product"].ToString() + " - " + r["PackSize"].ToString() == cbProduct.Text
                                    select r["PrdCode"].ToString()).First();

            dgv1.Rows[RwNoForAddEdit].Cells["DcSr"].Value = RwNoForAddEdit + 1;
            dgv1.Rows[RwNoForAddEdit].Cells["DcProduct"].Value = cbProduct.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcSerialNo"].Value = txtSerialNo.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcMeter"].Value = txtMeter.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcQty"].Value = txtQuantity.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcRate"].Value = txtRate.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcAmount"].Value = txtAmount.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcDisc1"].Value = txtDisc1Per.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcDisc2"].Value = txtDisc2Per.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcDisc3"].Value = txtDisc3Per.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcDiscInRs"].Value = txtDiscInRs.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcMfgBy"].Value = cbMfgBy.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcStore"].Value = cbStore.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcProdRemark1"].Value = txtProdRemark1.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcProdRemark2"].Value = txtProdRemark2.Text;
            dgv1.Rows[RwNoForAddEdit].Cells["DcPrdCode"].Value = PrdCode;

            // The three percentage discounts compound, and the rupee discount comes off last. For
            // example, rate 100 × qty 2 = 200; 10% gives 180; 5% gives 171; 0% stays 171; minus 1
            // rupee gives 170.00.
            amt = Convert.ToDecimal(dgv1.Rows[RwNoForAddEdit].Cells["DcRate"].Value) * Convert.ToDecimal(dgv1.Rows[RwNoForAddEdit].Cells["DcQty"].Value);
            amt = amt - (amt * Convert.ToDecimal(dgv1.Rows[RwNoForAddEdit].Cells["DcDisc1"].Value) / 100);
            amt = amt - (amt * Convert.ToDecimal(dgv1.Rows[RwNoForAddEdit].Cells["DcDisc2"].Value) / 100);
            amt = amt - (amt * Convert.ToDecimal(dgv1.Rows[RwNoForAddEdit].Cells["DcDisc3"].Value) / 100);
            dgv1.Rows[RwNoForAddEdit].Cells["DcAmount"].Value = Math.Round(amt - Convert.ToDecimal(txtDiscInRs.Text), 2);

            int i = RwNoForAddEdit;
            TaxT = new decimal(0);
            TaxTo = new decimal(0);

            // Inclusive trade tax backs the tax out of the amount. For example, amount 118 at 18%
            // gives a taxable amount of 118 × 100 / 118 = 100 and tax 18. The taxable amount is
            // also written to column index 13.
            if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Inclusive")
            {
                TaxTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmount"].Value) * 100 / (Convert.ToDecimal(txtProductTax.Text) + 100);
                TaxT = TaxTo * (Convert.ToDecimal(txtProductTax.Text) / 100);
                TaxTot = TaxTo;
                dgv1.Rows[i].Cells[13].Value = Math.Round(TaxTo,2);
            }
            else if (cbTaxOn.Text == "Trade" && cbTaxMrpType.Text == "Exclusive")
            {
                TaxT = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmount"].Value) * Convert.ToDecimal(txtProductTax.Text) / 100;
                TaxTo = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmount"].Value);
                TaxTot = Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmount"].Value);
            }
            dgv1.Rows[i].Cells["DcTax"].Value = cbProductTax.Text;
            dgv1.Rows[i].Cells["DcTaxAmt"].Value = Math.Round(TaxT, 2);
            dgv1.Rows[i].Cells["DcTaxOnAmt"].Value = Math.Round(TaxTo, 2);

            // Cess is a percentage of the row amount, taken from TaxPerCess of the matching tax
            // master. If the lookup fails, the empty catch leaves it at 0. For example, amount 100
            // at 1% gives 1.00.
            double cessPer = 0;
            try
            {
                cessPer = Convert.ToDouble((from r in dtTaxMasters.AsEnumerable()
                          where r["TaxName"].ToString() == cbProductTax.Text
                          select Convert.ToDouble(r["TaxPerCess"])).First());
            }
            catch (Exception) { }
            dgv1.Rows[i].Cells["DcCessAmt"].Value = Math.Round(Convert.ToDouble(dgv1.Rows[i].Cells["DcAmount"].Value) * cessPer / 100, 2);


            decimal TotalTax = new decimal(0);
            decimal TotalAmount = new decimal(0);
            decimal TotalCess = new decimal(0);
            int j = 0;
            // Bill totals are summed again over all item rows, skipping the blank last row, so
            // they stay right after both adds and edits.
            for (j = 0; j < dgv1.Rows.Count-1; j++)
            {
                TotalTax += Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                TotalAmount += Convert.ToDecimal(dgv1.Rows[j].Cells["DcAmount"].Value);
                TotalCess += Convert.ToDecimal(dgv1.Rows[j].Cells["DcCessAmt"].Value);
            }
            txtTotalAmount.Text = Math.Round(TotalAmount,2).ToString();
            txtTax.Text = Math.Round(TotalTax,2).ToString();
            txtCess.Text = Math.Round(TotalCess, 2).ToString();

            // TaxDetails reads rownotax, so it has to be set before the call.
            rownotax = i;
            TaxDetails();

            // Clears the tax summary grid from the bottom up, leaving its last row, which is the
            // blank entry row; removing upward keeps the remaining indexes valid.
            if (dgvTaxDetails.Rows.Count > 1)
            {
                int i1 = dgvTaxDetails.Rows.Count - 2;
                while (!(i1 < 0))
                {
                    this.dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i1]);
                    i1 = i1 - 1;
                }
            }
            
            TaxNo = 0;
            // Rebuilds the summary with only the taxes that have a taxable amount above zero.
            // TaxNo counts the rows added, and cell 3 is left unset.
            for (int i1 = 0; i1 < NoOfTaxes; i1++)
            {
                if (Convert.ToSingle(Taxes[i1, 1]) > 0)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i1, 0];
                    dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i1, 1];
                    dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i1, 2];
                    dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[i1, 3];
                    TaxNo++;
                }
            }

            // The grand total uses the item, tax and cess totals set above, so it must come after
            // them.
            GrandCalc();
            EmptyControlsAfterAddModifyRow();
            this.tabConProdDetails.Visible = false;
        }

        /// <summary>
        /// Grand total is the item total plus other charges, round-off, tax and cess. For example,
        /// 170 + 0 + 0 + 18 + 1 = 189.
        /// </summary>
        private void GrandCalc()
        {
            try
            {
                // Zeroing first means a non-numeric field, which makes the sum below throw, leaves
                // "0.00" shown along with the error message.
                txtGrandTotal.Text = "0.00";
                txtGrandTotal.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtCess.Text)).ToString();
                decimal gTotal = Convert.ToDecimal(txtGrandTotal.Text);
                gTotal = Math.Round(gTotal, 2);
                this.txtGrandTotal.Text = Math.Round(gTotal, 2).ToString();
            }
            catch (Exception) { MessageBox.Show("Grand Total Calc Error"); }
        }

        /// <summary>
        /// Opens a saved receipt for editing: it fills the header, then the item grid, then the tax
        /// grid, and sets StatusCheck. The loaded grand total is copied to txtOldTotal so the value
        /// before edits stays visible.
        /// </summary>
        private void BillOpen(string BlNo)
        {   
            pnlLedger.Visible = false;
            dgvList.Visible = false;
            StatusCheck = true;
            fillInvoice(BlNo);
            fillModifiedGrid(BlNo);
            fillTaxGrid(BlNo);
            lblOldTotal.Visible = true;
            txtOldTotal.Visible = true;
            txtOldTotal.Text = txtGrandTotal.Text;
        }

        /// <summary>
        /// Loads one receipt's header into the form by receipt number, within the current company
        /// and year.
        /// </summary>
        private void fillInvoice(string BlNo)
        {
            // Party and vehicle use inner joins, so a receipt whose party or vehicle ledger has no
            // match returns no row. The other-charges ledger is a left join, so when it is missing
            // only OtherParty comes back empty.
            SQL =
            " Select ThrgPurSno, ThrgPurRecvNo as RecvNo, ThrgPurRecvDate as Date, V_ParMas.Party AS Party, ThrgPurInvoiceNo as InvoiceNo, ThrgPurInvoiceDate as InvDate, "
            + " ThrgPurRemarks1, ThrgPurRemarks2, ThrgPurRemarks3, ThrgPurTotalAmount, "
            + " mLedger.Party AS Vehicle, "
            + " ThrgPurTax, ThrgPurRoundOff, ThrgPurGrandTotal, ThrgPurCessTot, LedgOther.Party as OtherParty, ThrgOtherAmt "
            + " from tptPurchaseGen "
            + " Join V_ParMas on tptPurchaseGen.ThrgPurLdgCode=V_ParMas.LdgCode "
            + " Join mLedger on tptPurchaseGen.ThrgVehCode=mLedger.LdgCode"
            + " Left Join mLedger as LedgOther on tptPurchaseGen.ThrgOtherCode=LedgOther.LdgCode "
            + " Where tptPurchaseGen.CompID='" + SqlValue(GeneralClass.CompID) + "' and tptPurchaseGen.FnYrCode='" + SqlValue(GeneralClass.FnYrCode) + "' and tptPurchaseGen.ThrgPurRecvNo='" + SqlValue(BlNo) + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            // Rows[0] assumes the receipt was found; with no row these reads throw.
            txtSno.Text= dt.Rows[0]["ThrgPurSno"].ToString();
            txtInwardNo.Text = dt.Rows[0]["RecvNo"].ToString();
            dtpInwardDate.Value = Convert.ToDateTime(dt.Rows[0]["Date"]);
            txtParty.Text = dt.Rows[0]["Party"].ToString();
            txtInvoiceNo.Text = dt.Rows[0]["InvoiceNo"].ToString();
            dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0]["InvDate"]);
            txtRemarksBill1.Text = dt.Rows[0]["ThrgPurRemarks1"].ToString();
            txtRemarksBill2.Text = dt.Rows[0]["ThrgPurRemarks2"].ToString();
            txtRemarksBill3.Text = dt.Rows[0]["ThrgPurRemarks3"].ToString();
            // txtGrandTotal is set twice: first the total amount, then the saved grand total,
            // which is the value that remains. The item total goes to txtTotalAmount at the end.
            txtGrandTotal.Text = dt.Rows[0]["ThrgPurTotalAmount"].ToString();
            cbVehicle.Text = dt.Rows[0]["Vehicle"].ToString();
            txtTax.Text = dt.Rows[0]["ThrgPurTax"].ToString();
            txtRound.Text = dt.Rows[0]["ThrgPurRoundOff"].ToString();
            txtGrandTotal.Text = dt.Rows[0]["ThrgPurGrandTotal"].ToString();
            txtCess.Text = dt.Rows[0]["ThrgPurCessTot"].ToString();
            cbOther.Text = dt.Rows[0]["OtherParty"].ToString();
            txtOther.Text = dt.Rows[0]["ThrgOtherAmt"].ToString();
            txtTotalAmount.Text = dt.Rows[0]["ThrgPurTotalAmount"].ToString();
        }
    }
}
