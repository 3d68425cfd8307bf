/*
 * Returns the sale entry form to a blank state. It resets text boxes, dates, grids and panels,
 * reloads lookup lists and reference tables from the database, and picks series, tax and store
 * choices from the global settings in GeneralClass. Form_Reset runs inside one guarded block, so
 * an exception stops every later step and shows its message. RefreshForm, the ICommon entry point,
 * calls Form_Reset only while the dues adjustment panel is hidden. txt_KeyPress and txt_Leave
 * limit numeric text boxes to digits with at most one point and two decimals, and turn a blank box
 * into "0".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


using System.Windows.Forms.DataVisualization.Charting;

using System.Xml.Serialization;
namespace DRATAVIO
{
    public partial class frmSale : Form,ICommon
    {  
        #region Form_Reset

        private void Form_Reset()
        {
            // Any exception in this block skips all later steps and appears in a warning box. This
            // includes the ones thrown below when the tax or excise list is empty.
            try
            {
                txtTaxPerTCS.Text = "0";
                txtTaxTCS.Text = "0";
                fillDtProdMasForNegStock();
                BankRecUpdateOnly = false;
                txtVehicleNo.Text = "";
                txtRemarksBills2.Text = "";
                txtRemarksBills3.Text = "";
                txtRemarksBills4.Text = "";
                txtRemarksBills5.Text = "";
                txtRemarksBills6.Text = "";
                txtRemarksBills7.Text = "";

                txtProdRemark3.Text = "";
                txtProdRemark4.Text = "";
                

                dtpInTime.Value = DateTime.Now;
                dtpOutTime.Value = DateTime.Now;
                
                pnlOtherCharges.Visible = false;

                // The sale cash received and grand total are kept on ClassForLocVar rather than on
                // this form, so they must be zeroed here along with the form's own fields.
                ClassForLocVar.SaleCashReceived = 0; ClassForLocVar.SaleGrandTotal = 0;
                DataSaved = false;
                txtOtherCharges.Text = "0";
                dgvOtherCharges.Rows.Clear();
                pnlReasonOfDeletion.Visible = false;
                // Builds the date as dd/MM/yyyy from the picker's current value, then appends the
                // clock time as a 12-hour hh:mm with AM/PM. The picker is reassigned further down,
                // so this text takes the date it held before the reset.
                txtInvoiceIssueDateTime.Text =dtpInvoiceDate.Value.ToString("dd/MM/yyyy")+" "+ DateTime.Now.ToString("hh:mm tt");
                if (GeneralClass.CompSubType == "Shoes")
                {
                    // Only for the "Shoes" subtype, this loads product code, batch and order
                    // number for this company's purchase lines whose order number is not 'NA',
                    // into dtOrderFromPurForShoe.
                    SQL =  " Select PurPrdCode, PurBatch, PurOrderNo from tPurchaseDetail Where CompID='" + GeneralClass.CompID + "' and PurOrderNo !='NA' Order by PurPrdCode ";
                    dtOrderFromPurForShoe = GeneralClass.SelectionQuery(SQL);
                }
                
                cbDelivery.Text = null;
                txtChequeNo.Text="";dtpChequeDate.Value=DateTime.Now;
                AmtForAdjst = 0;
                txtIncentiveProdWise.Text = "0";
                
                txtDisc2Per.Text ="0";txtDisc3Per.Text ="0";txtCess.Text="0";
                txtCashDiscPer.Text="0";txtOtherDiscPer.Text="0";
                txtCashDiscAmt.Text="0";txtOtherDiscAmt.Text="0";
                 //Service Due tab
                txtCurrentReadingKM.Text="0";txtServiceDueOnKM.Text="0";dtpServiceDueOn.Checked=false;
                txtIncentiveOfMR.Text="0";
                 //Cr NtBills
                 
                dgvCrNoteAdjust.Rows.Clear(); cbCrNoteNos.Items.Clear();
                txtCrNoteAmt.Text = "0"; txtCrNoteTax.Text = "0"; txtCrNoteTotal.Text = "0";
                 
                //Due Detailss
                 
                SQL = " Select PlaLdgCode, PlaInvoiceNo, PlaDueDate from tParLedgBillAdjust Where PlaCredit > 0 Order By PlaLdgCode ";
                // Holds the due dates of bill adjustments with a positive credit, ordered by
                // ledger code. This query has no company filter.
                dtPurDueDates = GeneralClass.SelectionQuery(SQL); 
                pnlDuesAdjustment.Visible = false;dgvDueAdjustList.Rows.Clear(); dgvDuesList.Rows.Clear();
                PrevBalance = "";

                //Entry
                txtInvoice.ReadOnly = true;
                CancelMode = false;
                AllBillsReSaveMode = false;
                AllBillsReSaveContinue = true;
                txtProduct.Enabled = true;
                // Needs dgv1 to have at least one row; with none, the indexer throws and the outer
                // catch ends the reset here.
                dgv1.Rows[0].Cells["DcItems"].Value = "";
                lblOldTotal.Visible = false; txtOldTotal.Visible = false;
                pnlReSave.Visible = false;
                lblProductWithPack.Text = ""; lblReplacement.Visible = false; txtReturnAmt.Visible = false; txtReturnAmt.Text = "0.00";
                pnlEntryType.Visible = false;cbEntryType.SelectedIndex=0;
                txtChallanNo.Enabled = true; cbCompany.Enabled = true; pnlChallanToBill.Visible = false;
                panelPrint.Visible = false;
                // Compares the exact string "False". Any other value, such as "false" or "", loads
                // and shows the MR selector.
                if (GeneralClass.MrReqrd == "False") { cbMR.Visible = false; lblMR.Visible = false; }
                else {fillMR(); cbMR.Visible = true; lblMR.Visible = true; }
                // Uses today while the financial year end is still ahead. Otherwise it uses the
                // year end itself, so a reset after the year has closed dates the entry on its
                // last day.
                if (GeneralClass.FinyrEnd > DateTime.Now.Date) dtpInvoiceDate.Value = DateTime.Now.Date;
                else dtpInvoiceDate.Value = GeneralClass.FinyrEnd;
                AllLedgerSelect = false;
                cbSaTypeBCH.SelectedIndex = 0; cbSaTypeBCH.Enabled = true; cbSaTypeBCH.Focus();

                ClearGrid();
                ControlSettings();
                tabConBillDetails.Visible = false;
                txtAvlQty.Visible = false; dgvExciseDetails.Visible = false;
               
                fillCompany(); fillMfgCompany();
                fillStore(); fillUnit(); 
                cbCompany.SelectedIndex =0;
                StatusCheck = false;
                pnlStoreSelection.Visible = false; cbStore.Enabled = false;
                cbStoreSelection.SelectedIndex = 0;cbStore.SelectedIndex = 0;
                // Series errors are caught locally, so a bad series setup shows a warning but lets
                // the reset go on. For example, an empty cbBillSeries makes SelectedIndex = 0
                // throw.
                try
                {
                    if (GeneralClass.MultiSeries == "True")
                    {
                        cbBillSeries.Visible = true; lblBillSeries.Visible = true;
                        cbBillSeries.Enabled = true;
                        // The test reads the sale type index that was set to 0 earlier in this
                        // method.
                        if (cbSaTypeBCH.SelectedIndex == 0) fillSubSeries(); else { cbBillSeries.Items.Clear(); fillSeries(); }
                        cbBillSeries.SelectedIndex = 0;
                    }
                    else { cbBillSeries.Visible = false; lblBillSeries.Visible = false; fillSeries(); }
                }
                catch (Exception e) { MessageBox.Show("Please Check Series", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Question); }
                fillTax(); 
                // Selection errors on empty tax, TCS and excise lists are swallowed here. The
                // tax-type check further down is where an empty master ends the reset.
                try { cbTax.SelectedIndex = 0;} catch (Exception e) { }
                fillTcsTax(); try { cbTCS.SelectedIndex = 0; } catch (Exception e) { }

                fillExcise(); 
                try {cbExcise.SelectedIndex = 0; }catch(Exception e){}
                
                fillTransporter();fillLedger();fillAllLedgers();

                txtSerial.Visible = false;txtSno.Visible=false; cbFreghtHead.Text = "";
                cbMobileCashParty.Text = "";

                txtDueDays.Text = "0"; txtDiscInRs.Text = "0.00"; txtRate2.Text = "0.00";
                txtOrderNo.Text = "";txtProdRemark1.Text="";txtProdRemark2.Text="";
                // The quantity comes from the configured default. When QtyXDaysXRateReqrd is set,
                // txtFree is overwritten from "0" to "1" in the same line.
                txtQty.Text = GeneralClass.DefaultSaleQty.ToString(); txtQty2.Text = "0"; txtFree.Text = "0"; if (GeneralClass.QtyXDaysXRateReqrd) txtFree.Text = "1";  
                txtDisc.Text = "0.00"; txtMRP.Text = "0.00"; txtRate.Text = "0.00";
                txtPlace.Text = ""; cbCashParty.Text = "";txtCashAddress.Text=""; 
                txtProduct.Text = ""; txtExp.Text = ""; txtMfg.Text = ""; txtAvlQty.Text = "0.00";rtbPartyDetails.Text="";
                txtProductExcise.Text = "0.00"; txtProductTax.Text = "0.00"; txtOrderNo.Text = "";txtChallanNo.Text="";
                cbTransporter.Text = "";txtWayBill.Text="";txtCase.Text="0";txtLRNo.Text="";txtRemarks.Text = "";
                txtDiscountPer.Text = "0.00"; txtDiscountBill.Text = "0.00"; txtTotalAmount.Text = "0.00";
                
                txtExcise.Text = "0.00";txtExcisePer.Text="0";txtTaxPer.Text="0";
                txtTax.Text = "0.00"; txtFreight.Text = "0.00"; txtOther.Text = "0.00";
                txtMisc.Text = "0.00"; txtRound.Text = "0.00"; txtGrand.Text = "0.00";txtExtra.Text = "0.00";
                txtTotalQty.Text = "0.00";txtProductCase.Text = "1";
                cbFreight.Text = ""; cbOther.Text = "";cbMisc.Text = "";cbDoctor.Text = "";
                tabControl1.Visible = false; dgvList.Visible = false;
                dgvProductDetails.Visible = false;
                pnlLedger.Visible = false;
                dgvBatchDetails.Visible = false; pnlBatch.Visible = false;
                txtBatchNo.Text = "";
                // With negative stock enabled, the entry type moves to index 2 and the batch
                // becomes ".". With auto batch also on, it becomes whatever invoice number the
                // series setup above left in txtInvoice.
                if (GeneralClass.NegativeStockReqrd == "True") {
                    cbEntryType.SelectedIndex = 2; txtBatchNo.Text = "."; if ( GeneralClass.AutoBatchReqrd=="True") txtBatchNo.Text =txtInvoice.Text;
                } 

                // "BILL" tax type checks the bill-level tax and excise lists, and any other value
                // checks the product-level ones. An empty list throws, so the product list, header
                // handling, store visibility and customer fill below are skipped.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    if (cbTax.Items.Count > 0) cbTax.SelectedIndex = 0; else throw new Exception("Tax Master Not Created");
                    if (cbExcise.Items.Count > 0) cbExcise.SelectedIndex = 0; else throw new Exception("Excise Master Not Crated");
                }
                else
                {
                    if (cbProductTax.Items.Count > 0) cbProductTax.SelectedIndex = 0; else throw new Exception("Tax Master Not Created");
                    if (cbProductExcise.Items.Count > 0) cbProductExcise.SelectedIndex = 0; else throw new Exception("Excise Master Not Created");
                }

                // Computes each product's balance as total purchased minus total sold from the
                // ledger. For example, purchases of 10 and 4 and a sale of 5 give 9. The inner
                // join leaves out products with no ledger rows.
                SQL = " Select Product, PrdCode, SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Bal from mProduct Join tProductLedger on mProduct.PrdCode=tProductLedger.PrdlPrdCode  Where mProduct.CompID='" + GeneralClass.CompID + "' group by PrdCode,Product Order by Product ";
                DataTable dtPrd = GeneralClass.SelectionQuery(SQL);
                // Only the product names, in name order, become the data source of ProductName.
                var source = dtPrd.AsEnumerable().Select(r => r["Product"].ToString()).ToList();
                ProductName.DataSource = source;
                
                // Any header other than exactly "SALE INVOICE" locks the sale type, moves focus to
                // the invoice type and relabels the invoice number.
                if (lblHeader.Text.CompareTo("SALE INVOICE") != 0)
                {
                    cbSaTypeBCH.Enabled = false; cbInvoiceType.Focus();
                    lblInvoice.Text = "Rep.Iss.No.";
                }
                if (GeneralClass.MultiStoreReqrd == "False") { lblStore.Visible = false; cbStore.Visible = false; }
                fillCustomerRetail();
                cbCompany.SelectedIndex = 0;
                if (GeneralClass.SkipCustomerDetailsInSaleReqrd) txtProduct.Focus();
            }
            catch (Exception e) { MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        #endregion
        /// <summary>
        /// Three separate checks can each mark the key as handled. Control keys such as Backspace
        /// always pass the first and last checks.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar)
        && !Char.IsDigit(e.KeyChar)
        && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            // With "5.25" and the caret at 4, the point index 1 is before the caret and the
            // fraction "25" already has two digits, so a further digit is blocked. With the caret
            // at 1, the key is allowed. Text without a point splits into one part and never trips
            // this check.
            String text = (sender as TextBox).Text;
            string[] array = text.Split('.');
            int cursorPosition = (sender as TextBox).SelectionStart;
            if (!Char.IsControl(e.KeyChar)
     && text.IndexOf('.') < cursorPosition
     && array.Length > 1
     && array[1].Length == 2)
            {
                e.Handled = true;
            }

        }
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            (tb).Name = (sender as TextBox).Name;
            (tb).Text = (sender as TextBox).Text;
            // Whitespace-only text counts as blank, so leaving "  " sets the box to "0".
            if (tb.Text.Trim() == "") tb.Text = "0";
        }

        #region ICommon Members

        /// <summary>
        /// While the dues adjustment panel is visible, refresh is refused with a stop message.
        /// Otherwise a grid with more than one row needs a Yes before the reset, and No leaves the
        /// form as it was.
        /// </summary>
        public void RefreshForm()
        {
            if (!pnlDuesAdjustment.Visible)
            {
                if (dgv1.Rows.Count > 1)
                {

                    DialogResult dlgres = MessageBox.Show("Are you sure to Refresh ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgres == DialogResult.Yes)
                        Form_Reset();
                }
                else Form_Reset();
            }
            else MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        #endregion
    }
}
