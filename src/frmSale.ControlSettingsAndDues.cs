/*
 * Sets up the sale form's controls from company settings and fills its side grids: bundle
 * components for a product, the party's unpaid bills, and the party's uninvoiced challans or
 * pending orders. Every lookup goes through the two SelectionQuery overloads, which run OleDb text
 * against the shared GeneralClass.con and return the first result table. Methods share the form
 * field SQL as scratch text and read CodeParty, CodePrd and the GeneralClass settings. Several
 * fillers write rows by index starting at zero, so they expect their grid to hold no data rows;
 * ClearGrid empties the bundle and challan grids this way.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Copies the component list in ClassForLocVar.dtBundleSale into dgvBundle for the product
        /// in txtProduct, tagging each new row with CodePrd in column 12. Names and pack sizes come
        /// from mProduct, and manufacture, expiry and MRP from tProductLedger. Both tables are
        /// loaded whole once and then searched in memory for each component.
        /// </summary>
        private void AddInBundleGridManualFromMessageBoxGen()
        {
            // With flag set, rows already tagged with CodePrd are removed first, so adding the
            // same bundle again replaces its components instead of duplicating them.
            if (flag == true)
            {
                for (int i = 0; i < dgvBundle.Rows.Count; i++)
                {
                    if (dgvBundle.Rows[i].Cells[12].Value != null)
                        if (dgvBundle.Rows[i].Cells[12].Value.ToString().Equals(CodePrd))
                        {
                            // After RemoveAt the following row moves into slot i, so i is stepped
                            // back and the loop's i++ visits that row instead of skipping it. For
                            // example, if rows 0 and 1 are both tagged, row 0 is removed, i
                            // becomes -1 and then 0, and the former row 1 is checked and removed
                            // too.
                            dgvBundle.Rows.RemoveAt(i);
                            if (i >= 0)
                                i = i - 1;
                        }
                }
            }

            SQL = " Select Product, PackSize, PrdCode from mProduct ";
            DataTable dtProducts = SelectionQuery(SQL);

            SQL = " Select PrdlPrdCode, PrdlBatchNo, PrdlExp, PrdlMfg, PrdlPurQty, PrdlSaleQty, PrdlCost, PrdlMRP from tProductLedger ";
            DataTable dtProductLedger = SelectionQuery(SQL);

            for (int i = 0; i < ClassForLocVar.dtBundleSale.Rows.Count; i++)
            {
                // A component code with no product in mProduct yields null from FirstOrDefault, so
                // the name and pack size cells stay empty instead of throwing.
                string Bpcs = ClassForLocVar.dtBundleSale.Rows[i]["Prodcode"].ToString();
                dgvBundle.Rows.Add();
                // The code treats the grid's last row as its new-row placeholder, so after Add the
                // fresh row sits at Count - 2. Cell 0 gets the serial number Count - 1: with an
                // empty grid, Add makes Count 2, so row 0 is written and numbered 1.
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[0].Value = (dgvBundle.Rows.Count - 1);
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[1].Value = txtProduct.Text;
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[2].Value = dtProducts.AsEnumerable().Where(l => l["PrdCode"].ToString() == Bpcs).Select(l => l["Product"]).FirstOrDefault();
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[3].Value = dtProducts.AsEnumerable().Where(l => l["PrdCode"].ToString() == Bpcs).Select(l => l["PackSize"]).FirstOrDefault();
                // The bundle quantity is written to both cell 4 and cell 5.
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[4].Value = ClassForLocVar.dtBundleSale.Rows[i]["Qty"];
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[5].Value = ClassForLocVar.dtBundleSale.Rows[i]["Qty"];
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[6].Value = ClassForLocVar.dtBundleSale.Rows[i]["BatchNo"].ToString();

                // Each of these lookups matches only on PrdlPrdCode and takes the first such
                // ledger row. With several batches of a product, the values come from whichever
                // row the query returned first.
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[7].Value = dtProductLedger.AsEnumerable().Where(z => z["PrdlPrdCode"].ToString() == Bpcs).Select(z => z["PrdlMfg"]).FirstOrDefault();
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[8].Value = dtProductLedger.AsEnumerable().Where(z => z["PrdlPrdCode"].ToString() == Bpcs).Select(z => z["PrdlExp"]).FirstOrDefault();
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[9].Value = dtProductLedger.AsEnumerable().Where(z => z["PrdlPrdCode"].ToString() == Bpcs).Select(z => z["PrdlMRP"]).FirstOrDefault();
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[10].Value = cbStore.Text;
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[11].Value = Bpcs;
                dgvBundle.Rows[dgvBundle.Rows.Count - 2].Cells[12].Value = CodePrd;
            }
            // The source table is released after use. A caller must set dtBundleSale again before
            // the next call, or the Rows access above throws on null.
            ClassForLocVar.dtBundleSale = null;
        }
        /// <summary>
        /// Loads the party's bills that still carry a balance from tParLedgBillAdjust into
        /// dgvDuesList and adds each bill's due date from dtPurDueDates. Rows are written by index
        /// from zero, so dgvDuesList is expected to hold no rows when this runs.
        /// </summary>
        private void fillDueList()
        {
            PlaDictionaryClass PlaDicCls = new PlaDictionaryClass();
            object[] DueParams;

            // Bills are grouped per invoice, kept only while credits exceed debits, and sorted
            // oldest inward date first. When StatusCheck is set, ledger entries posted under the
            // number in txtInvoice are left out, so that invoice's own adjustments don't count
            // against the balances.
            if (StatusCheck == false)
            {
                SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust "+ 
                "where PlaLdgCode=? and CompId=?  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                // Values bind to the ? markers by position: party, then company in this branch;
                // party, invoice, then company in the other.
                DueParams = new object[] { CodeParty, GeneralClass.CompID };
            }
            else
            {
                SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust "+
                "where PlaLdgCode=? and PlaTranNo!=?  and CompId=?  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                DueParams = new object[] { CodeParty, txtInvoice.Text, GeneralClass.CompID };
            }


            PlaDicCls.dtDueList = new DataTable();
            PlaDicCls.dtDueList = SelectionQuery(SQL, DueParams);

            PlaDicCls.dtDueList.Columns.Add("DueDate", typeof(DateTime));

            for (int i = 0; i < PlaDicCls.dtDueList.Rows.Count; i++)
            {
                // First() throws if dtPurDueDates has no row for this bill of the party. Every due
                // bill needs a due-date entry there.
                PlaDicCls.dtDueList.Rows[i]["DueDate"] = dtPurDueDates.AsEnumerable().Where(d => d["PlaLdgCode"].ToString() == CodeParty && d["PlaInvoiceNo"].ToString() == PlaDicCls.dtDueList.Rows[i]["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDateTime(d["PlaDueDate"])).First();
            }

            // Both amounts start at the grand total. Convert.ToDecimal throws if txtGrand is empty
            // or not a number.
            DrAmt = Convert.ToDecimal(txtGrand.Text);
            AmtForAdjst = Convert.ToDecimal(txtGrand.Text);
            if (PlaDicCls.dtDueList.Rows.Count > 0)
            {
                for (int i = 0; i < PlaDicCls.dtDueList.Rows.Count; i++)
                {
                    dgvDuesList.Rows.Add();
                    dgvDuesList.Rows[i].Cells[0].Value = PlaDicCls.dtDueList.Rows[i][0].ToString();
                    DateTime PurInvdate = Convert.ToDateTime(PlaDicCls.dtDueList.Rows[i][1]);
                    // Day and month are zero-padded by hand to give dd/MM/yyyy: day 5 of month 3
                    // becomes "05/03/" followed by the four-digit year.
                    string Ddd = PurInvdate.Day.ToString();
                    string Mmm = PurInvdate.Month.ToString();
                    if (PurInvdate.Day.ToString().Length == 1)
                        Ddd = "0" + Ddd;
                    if (PurInvdate.Month.ToString().Length == 1)
                        Mmm = "0" + Mmm;
                    dgvDuesList.Rows[i].Cells[1].Value = Ddd + "/" + Mmm + "/" + PurInvdate.Year;

                    // Column 2 shows the due date for every company except those of type TPT
                    // without the Logistics subtype. For those, PurInvdate is unchanged and the
                    // inward date is shown again.
                    if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                        PurInvdate = Convert.ToDateTime(PlaDicCls.dtDueList.Rows[i]["DueDate"]);

                    Ddd = PurInvdate.Day.ToString();
                    Mmm = PurInvdate.Month.ToString();
                    if (PurInvdate.Day.ToString().Length == 1)
                        Ddd = "0" + Ddd;
                    if (PurInvdate.Month.ToString().Length == 1)
                        Mmm = "0" + Mmm;
                    dgvDuesList.Rows[i].Cells[2].Value = Ddd + "/" + Mmm + "/" + PurInvdate.Year;

                    dgvDuesList.Rows[i].Cells[3].Value = PlaDicCls.dtDueList.Rows[i]["BillAmount"].ToString();
                    dgvDuesList.Rows[i].Cells[4].Value = PlaDicCls.dtDueList.Rows[i]["Balance"];

                    // Balance is credits minus debits for each bill. For example, a bill credited
                    // 1000 with 400 debited gives 600 and is marked "Cr".
                    decimal BAmt = Convert.ToDecimal(PlaDicCls.dtDueList.Rows[i]["Balance"]);
                    if (BAmt > 0)
                        dgvDuesList.Rows[i].Cells[5].Value = "Cr";
                    else
                        dgvDuesList.Rows[i].Cells[5].Value = "Dr";

                    // The same company test picks column 6: the bill's highest inward number, or
                    // otherwise the invoice number again.
                    if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                        dgvDuesList.Rows[i].Cells[6].Value = PlaDicCls.dtDueList.Rows[i]["PurInwardNo"].ToString();
                    else
                        dgvDuesList.Rows[i].Cells[6].Value = PlaDicCls.dtDueList.Rows[i][0].ToString();
                }
            }
        }
        /// <summary>
        /// Empties the bundle and challan grids outright, and the item, tax and excise grids row by
        /// row.
        /// </summary>
        private void ClearGrid()
        {
            dgvBundle.Rows.Clear();
            dgvChallanListForBill.Rows.Clear();

            if (dgv1.Rows.Count > 1)
            {
                // Removal runs from the end so earlier indices stay valid. It starts at Count - 2
                // to keep the last row, which the code treats as the grid's new-row placeholder, a
                // row RemoveAt can't remove. When only that row exists, the loop is skipped.
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
            }
            if (dgvTaxDetails.Rows.Count > 1)
            {
                for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvTaxDetails.Rows.RemoveAt(i);
                }
            }
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvExciseDetails.Rows.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Shows, hides, enables and relabels the form's controls from company settings. Blocks run
        /// in sequence and later ones can undo earlier ones, so moving a block can change the
        /// result.
        /// </summary>
        private void ControlSettingsAtLoad()
        {
            if (GeneralClass2.TcsReqrd)
            {
                lblTcs.Visible = true;
                cbTCS.Visible = true;
                txtTaxPerTCS.Visible = true;
                txtTaxTCS.Visible = true;
            }

            // With tax per bill, product-level tax and excise controls and all tax and excise
            // columns of dgv1 are hidden. Otherwise the per-product tax grid is shown, bill-level
            // tax selection is disabled, and lblTax moves to a fixed position in place of the
            // hidden cbTax and txtTaxPer.
            if (GeneralClass.CompTaxType == "BILL")
            {
                cbProductExcise.Enabled = false;
                cbProductTax.Enabled = false;
                dgvTaxDetails.Visible = false;
                dgvExciseDetails.Visible = false;
                dgv1.Columns["DcTax"].Visible = false;
                dgv1.Columns["DcTaxAmt"].Visible = false;
                dgv1.Columns["DcExcise"].Visible = false;
                dgv1.Columns["DcExciseAmt"].Visible = false;

                dgv1.Columns["DcTaxAmtt"].Visible = false;
                dgv1.Columns["DcExcAmtt"].Visible = false;
            }
            else
            {
                cbTaxOn.SelectedIndex = 0;
                cbExciseOn.SelectedIndex = 0;
                cbTaxMrpType.SelectedIndex = 0;
                cbExciseMRPType.SelectedIndex = 0;
                cbTax.Enabled = false;
                cbExcise.Enabled = false;
                dgvTaxDetails.Visible = true;
                cbTax.Visible = false;
                txtTaxPer.Visible = false;
                lblTax.Location = new Point(858, 473);
            }

            if (GeneralClass.CompType == "WRB")
                cbSaTypeBCH.Enabled = false;

            // Product search is by code unless the setting is exactly "Name".
            if (GeneralClass.DefaultProductSearchModeInSale == "Name")
                ProdCodeWiseSearch = false;
            else
                ProdCodeWiseSearch = true;

            if (GeneralClass.TaxPattern == "GST" && GeneralClass.CompTaxType == "PROD")
                btnOtherCharges.Visible = true;


            // Many settings are strings compared as exact text. Here only "False" hides the rupee
            // discount; any other value, including an empty one, leaves it shown. The Disc2 and
            // Disc3 checks below show their fields only on exact "True".
            if (GeneralClass.DiscInRsReqrd == "False")
            {
                lblDiscInRs.Visible = false;
                txtDiscInRs.Visible = false;
                dgv1.Columns["DcDiscRs"].Visible = false;
            }

            if (GeneralClass.SaleRateEditableAtBilling == false)
            {
                txtRate.ReadOnly = true;
            }

            if (GeneralClass.ProductModeAsSubDivision == true)
            {
                lblCompany.Text = "Group";
            }

            lblRemarksBill1.Text = GeneralClass.Remarks1HeadingInSale;
            lblRemarksBill2.Text = GeneralClass.Remarks2HeadingInSale;
            lblRemarksBill3.Text = GeneralClass.Remarks3HeadingInSale;
            lblRemarksBill4.Text = GeneralClass.Remarks4HeadingInSale;
            lblRemarksBill5.Text = GeneralClass.Remarks5HeadingInSale;
            lblRemarksBill6.Text = GeneralClass.Remarks6HeadingInSale;
            lblRemarksBill7.Text = GeneralClass.Remarks7HeadingInSale;

            if (GeneralClass.InAndOutTimeInSaleReqrd == true)
            {
                lblInTime.Visible = true;
                dtpInTime.Visible = true;
                lblOutTime.Visible = true;
                dtpOutTime.Visible = true;
            }

            if (GeneralClass.QtyXDaysXRateReqrd == true)
            {
                lblDeal.Text = "Days";
            }

            if (GeneralClass.IncentiveOnSaleProductWiseReqrd == "True")
            {
                lblIncentiveProdWise.Visible = true;
                txtIncentiveProdWise.Visible = true;
                dgv1.Columns["DcIncentive"].Visible = true;
                txtIncentiveOfMR.ReadOnly = true;
            }

            if (GeneralClass.Disc2InPerSaleReqrd == "True")
            {
                lblDisc2Per.Visible = true;
                txtDisc2Per.Visible = true;
            }
            else
            {
                lblDisc2Per.Visible = false;
                txtDisc2Per.Visible = false;
            }

            if (GeneralClass.Disc3InPerSaleReqrd == "True")
            {
                lblDisc3Per.Visible = true;
                txtDisc3Per.Visible = true;
            }
            else
            {
                lblDisc3Per.Visible = false;
                txtDisc3Per.Visible = false;
            }

            // For GST, every excise control is hidden and the labels switch to GST wording. With
            // tax per bill, the total label is just "GST".
            if (GeneralClass.TaxPattern.Equals("GST"))
            {
                lblRegTinNo.Text = "GST No.";
                lblTax.Text = "Total GST";
                if (GeneralClass.CompTaxType == "BILL")
                    lblTax.Text = "GST";
                lblExcise.Visible = false;
                cbExcise.Visible = false;
                txtExcisePer.Visible = false;
                txtExcise.Visible = false;
                lblProductExcise.Visible = false;
                cbProductExcise.Visible = false;
                txtProductExcise.Visible = false;
                cbExciseOn.Visible = false;
                cbExciseMRPType.Visible = false;
            }

            if (GeneralClass.ServiceDueDateOnSaleReqrd == "True")
                lblMisc.Text = "Service";

            // Batch text may reach 500 characters only when both the long-batch and negative-stock
            // settings are "True"; otherwise it is capped at 20.
            if (GeneralClass.BatchNoMaxReqrd == "True" && GeneralClass.NegativeStockReqrd == "True")
                txtBatchNo.MaxLength = 500;
            else
                txtBatchNo.MaxLength = 20;

            switch (GeneralClass.CompType)
            {
                case "WRB":
                    lblExp.Visible = false;
                    txtExp.Visible = false;

                    cbSaTypeBCH.Enabled = false;
                    break;
                case "GEN":
                    txtMfg.Visible = false;
                    lblExp.Visible = false;
                    txtExp.Visible = false;
                    dgv1.Columns["DcBatchNo"].HeaderText = GeneralClass.BatchHeading;
                    dgv1.Columns["DcMfgDate"].Visible = false;
                    dgv1.Columns["DcExpDate"].Visible = false;
                    break;
                // Retail billing is forced to cash: the invoice and payment types are fixed and
                // locked, and the party controls are hidden. txtParty still receives the cash-sale
                // ledger's name from mLedger, so a party is set even though it isn't shown.
                case "RTL":
                    cbInvoiceType.SelectedIndex = 0;
                    cbPayType.Text = "Cash";
                    pnlCashDetail.Visible = true;
                    cbInvoiceType.Enabled = false;
                    cbSaTypeBCH.Enabled = false;
                    cbPayType.Enabled = false;
                    rtbPartyDetails.Visible = false;
                    lblPartyAddress.Visible = false;
                    txtParty.Visible = false;
                    lblParty.Visible = false;
                    pnlParty.Visible = false;

                    txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ", "mLedger");
                    pnlParty.Visible = false;
                    dtpInvoiceDate.Focus();
                    break;
            }
            if (GeneralClass.MrpEditableReqrd == "True" && GeneralClass.MrpReqrdInSale == "True")
                txtMRP.Enabled = true;
            else
                txtMRP.Enabled = false;

            // This runs after the switch. For a retail company whose default sale type is
            // WholeSale, the invoice type becomes index 1 and payment becomes Credit, though both
            // controls stay disabled from the RTL case.
            if (GeneralClass.DefaultSaleType.CompareTo("WholeSale") == 0)
            {
                cbInvoiceType.SelectedIndex = 1;
                cbPayType.Text = "Credit";
            }
            else
            {
                cbInvoiceType.SelectedIndex = 0;
                cbPayType.Text = "Cash";
                pnlCashDetail.Visible = true;
            }

            if (GeneralClass.Rate2InSaleReqrd != "True")
            {
                lblRate2.Visible = false;
                txtRate2.Visible = false;
                dgv1.Columns["DcRate2"].Visible = false;
            }

            // Printing repeats the GEN hiding for companies of other types, and Studio replaces
            // the seven remark headings set earlier from settings.
            if (GeneralClass.CompSubType == "Printing")
            {
                txtMfg.Visible = false;
                lblExp.Visible = false;
                txtExp.Visible = false;
                dgv1.Columns["DcBatchNo"].HeaderText = GeneralClass.BatchHeading;
                dgv1.Columns["DcMfgDate"].Visible = false;
                dgv1.Columns["DcExpDate"].Visible = false;
            }
            else if (GeneralClass.CompSubType == "Studio")
            {
                lblRemarksBill1.Text = "Client";
                lblRemarksBill2.Text = "Nick Name";
                lblRemarksBill3.Text = "Editor";
                lblRemarksBill4.Text = "Given Date";
                lblRemarksBill5.Text = "Final Date";
                lblRemarksBill6.Text = "Party Type";
                lblRemarksBill7.Text = "Remarks";
            }

            // This comes after the GEN and Printing blocks, so the manufacture date field is shown
            // again whenever the setting is "True". It is editable only when negative stock is
            // also allowed.
            if (GeneralClass.MfgDateReqrd == "True")
            {
                lblMfg.Visible = true;
                txtMfg.Visible = true;
                if (GeneralClass.NegativeStockReqrd == "True")
                    txtMfg.Enabled = true;
            }

            if (GeneralClass.CaseCalcAutoReqrd == "True")
            {
                lblProductCase.Visible = true;
                txtProductCase.Visible = true;
            }

            if (GeneralClass.FreeQtyReqrdInSale == "False")
                txtFree.Enabled = false;

            if (GeneralClass.ProductWiseDiscReqrdInSale == "False")
                txtDisc.Enabled = false;

            // Without a second unit, the single quantity box and column are widened to 120 to use
            // the freed space.
            if (GeneralClass.SecondUnitReqrd == "True")
            {
                txtQty2.Visible = true;
                dgv1.Columns["DcQuantity"].Width = 60;
                dgv1.Columns["DcQty2"].Visible = true;
            }
            else
            {
                txtQty2.Visible = false;
                txtQty.Width = 120;
                dgv1.Columns["DcQuantity"].Width = 120;
                dgv1.Columns["DcQty2"].Visible = false;
            }


            lblBatch.Text = GeneralClass.BatchHeading;
            lblExcise.Text = GeneralClass.ExciseHeading;
            lblProductExcise.Text = GeneralClass.ExciseHeading;

            lblProdRemark.Text = GeneralClass.ProductRemarks1HeadingInSale;
            lblProdRemark2.Text = GeneralClass.ProductRemarks2HeadingInSale;
            lblProdRemark3.Text = GeneralClass.ProductRemarks3HeadingInSale;
            lblProdRemark4.Text = GeneralClass.ProductRemarks4HeadingInSale;

            // Each extra product remark enlarges tabControl1; when both are on, the later height
            // of 253 wins over 227.
            if (GeneralClass.ProductRemarks3InSaleReqrd == true)
            {
                lblProdRemark3.Visible = true;
                txtProdRemark3.Visible = true;
                tabControl1.Height = 227;
                dgv1.Columns["DcRemark3"].Visible = true;
            }

            if (GeneralClass.ProductRemarks4InSaleReqrd == true)
            {
                lblProdRemark4.Visible = true;
                txtProdRemark4.Visible = true;
                tabControl1.Height = 253;
                dgv1.Columns["DcRemark4"].Visible = true;
            }
        }
        /// <summary>
        /// Resets party and invoice controls for a new entry and keeps only one of the bundle and
        /// credit note tabs. The bundle tab stays, with its lists filled, when BundleReqrd is
        /// anything other than "False"; otherwise the credit note tab stays.
        /// </summary>
        private void ControlSettings()
        {
            fillDoctors();

            cbInvoiceType.Enabled = true;
            cbPayType.Enabled = true;
            txtParty.Text = "";
            dgvLastTranDetails.Visible = false;

            if (GeneralClass.BundleReqrd == "False")
                tabConBillDetails.TabPages.Remove(tbPgBundle);
            else
            {
                tabConBillDetails.TabPages.Remove(tbPgCreditNote);
                fillBundleDetails();
                fillBundleProds();
            }

        }
        /// <summary>
        /// Runs a query with no parameters on GeneralClass.con; Fill opens and closes the
        /// connection itself if it is closed. The adapter names its first result table "Table", and
        /// the lookup "table" still finds it because DataSet table names fall back to a
        /// case-insensitive match.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand Cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter Da = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Da.Fill(Ds);

            DataTable Dt = new DataTable();
            Dt = Ds.Tables["table"];
            return Dt;
        }
        /// <summary>
        /// OleDb binds ? markers by position, not by name, so Values must follow the markers' order
        /// in the text. A null value is sent as DBNull, and a null array adds no parameters.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] Values)
        {
            OleDbCommand Cmd = new OleDbCommand(SQL1, GeneralClass.con);
            if (Values != null)
            {
                foreach (object Value in Values)
                    Cmd.Parameters.AddWithValue("?", Value ?? DBNull.Value);
            }
            OleDbDataAdapter Da = new OleDbDataAdapter(Cmd);
            DataSet Ds = new DataSet();
            Da.Fill(Ds);

            DataTable Dt = new DataTable();
            Dt = Ds.Tables["table"];
            return Dt;
        }
        /// <summary>
        /// Loads the field staff ledgers into dtMRs and shows their names in cbMR, limited to the
        /// current company only when masters aren't shared. The list keeps dtMRs row order, so
        /// position i in cbMR corresponds to row i of dtMRs.
        /// </summary>
        private void fillMR()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' ";
            else
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' and CompId='" + GeneralClass.CompID + "' ";

            dtMRs = SelectionQuery(SQL);

            List<string> LstPartyNames = dtMRs.AsEnumerable().Select(d => d["Party"].ToString()).ToList();
            cbMR.DataSource = LstPartyNames;
        }

        /// <summary>
        /// Runs only on the sale invoice screen. It checks whether the party has open order lines
        /// (SoPQty above zero); failing that, and with cbSaTypeBCH at index 0, it checks for this
        /// year's challans with no invoice number. Either finding opens the challan panel with
        /// cbAgainst at index 2, and focus ends on cbAgainst because it is set last.
        /// </summary>
        private void CheckPendingChallanOrOrder()
        {
            if (lblHeader.Text.CompareTo("SALE INVOICE") == 0)
            {
                SQL = " Select tSaleOrder.SoOrderNo,SoOrderDate,SoGrandTotal from tSaleOrder join tSaleOrderDetail on tSaleOrder.SoOrderNo=tSaleOrderDetail.SoOrderNo"+
                "  Where SoLdgCode=? and SoPQty >0 and tSaleOrder.CompId=? and  tSaleOrder.FnYrCode=? order by tSaleOrder.SoOrderNo ";

                // Only the row count matters here, since the join can return one row per order
                // line.
                DataTable dtCk = SelectionQuery(SQL, CodeParty, GeneralClass.CompID, GeneralClass.FnYrCode);

                if (dtCk.Rows.Count > 0)
                {
                    pnlChallanToBill.Visible = true;
                    txtProduct.Focus();
                    dgvProductDetails.Visible = false;
                    cbAgainst.Focus();
                    cbAgainst.SelectedIndex = 2;
                }
                else
                {
                    if (cbSaTypeBCH.SelectedIndex == 0)
                    {
                        SQL = " Select SchChallanNo,SchChallanDate,SchGrandTotal from tSaleChallan Where SchLdgCode=?" +
                            " and SchInvoiceNo=''  and CompId=? and FnYrCode=?  order by SchChallanNo ";
                        dtCk = new DataTable();
                        dtCk = SelectionQuery(SQL, CodeParty, GeneralClass.CompID, GeneralClass.FnYrCode);
                        if (dtCk.Rows.Count > 0)
                        {
                            pnlChallanToBill.Visible = true;
                            txtProduct.Focus();
                            dgvProductDetails.Visible = false;
                            cbAgainst.Focus();
                            cbAgainst.SelectedIndex = 2;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lists the party's challans or open orders in dgvChallanListForBill. Index 1 of cbAgainst
        /// lists challans; any other index, including the 2 set by CheckPendingChallanOrOrder,
        /// lists orders. Rows are written by index from zero, so the grid should be empty first, as
        /// ClearGrid leaves it.
        /// </summary>
        private void fillChallanNosInGrid()
        {
            DataTable dtCk = null;

            if (cbAgainst.SelectedIndex == 1)
            {
                // When the financial year begins on the date fixed in the code, the year filter is
                // dropped and uninvoiced challans from all years are listed.
                if (GeneralClass.FinYrSt == Convert.ToDateTime("2019-04-01"))
                {
                    SQL = " Select SchChallanNo, SchChallanDate, SchGrandTotal from tSaleChallan Where SchLdgCode=? and SchInvoiceNo=''  and CompId=?  Order By SchChallanDate ";
                    dtCk = SelectionQuery(SQL, CodeParty, GeneralClass.CompID);
                }
                else
                {
                    SQL = " Select SchChallanNo, SchChallanDate, SchGrandTotal from tSaleChallan Where SchLdgCode=? and SchInvoiceNo=''  and CompId=? and FnYrCode=?  Order By SchChallanDate ";
                    dtCk = SelectionQuery(SQL, CodeParty, GeneralClass.CompID, GeneralClass.FnYrCode);
                }

                if (dtCk.Rows.Count > 0)
                {
                    pnlChallanToBill.Visible = true;

                    for (int i = 0; i < dtCk.Rows.Count; i++)
                    {
                        // Cell 0 is left unset; cells 1 to 3 hold the number, the date as
                        // dd/MM/yyyy and the grand total.
                        dgvChallanListForBill.Rows.Add();
                        dgvChallanListForBill.Rows[i].Cells[1].Value = dtCk.Rows[i][0].ToString();
                        DateTime ChDt = Convert.ToDateTime(dtCk.Rows[i][1]);
                        dgvChallanListForBill.Rows[i].Cells[2].Value = ChDt.ToString("dd/MM/yyyy");
                        dgvChallanListForBill.Rows[i].Cells[3].Value = dtCk.Rows[i][2].ToString();
                    }
                    dgvChallanListForBill.Focus();
                }
            }
            else
            {
                // Distinct collapses the join's one row per order line into one row per order, and
                // column 4 adds the PO number.
                SQL = " Select Distinct tSaleOrder.SoOrderNo, SoOrderDate, SoGrandTotal, SoPONo from tSaleOrder join tSaleOrderDetail on tSaleOrder.SoOrderNo=tSaleOrderDetail.SoOrderNo  Where SoLdgCode=?" +
                    " and SoPQty >0 and tSaleOrder.CompId=? and tSaleOrder.FnYrCode=?  order by tSaleOrder.SoOrderNo ";

                dtCk = new DataTable();
                dtCk = SelectionQuery(SQL, CodeParty, GeneralClass.CompID, GeneralClass.FnYrCode);
                if (dtCk.Rows.Count > 0)
                {
                    pnlChallanToBill.Visible = true;

                    for (int i = 0; i < dtCk.Rows.Count; i++)
                    {
                        dgvChallanListForBill.Rows.Add();
                        dgvChallanListForBill.Rows[i].Cells[1].Value = dtCk.Rows[i][0].ToString();
                        DateTime ChDt = Convert.ToDateTime(dtCk.Rows[i][1]);
                        dgvChallanListForBill.Rows[i].Cells[2].Value = ChDt.ToString("dd/MM/yyyy");
                        dgvChallanListForBill.Rows[i].Cells[3].Value = dtCk.Rows[i][2].ToString();
                        dgvChallanListForBill.Rows[i].Cells[4].Value = dtCk.Rows[i][3].ToString();
                    }
                    dgvChallanListForBill.Focus();
                }
            }
        }
    }
}
