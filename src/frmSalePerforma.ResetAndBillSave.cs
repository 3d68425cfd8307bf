/*
 * Resets the proforma sale entry screen, sets up its controls for the company type and setting
 * flags, adds a bundle's component products to the item grid, checks a bill, and saves it in one
 * OLE DB transaction. Form_Reset clears the grids through ClearGrid, applies ControlSettings,
 * refills the lookup lists and zeroes every entry field; SaleBillChhSave calls it again after a
 * save so the next bill starts clean. fillBundleDetails stores bundle components in
 * dtBundleDetails; AddInBundleGrid filters them by CodePrd and hands each component's name to
 * AutoAdd. AutoAdd fills grid row 0 from the first ledger batch with stock and calls
 * ProductDetailSave. SaleBillChhSave writes the header row, then SaleDetailSAVE and SaleTaxExcSAVE
 * run before the transaction OlTrSave is committed. validation throws an Exception carrying a user
 * message at the first check that fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {

        #region AutoAddFunctions

        /// <summary>
        /// Loads every bundle's component code, required quantity and stock balance into
        /// dtBundleDetails, which AddInBundleGrid reads later; the left join keeps components that
        /// have no stock status row, and their AvlStock comes back null.
        /// </summary>
        private void fillBundleDetails()
        {
            SQL = " Select BprdCode,ProdCode,ProdQty as QtyReqrd,balance as AvlStock from mBundleProdDet left join V_StStatus on  mBundleProdDet.ProdCode=V_StStatus.PRdlPrdCode order by BprdCode ";
            dtBundleDetails = GeneralClass.SelectionQuery(SQL);
        }

        private void AddInBundleGrid()
        {
            // The product master and the whole product ledger are read once here, so AutoAdd can
            // filter them in memory for each component instead of querying per component.
            SQL = " Select Product, PackSize, PrdCode from mProduct ";
            DataTable dtProdMas = SelectionQuery(SQL);
            // AutoAdd reads these columns by position (1 batch, 2 expiry, 3 mfg, 4 purchased, 5
            // sold, 6 cost, 7 MRP), so this column order and those indices must change together.
            SQL = " Select PrdlPrdCode,PrdlBatchNo,PrdlExp,PrdlMfg,PrdlPurQty,PrdlSaleQty,PrdlCost,PrdlMRP from tProductLedger ";
            DataTable dtProdLeds = SelectionQuery(SQL);

                // CodePrd selects which bundle's component products are added. Each component is
                // passed to AutoAdd by the product name found for its ProdCode.
                List<string> TestList = dtBundleDetails.AsEnumerable().Where(r => r["BprdCode"].ToString() == CodePrd).Select(p => p["ProdCode"].ToString()).ToList();
                TestList.ForEach(delegate(string ItemCode)
                {
                    // Indexing [0] throws IndexOutOfRangeException when a component's ProdCode has
                    // no row in mProduct; the exception leaves AddInBundleGrid, and any components
                    // after it are not added.
                    AutoAdd(dtProdMas.Select("PrdCode ='" + ItemCode + "'")[0]["Product"].ToString(), dtProdMas, dtProdLeds);
                });
        }

        /// <summary>
        /// Empties the bundle grid and removes all rows but the last from the item, tax and excise
        /// grids; validation and RefreshForm also treat a count of 1 as an empty item grid.
        /// </summary>
        void ClearGrid()
        {
            dgvBundle.Rows.Clear();
            int i;
            if (dgv1.Rows.Count > 1)
            {
                // Rows are removed from the highest index down, so the rows still waiting to be
                // removed keep their indices; with Count 4, indices 2, 1 and 0 go and index 3
                // stays.
                i = dgv1.Rows.Count - 2;
                while (!(i < 0))
                {
                    dgv1.Rows.RemoveAt(i);
                    i = i - 1;
                }
            }
            if (dgvTaxDetails.Rows.Count > 1)
            {
                i = dgvTaxDetails.Rows.Count - 2;
                while (!(i < 0))
                {
                    dgvTaxDetails.Rows.RemoveAt(i);
                    i = i - 1;
                }
            }
            if (dgvExciseDetails.Rows.Count > 1)
            {
                i = dgvExciseDetails.Rows.Count - 2;
                while (!(i < 0))
                {
                    dgvExciseDetails.Rows.RemoveAt(i);
                    i = i - 1;
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the default state of the header controls, then lets the company type and the
        /// setting flags override it; later steps can undo earlier ones, so the order of the blocks
        /// matters.
        /// </summary>
        void ControlSettings()
        {
            cbPayType.SelectedIndex = 1;
            cbInvoiceType.Enabled = true;
            cbPayType.Enabled = true;
            txtParty.Text = "";
            dgvLastTranDetails.Visible = false;
            pnlCashDetail.Visible = false;

            lblBatch.Text = GeneralClass.BatchHeading;
            // The flags are compared as exact strings, so the bundle panel is hidden only when
            // BundleReqrd is exactly "False", and MRP becomes editable only when MrpEditableReqrd
            // is exactly "True".
            if (GeneralClass.BundleReqrd == "False") pnlBundle.Visible = false;
            if (GeneralClass.MrpEditableReqrd == "True") txtMRP.Enabled = true;

            // A default sale type of exactly "WholeSale" selects invoice type index 1; any other
            // value selects index 0.
            if (GeneralClass.DefaultSaleType.CompareTo("WholeSale") == 0) cbInvoiceType.SelectedIndex = 1;
            else cbInvoiceType.SelectedIndex = 0;

            switch (GeneralClass.CompType)
            {
                case "WRB":
                    lblTax.Visible = false; 
                    lblExcise.Visible = false; 
                    cbTax.Visible = false; 
                    cbExcise.Visible = false;
                    txtTax.Visible = false; 
                    txtTaxPer.Visible = false; 
                    txtExcise.Visible = false; 
                    txtExcisePer.Visible = false;
                    cbSaTypeBCH.Enabled = false;
                   
                    break;
                case "GEN": 
                    txtMfg.Visible = false; 
                    lblExp.Visible = false; 
                    txtExp.Visible = false;
                    dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
                    dgv1.Columns[5].Visible = false; 
                    dgv1.Columns[6].Visible = false;
                    break;
                case "RTL":
                    // The retail branch runs after the default above and overrides it: it forces
                    // invoice type and pay type to index 0, locks both combos, hides the party
                    // controls and sets the party text to "Cash".
                    fillDoctors();
                    
                    cbInvoiceType.SelectedIndex = 0;
                    cbPayType.SelectedIndex = 0;
                    pnlCashDetail.Visible = true;
                    cbInvoiceType.Enabled = false;
                    cbSaTypeBCH.Enabled= false;
                    cbPayType.Enabled = false;
                    txtDisc.Enabled = false;
                    txtFree.Enabled = false;
                    rtbPartyDetails.Visible = false;
                    lblPartyAddress.Visible = false;
                    txtParty.Visible = false;
                    lblParty.Visible = false;
                    pnlParty.Visible = false;
                    txtParty.Text = "Cash";
                    pnlParty.Visible = false;
                    dtpInvoiceDate.Focus();
                    break;
            }
            // Column 26 is hidden along with the Rate2 label and box unless the sub type is
            // exactly "C & F".
            if (GeneralClass.CompSubType != "C & F")
            {
                lblRate2.Visible = false;
                txtRate2.Visible = false;
                dgv1.Columns[26].Visible = false;
            }
            // This check runs after the switch, so when SerialNosReqrd is not "True" the sale type
            // combo is enabled again, even where the WRB or RTL branch disabled it.
            if (GeneralClass.SerialNosReqrd == "True") cbSaTypeBCH.Enabled = false;
            else cbSaTypeBCH.Enabled = true;

            if (GeneralClass.MfgDateReqrd == "True")
            {
                lblMfg.Visible = true;
                txtMfg.Visible = true;
                if (GeneralClass.NegativeStockReqrd == "True") txtMfg.Enabled = true;
            }

            if (GeneralClass.CaseCalcAutoReqrd == "True")
            {
                lblProductCase.Visible = true;
                txtProductCase.Visible = true;
            }

        }


        /// <summary>
        /// Runs the query on the shared connection GeneralClass.con and returns the first result
        /// table. The adapter names that table "Table", and the lookup by "table" still finds it
        /// because DataSet table names match without regard to case when only one table has that
        /// name.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand co = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adapt = new OleDbDataAdapter(co);
            DataSet ds = new DataSet();
            adapt.Fill(ds);
            DataTable table = new DataTable();
            table = ds.Tables["table"];
            return table;
        }

        void fillMR()
        {
            // Field staff parties are filtered by company only when JointMastersReqrd is not
            // exactly "False".
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' ";
            else SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' and CompId='" + GeneralClass.CompID + "' ";

            dtMRs = SelectionQuery(SQL);
            cbMR.Items.Clear();
            int i = 0;
            // Items are added in row order, so a combo index is also the row index of the same
            // party in dtMRs.
            while (i < dtMRs.Rows.Count)
            {
                cbMR.Items.Add(dtMRs.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }

        /// <summary>
        /// Brings the whole form back to a blank bill. Everything runs inside one try, so an
        /// exception such as a missing tax master shows as a warning and skips every step after the
        /// one that threw.
        /// </summary>
        void Form_Reset()
        {
            try {

                CancelMode = false;
                txtProduct.Enabled = true;
                // Clears the batch cell of row 0, the row AutoAdd fills with BatchNo.
                dgv1.Rows[0].Cells[2].Value = "";

                lblOldTotal.Visible = false; txtOldTotal.Visible = false;
                pnlReSave.Visible = false;
                lblProductWithPack.Text = "";
                lblReplacement.Visible = false; txtReturnAmt.Visible = false;
                txtReturnAmt.Text = "0.00";

                pnlEntryType.Visible = false;
                cbEntryType.SelectedIndex = 0;
                if (GeneralClass.DiscInRsReqrd == "False")
                {
                    lblDiscInRs.Visible = false; txtDiscInRs.Visible = false;
                    dgv1.Columns[27].Visible = false;
                }
                if (GeneralClass.CompType != "RTL") txtMRP.Enabled = false;   
                


                    txtChallanNo.Enabled = true;
                cbCompany.Enabled = true;
                panelPrint.Visible = false;
                if (GeneralClass.MrReqrd == "False") { cbMR.Visible = false; lblMR.Visible = false; }
                else { fillMR(); cbMR.Visible = true; lblMR.Visible = true; }

                // Keeps the default invoice date inside the financial year: today when the
                // year-end is still ahead, otherwise the year-end date itself.
                if (GeneralClass.FinyrEnd > System.DateTime.Now.Date) 
                    dtpInvoiceDate.Value = System.DateTime.Now.Date;
                else dtpInvoiceDate.Value = GeneralClass.FinyrEnd;
                AllLedgerSelect = false;
                // ClearGrid and ControlSettings run before the lookups are refilled and before the
                // fields below are reset, and several of those later steps override what
                // ControlSettings chose.
                ClearGrid();
                ControlSettings();
                pnlBillDetails.Visible = true;
                txtAvlQty.Visible = false;
                dgvExciseDetails.Visible = false;
                fillCompany();
                fillMfgCompany();
                fillStore();
                StatusCheck = false;
                // StatusCheck is reset to false here, so the next validation checks for a
                // duplicate invoice number again.
                cbSaTypeBCH.SelectedIndex = 0;
                cbSaTypeBCH.Enabled = true;
                cbSaTypeBCH.Focus();
                chbAdditionalTax.Visible = false;
                txtAddTaxPer.Visible = false; txtAddTaxValue.Visible = false;
                pnlStoreSelection.Visible = false; cbStore.Enabled = false;
                cbStoreSelection.SelectedIndex = 0; cbStore.SelectedIndex = 0;

                if (GeneralClass.AdditionalTax == "True") chbAdditionalTax.Enabled = true;
                else chbAdditionalTax.Enabled = false;

                if (GeneralClass.MultiSeries == "True")
                {
                    cbBillSeries.Visible = true;
                    lblBillSeries.Visible = true;
                    cbBillSeries.Enabled = true;
                    // The sale type combo was set to index 0 just above, so fillSubSeries is the
                    // expected path; fillSeries is reached only if the index has changed in
                    // between.
                    if (cbSaTypeBCH.SelectedIndex == 0) fillSubSeries();
                    else
                    {
                        cbBillSeries.Items.Clear();
                        fillSeries();
                    }
                    if (cbBillSeries.Items.Count > 0)
                        cbBillSeries.SelectedIndex = 0;

                }
                else { cbBillSeries.Visible = false; lblBillSeries.Visible = false; fillSeries(); }

                fillTax();
                fillExcise();
                fillTransporter();
                fillLedger();
                txtSerial.Visible = false;
                txtSno.Visible = false;

              
                    txtExciseTerms.Text = "";
                    txtDeleveryTerms.Text = "";
                   cbFreghtHead.Text = "";
                  
                    txtMobile.Text = "";
                txtDueDays.Text = "0";
                txtDiscInRs.Text = "0.00";
                txtRate2.Text = "0.00";
                    txtOrderNo.Text = "";
                    txtProdRemark1.Text = "";
                    txtProdRemark2.Text = "";
                    txtQty.Text = "0";
                    txtFree.Text = "0";
                    txtDisc.Text = "0.00";
                    txtMRP.Text = "0.00";
                    txtRate.Text = "0.00";
                    txtPlace.Text = "";
                    txtCashParty.Text = "";
                    txtCashAddress.Text = "";
                    txtProduct.Text = "";
                    txtExp.Text = "";
                    txtMfg.Text = "";
                    txtAvlQty.Text = "0.00";
                    txtBatchNo.Text = "";
                    rtbPartyDetails.Text = "";
                    txtProductExcise.Text = "0.00";
                    txtProductTax.Text = "0.00";
                    txtOrderNo.Text = "";
                    txtChallanNo.Text = "";
                    cbTransporter.Text = "";
                    txtWayBill.Text = "";
                    txtCase.Text = "0";
                    txtLRNo.Text = "";
                    txtRemarks.Text = "";
                    txtDiscountPer.Text = "0.00";
                    txtDiscountBill.Text = "0.00";
                    txtTotalAmount.Text = "0.00";
                    txtExcise.Text = "0.00";
                    txtTax.Text = "0.00";
                    txtFreight.Text = "0.00";
                    txtOther.Text = "0.00";
                    txtMisc.Text = "0.00";
                    txtRound.Text = "0.00";
                    txtGrand.Text = "0.00";
                    txtExtra.Text = "0.00";
                    txtTotalQty.Text = "0.00";
                    txtProductCase.Text = "1";
                    cbFreight.Text = ""; cbOther.Text = ""; cbMisc.Text = "";
                tabControl1.Visible = false;
                dgvList.Visible = false;
                dgvProductDetails.Visible = false;
                pnlLedger.Visible = false;
                dgvBatchDetails.Visible = false;
                
                // With negative stock allowed, entry type index 2 is selected and the batch box is
                // given "." in place of a real batch.
                if (GeneralClass.NegativeStockReqrd == "True") {cbEntryType.SelectedIndex = 2; txtBatchNo.Text = "."; }

                // In BILL mode one tax and one excise apply to the whole bill through cbTax and
                // cbExcise, so the product-level combos are locked and the per-item tax columns 13
                // to 16, 21 and 22 are hidden. In any other mode the product-level combos are used
                // and the bill-level ones are locked.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    if (cbTax.Items.Count > 0) cbTax.SelectedIndex = 0;
                    else throw new Exception("Tax Master Not Created");
                    if (cbExcise.Items.Count > 0) cbExcise.SelectedIndex = 0;
                    else throw new Exception("Excise Master Not Crated");
                   
                    cbProductExcise.Enabled = false; cbProductTax.Enabled = false;
                    dgvTaxDetails.Visible = false;
                    dgvExciseDetails.Visible = false;
                    dgv1.Columns[13].Visible = false;
                    dgv1.Columns[14].Visible = false;
                    dgv1.Columns[15].Visible = false;
                    dgv1.Columns[16].Visible = false;
                    dgv1.Columns[21].Visible = false;
                    dgv1.Columns[22].Visible = false;
                }
                else
                {
                    cbTaxOn.SelectedIndex = 0; cbExciseOn.SelectedIndex = 0;
                    cbTaxMrpType.SelectedIndex = 0; cbExciseMRPType.SelectedIndex = 0;
                    if (cbProductTax.Items.Count > 0) cbProductTax.SelectedIndex = 0;
                    else throw new Exception("Tax Master Not Created");
                    if (cbProductExcise.Items.Count > 0) cbProductExcise.SelectedIndex = 0;
                    else throw new Exception("Excise Master Not Created");
                    cbTax.Enabled = false; cbExcise.Enabled = false;
                    dgvTaxDetails.Visible = true;
                }
                
                cbDoctor.Text = "";

                // Re-applies the WRB lock on the sale type combo, because it was enabled again a
                // few steps earlier.
                if (GeneralClass.CompType == "WRB") cbSaTypeBCH.Enabled = false;
                // Lists the company's products that have ledger rows, ordered by name, and binds
                // the names to ProductName. Because of the inner join, a product with no ledger
                // rows does not appear; Bal is purchases minus sales.
                SQL = " Select Product, PrdCode, SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Bal from mProduct join tProductLedger on mProduct.PrdCode=tProductLedger.PrdlPrdCode "
                    + " Where mProduct.CompID='" + GeneralClass.CompID + "' group by PrdCode,Product Order by Product ";

                DataTable dtProds = GeneralClass.SelectionQuery(SQL);
                List<string> Prds = dtProds.AsEnumerable().Select(r => r["Product"].ToString()).ToList();
                ProductName.DataSource = Prds;

                if (GeneralClass.MultiStoreReqrd == "False")
                {
                    lblStore.Visible = false;
                    cbStore.Visible = false;
                }
                // Throws when cbCompany has no items; the catch below turns that into a warning.
                cbCompany.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Asks for confirmation only when the item grid holds at least one item row besides the
        /// last one; otherwise it resets straight away.
        /// </summary>
        public void RefreshForm()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult Ask = MessageBox.Show("Are you sure to Refresh ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Ask == DialogResult.Yes)
                    Form_Reset();
            }
            else Form_Reset();
        }
        



        /// <summary>
        /// Saves the proforma bill. It first decides whether the sale is Local or Central, then
        /// inserts the header and the dependent rows inside one transaction.
        /// </summary>
        private void SaleBillChhSave()
        {
            string RegOrQlfyDlrType = "VAT";
            string LocalOrCentral = "";

            // Under the VAT pattern, a tax name whose first three characters are "VAT" means Local
            // and anything else means Central; for example "VAT 5%" gives Local and "CST 2%" gives
            // Central. A name shorter than three characters throws from Substring here, before the
            // try block, so no transaction is started.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // In PROD mode the tax name is taken from column 13 of the first item row;
                    // otherwise it comes from the bill-level cbTax.
                    if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo(RegOrQlfyDlrType) == 0) LocalOrCentral = "Local";
                    else LocalOrCentral = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(RegOrQlfyDlrType) == 0) LocalOrCentral = "Local";
                    else LocalOrCentral = "Central";
                }
            }
            else
            {
                // Outside the VAT pattern the party's StateNo is compared with the main company's
                // state; invoice type index 0 then forces Local whatever the states are.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo)) LocalOrCentral = "Local";
                else LocalOrCentral = "Central";
                if (cbInvoiceType.SelectedIndex == 0) LocalOrCentral = "Local";
            }

            try
            {
                OlTrSave = null;
                // OlTrSave is shared with the detail and tax save steps below; anything thrown
                // before Commit reaches the catch, where the transaction is rolled back.
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand CmdSave = new OleDbCommand();
                CmdSave.Connection = GeneralClass.con;
                CmdSave.Transaction = OlTrSave;
                
                // The due date is the invoice date plus the due days. Text that is not a whole
                // number or is outside the Int16 range throws here and rolls back. The string has
                // no zero padding, so month 3 and day 5 end in "-3-5".
                DateTime DueDate1 = dtpInvoiceDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));  
                string DueDate = DueDate1.Year + "-" + DueDate1.Month + "-" + DueDate1.Day;
                
                string  SaleSeries = "Performa Invoice";
                if (GeneralClass.MultiSeries == "True")
                    SaleSeries = cbBillSeries.Text;
                // There are 42 positional placeholders, then two literal zeros, then 8 more: 52
                // columns in all. The 50 values in SaveValues fill the placeholders in order, so
                // the 43rd value, FnYrCode, lands in the 45th column.
                SQL = " Insert into tSalePerf values ( ?,?,?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?,?, ?,?, " + 0
                    + "," + 0 + " ,?,?,?,?,?,?,?,? )";
                object[] SaveValues = { GeneralClass.CompID, txtSno.Text.Trim(), cbInvoiceType.Text.Trim(), cbPayType.Text.Trim(), txtInvoice.Text,
                    DateInvoice, CodeParty, txtOrderNo.Text, DateOrder, txtChallanNo.Text, DateChallan, CodeTpt,
                    txtWayBill.Text, txtCase.Text, txtWeight.Text, txtLRNo.Text, DateLR, txtRemarks.Text, txtDiscountPer.Text,
                    txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text,
                    txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode,
                    OtherCode, MiscCode, txtCashParty.Text, txtCashAddress.Text,
                    SaleSeries, LocalOrCentral, DoctCode, DueDate, MRCode, txtMobile.Text, txtReturnAmt.Text,
                    GeneralClass.FnYrCode, cbFreghtHead.Text, ExtraCode, txtExtra.Text, txtTotalQty.Text, TotItmWiseDisc, txtDeleveryTerms.Text,
                    txtExciseTerms.Text };
                // OLE DB parameters are matched by position, not name, so adding them in array
                // order is what binds each value to its column; a null value is sent as an empty
                // string.
                foreach (object SaveValue in SaveValues)
                    CmdSave.Parameters.AddWithValue("?", SaveValue ?? "");

                CmdSave.CommandText = SQL;
                CmdSave.ExecuteNonQuery();

                // The item rows and the tax/excise rows are saved after the header and before
                // Commit, so all three parts are committed together.
                SaleDetailSAVE();
                SaleTaxExcSAVE();
                OlTrSave.Commit();
                MessageBox.Show("PERFORMA " + cbSaTypeBCH.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult ConformPrint = MessageBox.Show("Are you sure to Take PRINT ?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ConformPrint == DialogResult.Yes)
                {
                    PRINT();
                }
                // Runs after the optional print, so the form is reset whether or not the user
                // prints.
                Form_Reset();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                OlTrSave.Rollback();
            }
        }


        /// <summary>
        /// Finds the product code from the product name, then scans that product's ledger rows in
        /// table order. The first row whose purchased minus sold quantity is above zero is written
        /// into grid row 0 and passed on to ProductDetailSave. The break means one batch at most
        /// per product, and nothing is added when no row has stock.
        /// </summary>
        private void AutoAdd(String Prod, DataTable dtProdMas, DataTable dtProdLeds)
        {
                    string CodeItm, BatchNo, AvlStock;
                    DateTime Exp, Mfg;
                    float Cost, Mrp;
                    DataRow[] row = dtProdMas.Select("Product ='" + Prod+ "'");
                    // Index 2 is PrdCode in the product query built by AddInBundleGrid.
                    CodeItm = row[0].ItemArray.GetValue(2).ToString();
                    foreach (DataRow r in dtProdLeds.Select(" PrdlPrdCode ='" + CodeItm + "'"))
                    {
                        BatchNo = r.ItemArray.GetValue(1).ToString();
                        // Convert.ToDateTime throws InvalidCastException when the expiry or
                        // manufacturing date is DBNull.
                        Exp = Convert.ToDateTime(r.ItemArray.GetValue(2));
                        Mfg = Convert.ToDateTime(r.ItemArray.GetValue(3));
                        Cost = Convert.ToSingle(r.ItemArray.GetValue(6));
                        Mrp = Convert.ToSingle(r.ItemArray.GetValue(7));
                        // Stock is worked out for each ledger row separately; for example,
                        // purchased 10 and sold 4 gives "6.00", so that batch is taken.
                        AvlStock = String.Format("{0:0.00}", ((Convert.ToSingle(r.ItemArray.GetValue(4)) - Convert.ToSingle(r.ItemArray.GetValue(5))) * 1.0));
                        
                        if (Convert.ToSingle(AvlStock) > 0)
                        {
                            dgv1.Rows[0].Cells[0].Value = Prod;
                            dgv1.Rows[0].Cells[2].Value = BatchNo;

                            // The manufacturing date goes into column 3 only when MfgDateReqrd is
                            // "True"; the expiry date always goes into column 4, in the form day,
                            // short month name, four-digit year.
                            if (GeneralClass.MfgDateReqrd == "True")
                                dgv1.Rows[0].Cells[3].Value = String.Format("{0:d/MMM/yyyy}", Mfg);

                            dgv1.Rows[0].Cells[4].Value = String.Format("{0:d/MMM/yyyy}", Exp);
                            dgv1.Rows[0].Cells[7].Value = String.Format("{0:0.00}", Mrp);
                            dgv1.Rows[0].Cells[8].Value = String.Format("{0:0.00}", Cost);
                            
                            // Column 10 holds the product code; the text columns below are blanked
                            // and columns 26 and 27 set to "0.00", so no values from the previous
                            // entry remain in row 0.
                            dgv1.Rows[0].Cells[10].Value = CodeItm;
                            dgv1.Rows[0].Cells[11].Value = "";
                            dgv1.Rows[0].Cells[17].Value = "";
                            dgv1.Rows[0].Cells[18].Value = "";
                            dgv1.Rows[0].Cells[19].Value = "";
                            dgv1.Rows[0].Cells[21].Value = "";
                            dgv1.Rows[0].Cells[22].Value = "";
                            dgv1.Rows[0].Cells[26].Value = "0.00";
                            dgv1.Rows[0].Cells[27].Value = "0.00";

                            // Called once for each component that has a batch with stock, with row
                            // 0 already filled in.
                            ProductDetailSave();
                            break;
                        }
                    }
        }
        /// <summary>
        /// Checks the bill and throws an Exception whose message names the first problem found. The
        /// retail customer insert runs before any of the checks, so it happens even when a later
        /// check fails.
        /// </summary>
        void validation()
        {
            bool CheckVal;
            string Chk;
            bool rowExists;
            
            List<string> Taxes = new List<string>();
            
            if ((cbInvoiceType.SelectedIndex == 0) && (txtCashParty.Text.Trim() != ""))
            {
                // For invoice type index 0 with a cash party name, the name, address and mobile
                // are stored in upper case with single quotes doubled. A new customer row is
                // inserted only when no row matches all three values.
                SQL = " Select CustName from mCustomersRetail where CustName='" + txtCashParty.Text.Trim().ToUpper().Replace("'", "''") + "' and  CustAddress='" + txtCashAddress.Text.Trim().ToUpper().Replace("'", "''") + "' and CustMobile='" + txtMobile.Text.Trim().ToUpper().Replace("'", "''") + "' ";
                CheckVal = GeneralClass.DataCheck(SQL);
                if (CheckVal == false)
                {
                    SQL = " Insert Into mCustomersRetail Values('" + GeneralClass.CompID + "','" + txtCashParty.Text.Trim().ToUpper().Replace("'", "''") + "', '" + txtCashAddress.Text.Trim().ToUpper().Replace("'", "''") + "', '" + txtMobile.Text.Trim().ToUpper().Replace("'", "''") + "','')";
                    GeneralClass.InsUpDeleCall(SQL);
                }
            }


            if ((txtParty.Text.Trim() == "") || (CodeParty == ""))
            {
                txtParty.Focus();
                throw new Exception("Party Not Selected ");
            }
            // While StatusCheck is false, the invoice number must not already exist in tSalePerf
            // for this company.
            if (StatusCheck != true)
            {
                Chk = " Select SalpInvoiceNo from tSalePerf Where SalpInvoiceNo='" + txtInvoice.Text.Trim().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  ";
                rowExists = GeneralClass.DataCheck(Chk);
                if (rowExists==true)
                    throw new Exception("This Bill No. is Already Entered");
            }            

            if (dgv1.Rows[0].Cells[0].Value == null)
            {
                
                throw new Exception("No Items Entered");
            }

            // A count of 1 means only the last row is left, so no item has been added.
            if (dgv1.Rows.Count == 1) 
                    throw new Exception("Please Add Atleast One Items");

            // Adds up column 12 over the item rows, leaving out the last row, and rounds the sum
            // to 2 places.
            decimal SumOfItems = 0;
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                SumOfItems += Convert.ToDecimal(dgv1.Rows[i].Cells[12].Value);
            }
            SumOfItems = Math.Round(SumOfItems, 2);
            // The postfix ++ and -- make the first test compare against the sum and the second
            // against the sum plus 1, so the check passes only when total plus return lies between
            // the sum and the sum plus 1. For a sum of 100.00, 100.60 passes, while 99.90 and
            // 101.20 both throw.
            if ((Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtReturnAmt.Text) < SumOfItems++) ||
                (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtReturnAmt.Text) > SumOfItems--))
                    throw new Exception("Total Amount Not Correct, Check Items Value Properly");

            // In PROD mode with a tax above zero, the distinct tax names in column 13 of rows with
            // a positive value must match the number of tax detail rows; for example VAT 5%, VAT
            // 5% and VAT 12% give 2 names, so the tax grid must hold 2 rows.
            if (GeneralClass.CompTaxType == "PROD")
            {
                if (Convert.ToSingle(txtTax.Text) > 0)
                {
                    Taxes.Clear();
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (((!Enumerable.Contains(Taxes, dgv1.Rows[i].Cells[13].Value))&&
                            (Convert.ToSingle(dgv1.Rows[i].Cells[12].Value)>0)))
                        {
                            Taxes.Add(dgv1.Rows[i].Cells[13].Value.ToString());
                        }
                    }

                    if (Taxes.Count != dgvTaxDetails.Rows.Count - 1)
                        throw new Exception("Taxes Not Mathed, Check Carefully");
                }
            }

            // Bills dated on or before the freeze date cannot be saved.
            if (dtpInvoiceDate.Value <= GeneralClass.DataFreezUpto) 
                throw new Exception("Data Freez Can't SAVE/MODIFY");
            // Each extra charge above zero needs its ledger code, while the round-off and discount
            // ledger codes are required on every bill.
            if ((Convert.ToSingle(txtFreight.Text) > 0) && (FreightCode == ""))
                throw new Exception("Freight Ledger Not Selected");
            if ((Convert.ToSingle(txtOther.Text) > 0) && (OtherCode == ""))
                throw new Exception("Other Ledger Not Selected");
            if ((Convert.ToSingle(txtMisc.Text) > 0) && (MiscCode == ""))
                throw new Exception("Misc. Ledger Not Selected");
            if ((Convert.ToSingle(txtExtra.Text) > 0) && (ExtraCode == ""))
                throw new Exception("Extra Ledger Not Selected");
            if (RoffCode == "")
                throw new Exception("Round Off Ledger Not Created, Create Ledger with Name = ROUND OFF A/C ");
            if (DiscCode == "")
                throw new Exception("Discount Ledger Not Created, Create Ledger with Name = DISCOUNT A/C ");
        }
    }
}
