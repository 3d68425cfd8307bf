/*
 * Runs the sale invoice form. It holds the form-wide state, maps keyboard shortcuts to the form's
 * actions and panels, sizes the panels on load, and refuses the form to users without save rights.
 * Its fill methods load master lists (stores, units, doctors, companies, bundle products and their
 * stock) into tables and combo boxes. fillCrNotes lists the party's credit notes that are still
 * open in the bill-adjust ledger. AllBillsReSave reopens and modifies each invoice of the year in
 * turn and rewrites its bill-adjust rows, and AddInBundleGrid expands one bundle product into
 * sale-grid lines. Most methods share the SQL, CodeParty, CodePrd and rowno fields, so the values
 * those fields hold when a method is called decide its result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Collections.Generic;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        #region Variables
        string Pname = "";
        string Pplace = "";
        string PrdName = "";
        bool flag = false;
        string CodeParty = "";
        string AcTranType = "";
        string CodeTpt = "";
        string CodePrd = "";
        /// <summary>
        /// Next dgv1 row that AddInBundleGrid writes. It moves up by one for each bundle component,
        /// and the row must already exist in the grid.
        /// </summary>
        int rowno = 0;
        decimal amount = 0;
        int TaxNo = 0;
        int ExcNo = 0;
        int NoOfTaxes = 0;
        int NoOfExcise = 0;
        /// <summary>
        /// Set only through calculateAmt and then rounded to two places into the current row's
        /// cells 58 and 10, so each holds the value of the line just added, not a running total.
        /// </summary>
        decimal TaxTot = 0;
        decimal ExcTot = 0;
        int rowcount = 0;
        /// <summary>
        /// Chooses the shortcuts: when true, Alt+X may cancel the open invoice. When false, Ctrl+E
        /// may open the serial number box.
        /// </summary>
        bool StatusCheck = false;
        string CodeOfPrdTax = "";
        string CodeOfPrdExc = "";
        string DateInvoice = "";
        string DateOrder = "";
        string DateChallan = "";
        string DateLR = "";
        string TaxCode = "";
        string ExciseCode = "";
        string FreightCode = "";
        string OtherCode = "";
        string MiscCode = "";
        string ExtraCode = "";
        string DiscCode = "";
        string RoffCode = "";
        string DelvLdgCode = "";
        string DateMfg = "";
        string DateExp = "";
        string CodeExcise = "";
        string CodeTax = "";
        string Mfg = "";
        string Exp = "";
        string ServiceDueDate = "";
        DataTable DtPartiesSunDeb = new DataTable();
        string StorCodeForSelect = "";
        string CashCode = "";
        string DoctCode = string.Empty;
        string BalType = string.Empty;
        string MRCode = string.Empty;
        string Unit = string.Empty;
        /// <summary>
        /// Shared query text. Every method here assigns it before running a query, so its value
        /// after one method returns is only the last query that method built.
        /// </summary>
        string SQL = string.Empty;
        string StrCode = string.Empty;
        decimal ReturnAmt = 0;
        DataTable dtExcMasters = null;
        DataTable dtFgtRemarks = null;
        DataTable dtStores = null;
        DataTable dtCompanyMkt = null;
        DataTable dtCompanyMfg = null;
        DataTable dtLedgers = null;
        DataTable dtTransporter = null;
        DataTable dtDoctors = null;
        DataTable dtMRs = null;
        /// <summary>
        /// Written into column 9 of every batch row that AddInBundleGrid adds. When barcode search
        /// on serial numbers is on, "True" moves the batch focus to the serial column instead of
        /// the quantity column.
        /// </summary>
        string PrdSerNoReq = "";
        OleDbTransaction OlTrSave = null;
        decimal TotItmWiseDisc = 0;
        /// <summary>
        /// Raised by the Alt+X cancel path just before DeleteSaleCh runs, so that call can see the
        /// delete is a cancel.
        /// </summary>
        bool CancelMode = false;
        DataTable dtPurDueDates = null;
        DataTable dtOrderAdjust = null;
        DataTable dtSaleDetOnRet = null;
        DataTable dtSaleDetail = null;
        decimal DrAmt = 0;
        bool ProdCodeWiseSearch = false;
        bool NewLedgerCreated = false;
        /// <summary>
        /// Raised by AllBillsReSave before each MODIFY, so MODIFY runs while it is set during a
        /// bulk re-save.
        /// </summary>
        bool AllBillsReSaveMode = false;
        bool AllBillsReSaveContinue = false;
        string PrevBalance = "";
        string CalcuType = "";
        decimal cCostOth = 0;
        string PurCompId = "";
        string PurFnYrCd = "";
        DataTable dtProdMast = null;
        DataTable dtTaxMasForPurc = null;
        DataTable dtAllLedgers = null;
        /// <summary>
        /// Filled by fillCrNotes with one row per tax line of each of the party's sale returns in
        /// the current company.
        /// </summary>
        DataTable dtCrNotes = null;
        DataTable dtOrderFromPurForShoe = null;
        DataTable dtCustRetail = null;
        DataTable dtBankMas = null;
        DataTable dtUnitMast = null;
        string searchvalue = "";
        int ListRowOnEnter = 0;
        int StateNo = 0;
        int ConversionQty = 1;
        string LedgerGstType = "";
        string MobileNoForSMS = "";
        string AmtForSMS = "";
        string InvoiceNoForSMS = "";
        bool DataSaved = false;
        bool BankRecUpdateOnly = false;
        bool EnterKeyPressedForPrint = false;
        bool SezAppliedOnSelectedLedger = false;
        int CardDataType = 0;
        int DvcDataType = 0;
        int CardAndDvcDataType = 0;
        int RepairDataType = 0;
        int DubbingWorkOrder = 0;
        int CastingWorkOrder = 0;
        int HighlightWorkOrder = 0;
        int DirectWorkOrder = 0;
        int DvdOutPut = 0;
        int HdAndDvdOutPut = 0;
        int OnlyPdOutPut = 0;
        int DvdAndPdOutPut = 0;
        int OtherOutPut = 0;
        int WhatsAppDataSource = 0;
        int MailDataSource = 0;
        int PaperDataSource = 0;
        int OtherDataSource = 0;
        int DataCollectionBySelfPD = 0;
        bool PartySearchingStyle2 = false;
        string SubSeriesTextForFillAtSaveValida = "";
        string CodeTcs = "";
        DataTable dtProMasForNegStock = null;
        DataTable dtTcsTaxMas = null;
        bool MobileWiseSearchInRetailMode = false;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructor
        public frmSale()
        {
            InitializeComponent();
        }
        #endregion
        #region CrNote Fill
        /// <summary>
        /// Refills cbCrNoteNos for the party in CodeParty. A sale return number is listed only if
        /// that same number also appears as an invoice with an open balance in tParLedgBillAdjust,
        /// so returns that are fully adjusted drop out.
        /// </summary>
        private void fillCrNotes()
        {
            // Groups the party's adjust rows by invoice and keeps only invoices whose total credit
            // minus total debit is above zero. Example: credits 500 and debits 200 give 300, so
            // the invoice is kept; equal totals give 0, so it is dropped.
            SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";
            DataTable dtAdj = GeneralClass.SelectionQuery(SQL);

            // Invoice numbers with an open balance, in PlaInvoiceNo order from the query.
            List<string> strBillZeroBalance = dtAdj.AsEnumerable().Select(d => d["PlaInvoiceNo"].ToString()).Distinct().ToList();

            // One row per tax line, because each return joins to its tax rows and mTax, so a
            // return with two tax rates appears twice. dtCrNotes keeps every one of these rows for
            // later use.
            SQL = " Select SrtSaleRetNo, SrtTotalAmount, SrtTax, SrtGrandTotal, SrtTaxAmount, SrtTaxTax, TaxName, tTaxSaleRet.SrtTaxCode "+
                " from tSaleReturn Join tTaxSaleRet on tSaleReturn.SrtSaleRetNo=tTaxSaleRet.SrtTaxSaleRetNo Join mTax On tTaxSaleRet.SrtTaxCode=mTax.TaxCode "+
                " Where SrtLdgCode='" + CodeParty + "' and tSaleReturn.CompId='" + GeneralClass.CompID + "' ";
            dtCrNotes = GeneralClass.SelectionQuery(SQL);
            
            // Distinct collapses the repeated tax-line rows to one entry per return number.
            List<string> strCrNotes = dtCrNotes.AsEnumerable().Select(d => d["SrtSaleRetNo"].ToString()).Distinct().ToList();
            
            List<string> strFinalList = new List<string>();
            // Intersect yields each common number once, in the order of the first list, so the
            // combo ends up sorted by invoice number.
            IEnumerable<string> CommonElements = strBillZeroBalance.Intersect(strCrNotes);
            foreach (string el in CommonElements)
                strFinalList.Add(el);

            // Clearing first stops repeated End presses from listing the same numbers again.
            cbCrNoteNos.Items.Clear();
            for (int inti = 0; inti < strFinalList.Count; inti++)
            {         
                cbCrNoteNos.Items.Add(strFinalList[inti].ToString());
            }
        }
        #endregion
        #region ProcessCommandKey (Short Cuts)
        /// <summary>
        /// Handles the form's shortcuts before the focused control sees them. Each matched case
        /// returns true, so the key is consumed even when a feature check inside the case does
        /// nothing. Keys that match no case go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {            
            switch (keyData)
            {
                // End refreshes the credit-note list, opens the first bill-details tab and hides
                // the two info grids so they do not cover it.
                case Keys.End:   
                    fillCrNotes();
                    tabConBillDetails.Visible = true;
                    tabConBillDetails.SelectedIndex = 0;
                    dgvLastTranDetails.Visible = false;
                    dgvProductDetails.Visible = false;
                    txtOrderNo.Focus();                   
                    break;
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.F12:
                    dgv1.Focus();
                    break;
                // A combined value such as S|Control matches only that exact set of modifiers, so
                // Ctrl+Shift+S falls through to default.
                case Keys.S | Keys.Control:
                    SAVE();
                    break;
                case Keys.M | Keys.Control:
                    MODIFY();
                    break;
                case Keys.D | Keys.Control:
                    DELETE();
                    break;
                case Keys.X | Keys.Control:
                    CLOSE();
                    break;
                case Keys.L | Keys.Control:
                    LIST();
                    break;
                case Keys.H | Keys.Control:
                    SHOW();
                    break;
                case Keys.P | Keys.Control:
                    PRINT();
                    break;
                case Keys.R | Keys.Control:
                    DelRow();
                    break;
                case Keys.A | Keys.Alt:
                    pnlReSave.Visible = true;
                    txtReSave.Focus();
                    break;
                case Keys.I | Keys.Alt:
                    txtProduct.Focus();
                    break;
                case Keys.L | Keys.Alt:
                    txtParty.Focus();
                    break;
                case Keys.D | Keys.Alt:
                    txtDiscountPer.Focus();
                    break;
                case Keys.B | Keys.Alt:
                        // The bundle tab (index 3) opens only when bundles are on. When they are
                        // off, Alt+B is still swallowed.
                        if (GeneralClass.BundleReqrd == "True")
                        {
                            this.tabConBillDetails.Visible = true;
                            this.tabConBillDetails.SelectedIndex = 3;
                            this.dgvBundle.Focus();
                        }
                    break;
                case Keys.C | Keys.Alt:
                    // Both settings must be the text "True" for the MR incentive tab (index 6) to
                    // open.
                    if (GeneralClass.IncentiveOnSaleInvoiceReqrd == "True")
                    {
                        if (GeneralClass.MrReqrd == "True")
                        {
                            tabConBillDetails.Visible = true;
                            tabConBillDetails.SelectedIndex = 6;
                            txtIncentiveOfMR.Focus();
                        }
                    }
                    break;
                case Keys.O | Keys.Alt:
                    if (GeneralClass.CashDiscPerOnSaleReqrd == "True")
                    {
                        // Cash discount percent applies only with product-wise tax, so the tab
                        // (index 5) opens just for CompTaxType "PROD".
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            tabConBillDetails.Visible = true;
                            tabConBillDetails.SelectedIndex = 5;
                            txtCashDiscPer.Focus();
                        }
                    }
                    break;
                case Keys.P | Keys.Alt:
                    tabConBillDetails.Visible = true;
                    tabConBillDetails.SelectedIndex = 2;
                    txtChequeNo.Focus();
                    break;
                case Keys.R | Keys.Alt:
                    tabConBillDetails.Visible = true;
                    tabConBillDetails.SelectedIndex = 1;
                    txtRemarks.Focus();                
                    break;                
                case Keys.G | Keys.Control:
                    if (GeneralClass.MultiStoreReqrd == "True")
                    {
                        // The store can be chosen only while the sale grid has at most one row.
                        // Lines already entered would otherwise keep their old store.
                        if (dgv1.Rows.Count <= 1)
                        {
                            pnlStoreSelection.Visible = true;
                            cbStoreSelection.Focus();
                        }
                        else MessageBox.Show("You Have to Refresh to Use this Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;
                case Keys.B | Keys.Control:
                    // The entry-type panel is offered only when the header reads exactly "SALE
                    // INVOICE".
                    if (lblHeader.Text.CompareTo("SALE INVOICE") == 0)
                    {
                        pnlEntryType.Visible = true;
                        cbEntryType.Focus();
                    }
                    break;
                case Keys.E | Keys.Control:
                    if(StatusCheck == false)
                    {
                        // Reads every sale row of the company just to count them. The serial box
                        // is shown only when more than one exists.
                        SQL = " Select * from tSale Where CompId='" + GeneralClass.CompID + "' ";
                        DataTable dtS = GeneralClass.SelectionQuery(SQL);
                        if (dtS.Rows.Count > 1)
                        {
                            txtSno.Visible = true;
                            txtSno.ReadOnly = false;
                            txtSno.Focus();
                        }
                    }
                    break;
                case Keys.X | Keys.Alt:
                    // Cancel needs an opened bill (StatusCheck) and Invoice mode (index 0). With
                    // `&` both sides are evaluated, but the result is the same as a logical and.
                    if (this.StatusCheck & cbSaTypeBCH.SelectedIndex == 0)
                    {
                        DialogResult Result = MessageBox.Show("Are you sure to CANCEL This Invoice ? ", "Confirmation fo Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == System.Windows.Forms.DialogResult.Yes)
                        {
                            CancelMode = true;
                            DeleteSaleCh();
                            string conTime_Invoice = dtpInvoiceDate.Value.ToString("yyyy-MM-dd");
                            // The row is kept and only marked CANCEL. AllBillsReSave skips rows of
                            // that type when it lists invoices.
                            SQL = " Update tSale Set SalSaleType='CANCEL' Where SalInvoiceNo=? and CompId=?  and FnYrCode=? ";
                            ExecuteWithParams(SQL, this.txtInvoice.Text, Convert.ToString(GeneralClass.CompID), Convert.ToString(GeneralClass.FnYrCode));
                            MessageBox.Show("Invoice Cancelled Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Form_Reset();
                        }
                    }
                    break;
                default:
                    // Unmatched keys keep their normal behaviour, such as typing and navigation.
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        #endregion
        #region Form Load
        /// <summary>
        /// Sets position and fixed panel sizes, then handles an open requested from elsewhere, then
        /// checks save rights. ControlSettingsAtLoad and Form_Reset run before any sizing.
        /// </summary>
        private void frmSale_Load(object sender, EventArgs e)
        {            
            this.Left = 65;
            this.Top = 3;
            ControlSettingsAtLoad();
            Form_Reset();
            pnlLedger.Width = 941; pnlLedger.Height = 443; dgvPartyDetails.Width = 929;
            dgvProductDetails.Width = 837; dgvProductDetails.Height = 241; pnlChallanToBill.Width = 706;
            pnlChallanToBill.Height = 318; tabControl1.Width = 533; dgvBatchDetails.Width =525 ;
            pnlBatch.Width = 525;
            // The batch panel is 218 px tall with barcode search on serial numbers and 193 px
            // otherwise.
            if(GeneralClass.SearchByBarcodeInSaleOnSerialNoReqrd) pnlBatch.Height = 218; 
            else pnlBatch.Height = 193;

            // With purchase deal discount shown, the batch grid shrinks to 168 px. Otherwise it
            // takes 193 px.
            if (GeneralClass.PurchaseDealDiscShowInSaleReqrd) dgvBatchDetails.Height = 168; 
            else dgvBatchDetails.Height = 193;            
            
            dgvLastTranDetails.Width = 1033; dgvList.Width = 1033;
            pnlDuesAdjustment.Height = 342; pnlDuesAdjustment.Width = 913; pnlOtherCharges.Width = 676;
            pnlOtherCharges.Height = 194;
            // When the form was opened by a double-click on a bill, Invoice or Challan mode is set
            // first, because BillOpen then loads GeneralClass.BillChhNoForOpen in that mode.
            if (GeneralClass.isfromDoubleclick == true)
            {
                if (GeneralClass.BillChallanMode == "Invoice") cbSaTypeBCH.SelectedIndex = 0;
                else cbSaTypeBCH.SelectedIndex = 1;
                this.BillOpen(GeneralClass.BillChhNoForOpen);
                
            }
            // Cell selection lets a single serial cell be picked in the batch grid instead of the
            // whole row.
            if (GeneralClass.SerialNosReqrd == "True")
            {
                dgvBatchDetails.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
            EnumerableRowCollection<DataRow> query_UsAu;
            DataRow drUsrAuth = null;
            // Only a user whose trimmed name, in upper case, equals ADMIN skips the check.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    query_UsAu = from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r;
                    // Single throws when there is no authorisation row for this form name or when
                    // there is more than one. Either case lands in the catch below, as does a
                    // false OpSave.
                    drUsrAuth = query_UsAu.Single();
                    if (!Convert.ToBoolean(drUsrAuth["OpSave"])) throw new Exception("You Are Not Authorised To Use This Option");
                }
                catch (Exception)
                {
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + this.lblHeader.Text + "  !!! ", "WARNING !!! " + this.lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Closing is posted with BeginInvoke, so it runs after the Load handler
                    // returns. The form is hidden first so it is not seen in the meantime.
                    this.Hide();
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
            }
        }
        #endregion
        #region Other Functions
        /// <summary>
        /// Runs the given SQL text as is on the shared connection, with no parameters and no
        /// transaction.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// OLE DB parameters are positional: the "?" names are ignored, so values must come in the
        /// order of the ? marks. A null value is sent as DBNull.Value, and the command is disposed
        /// after it runs.
        /// </summary>
        private void ExecuteWithParams(string SQL1, params object[] values)
        {
            using (OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con))
            {
                cmd.CommandType = CommandType.Text;
                foreach (object v in values)
                    cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
        private void AllBillsReSaveNew()
        {            
            while (pnlDuesAdjustment.Visible == false) { }
        }
        /// <summary>
        /// Re-saves every live invoice of the company and year. For each invoice it opens the bill,
        /// runs MODIFY in re-save mode, rebuilds that invoice's rows in tParLedgBillAdjust from
        /// dgvDueAdjustList, then resets the form for the next invoice.
        /// </summary>
        private void AllBillsReSave()
        {
            try
            {
                // BillOpen reads the mode, so it is set once from the combo before any invoice is
                // opened.
                if (cbSaTypeBCH.SelectedIndex == 0)
                    GeneralClass.BillChallanMode = "Invoice";
                else GeneralClass.BillChallanMode = "Challan";
                // Skips rows with SalSno 1 and cancelled sales, and orders the rest by invoice
                // number.
                SQL = " Select SalInvoiceNo from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  and SalSno > 1 and SalSaleType !='CANCEL' Order by SalInvoiceNo ";    
                DataTable dtI = GeneralClass.SelectionQuery(SQL);
                bool MatchFound;
                
                foreach (DataRow drI in dtI.AsEnumerable())
                {
                    BillOpen(drI[0].ToString());
                    AllBillsReSaveMode = true;
                    MODIFY();
                    // The invoice's old adjust rows are deleted before new ones are inserted, so a
                    // run does not add to rows left from earlier saves.
                    SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=?  and FnYrCode=? ";
                    ExecuteWithParams(SQL, txtInvoice.Text, Convert.ToString(GeneralClass.CompID), Convert.ToString(GeneralClass.FnYrCode));
                    MatchFound = false;
                    for (int inti = 0; inti < dgvDueAdjustList.Rows.Count; inti++)
                    {
                        // Only due-list rows with an adjusted amount (cell 3) above zero get an
                        // adjust row.
                        if (Convert.ToDecimal(dgvDueAdjustList.Rows[inti].Cells[3].Value) > 0)
                        {
                            decimal bill_Amount = 0;
                            // A "New Ref" row records the invoice's grand total as its bill
                            // amount. Rows against older bills record 0.
                            if (dgvDueAdjustList.Rows[inti].Cells[0].Value.ToString().Trim().Equals("New Ref")) bill_Amount = Convert.ToDecimal(txtGrand.Text);
                            DateTime Pl_DocDt = Convert.ToDateTime(dgvDueAdjustList.Rows[inti].Cells[2].Value);

                            // Positional insert of 15 columns. Positions 5 and 8 are the literal
                            // 0, and the 13 ? marks take the values below in order: company,
                            // transaction type, party, ref number, invoice, date, adjusted amount,
                            // cell 5, ref type, document date, year, bill amount, date.
                            SQL = " Insert into tParLedgBillAdjust values (?,?,?, " +
                                " ?, '" + 0 + "',?,?,  " +
                                " " + 0 + ", ?,?, " +
                                " ?,?,?,   " +
                                " ?,? )";
                            ExecuteWithParams(SQL, Convert.ToString(GeneralClass.CompID), AcTranType, CodeParty,
                                Convert.ToString(dgvDueAdjustList.Rows[inti].Cells[1].Value), txtInvoice.Text, DateInvoice,
                                Convert.ToDecimal(dgvDueAdjustList.Rows[inti].Cells[3].Value), Convert.ToString(dgvDueAdjustList.Rows[inti].Cells[5].Value),
                                Convert.ToString(dgvDueAdjustList.Rows[inti].Cells[0].Value), Pl_DocDt.ToString("yyyy-MM-dd"), Convert.ToString(GeneralClass.FnYrCode),
                                bill_Amount, Convert.ToDateTime(dgvDueAdjustList.Rows[inti].Cells[2].Value).ToString("yyyy-MM-dd"));
                            MatchFound = true;
                        }
                    }
                    // When no row had a positive amount, the whole grand total is booked as one
                    // "New Ref" against the invoice's own number and date.
                    if (!MatchFound)
                    {
                        SQL = " Insert into tParLedgBillAdjust values (?,?,?, " +
                              " ?, '" + 0 + "',?,?,  " +
                              " " + 0 + ", ?,' ', 'New Ref',?,?,   " +
                              " ?,? )";
                        ExecuteWithParams(SQL, Convert.ToString(GeneralClass.CompID), AcTranType, CodeParty,
                              txtInvoice.Text, txtInvoice.Text, DateInvoice,
                              Convert.ToDecimal(txtGrand.Text), dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), Convert.ToString(GeneralClass.FnYrCode),
                              Convert.ToDecimal(txtGrand.Text), Convert.ToDateTime(dtpInvoiceDate.Value).ToString("yyyy-MM-dd"));
                    }
                    for (int inti = 0; inti < dgvDueAdjustList.Rows.Count; inti++)
                    {
                        decimal bill_Amount = 0;
                        bill_Amount = Convert.ToDecimal(txtGrand.Text);
                        DateTime Pl_DocDt = dtpInvoiceDate.Value;
                        SQL = " Insert into tParLedgBillAdjust values (?,?,?, " +
                             " ?, '" + 0 + "',?,?,  " +
                             " " + 0 + ", ?,' ', 'New Ref',?,?,   " +
                             " ?,? )";
                        ExecuteWithParams(SQL, Convert.ToString(GeneralClass.CompID), AcTranType, CodeParty,
                             txtInvoice.Text, txtInvoice.Text, DateInvoice,
                             bill_Amount, Pl_DocDt.ToString("yyyy-MM-dd"), Convert.ToString(GeneralClass.FnYrCode),
                             bill_Amount, Convert.ToDateTime(dtpInvoiceDate.Value).ToString("yyyy-MM-dd"));
                    }
                    // Clears the form so the next BillOpen starts empty.
                    Form_Reset();
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop at the failing invoice. Invoices after it are not
                // reached.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }          
        }
        /// <summary>
        /// Both combos are filled in the same order as dtStores, so combo index i maps to dtStores
        /// row i.
        /// </summary>
        private void fillStore()
        {
                SQL = "Select Store, StorCode from mStore Order by Store";
            dtStores = GeneralClass.SelectionQuery(SQL);
            this.cbStore.Items.Clear();
            this.cbStoreSelection.Items.Clear();
            int i = 0;
            while (i < dtStores.Rows.Count)
            {
                this.cbStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                this.cbStoreSelection.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }
        private void fillUnit()
        {
            // With joint masters off, every unit is loaded. Otherwise only the current company's
            // units are loaded.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Unit, UntCode from mUnit Order by Unit ";
            else SQL = " Select Unit, UntCode from mUnit Where CompId='" + GeneralClass.CompID + "' Order by Unit ";
            dtUnitMast = SelectionQuery(SQL);
        }
        private void fillDoctors()
        {
            if (GeneralClass.JointMastersReqrd == "False") 
                SQL = " Select Doctor, DoctCode from mDoctors ";
            else SQL = " Select Doctor, DoctCode from mDoctors Where CompId='" + GeneralClass.CompID + "' ";
            dtDoctors = SelectionQuery(SQL);
            // Combo index i maps to dtDoctors row i.
            this.cbDoctor.Items.Clear();
            int i = 0;
            while (i < dtDoctors.Rows.Count)
            {
                this.cbDoctor.Items.Add(dtDoctors.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }
        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt ";
            else SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order by CompanyMkt ";
            dtCompanyMkt = SelectionQuery(SQL);
            // Combo list is "All", then "BUNDLE" when bundles are on, then the companies. Combo
            // index therefore runs one or two ahead of dtCompanyMkt rows. Example: with bundles
            // on, index 2 is row 0.
            List<string> dtListCompMktBln = new List<string>();
            List<string> dtListCompMkt = dtCompanyMkt.AsEnumerable().Select(d => d["CompanyMkt"].ToString()).ToList();
            dtListCompMktBln.Add("All");
            if (GeneralClass.BundleReqrd == "True") dtListCompMktBln.Add("BUNDLE");
            dtListCompMktBln.AddRange(dtListCompMkt);
            this.cbCompany.DataSource = dtListCompMktBln;
        }
        private void fillMfgCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Order by CompanyMfg";
            else SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Where CompId='" + GeneralClass.CompID + "' Order by CompanyMfg";
            dtCompanyMfg = GeneralClass.SelectionQuery(SQL);
        }
        private void fillBundleProds()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select BPrdCode, BundleProduct, BPrdPackSize, Unit from mBundleProduct join munit on mBundleProduct.BprdUntCode=mUnit.UntCode " +
                    " Order By BundleProduct ";
            else
                SQL = " Select BPrdCode, BundleProduct, BPrdPackSize, Unit from mBundleProduct join munit on mBundleProduct.BprdUntCode=mUnit.UntCode " +
                " Where mBundleProduct.CompId='" + GeneralClass.CompID + "' Order By BundleProduct ";
                dtBundleProducts = GeneralClass.SelectionQuery(SQL);
        }
        /// <summary>
        /// Loads each bundle's components with the quantity required and the stock available, into
        /// dtBundleDetails, which AddInBundleGrid reads.
        /// </summary>
        private void fillBundleDetails()
        {
            if (!GeneralClass.CombinedStocksForSale)
            {
                // The CompId filter sits on V_StStatus, so a component with no status row for this
                // company is not returned, even though the join is a left join.
                SQL = " Select BprdCode, ProdCode, ProdQty as QtyReqrd, balance as AvlStock from mBundleProdDet left join V_StStatus on " +
                   " mBundleProdDet.ProdCode=V_StStatus.PRdlPrdCode Where V_StStatus.CompId='" + GeneralClass.CompID + "' order by BprdCode ";
                dtBundleDetails = GeneralClass.SelectionQuery(SQL);
            }
            else
            {
                // With combined stocks, balance is purchases minus sales per product across the
                // whole ledger, with no company filter.
                SQL = " SELECT PrdlPrdCode, SUM(PrdlPurQty) - SUM(PrdlSaleQty) AS Balance FROM dbo.tProductLedger GROUP BY  PrdlPrdCode ORDER BY PrdlPrdCode ";
                DataTable dtPrdStatus = GeneralClass.SelectionQuery(SQL);
                SQL = " Select BprdCode, ProdCode, ProdQty as QtyReqrd, balance as AvlStock from mBundleProdDet left join V_StStatus on " +
                      " mBundleProdDet.ProdCode=V_StStatus.PRdlPrdCode  order by BprdCode ";
                dtBundleDetails = GeneralClass.SelectionQuery(SQL);
                for (int i = 0; i < dtBundleDetails.Rows.Count; i++)
                {
                    // AvlStock is overwritten with the summed balance of the component. Example:
                    // ledger balances 12 and 3 give 15. Sum over no matching rows is 0, so a
                    // product with no ledger rows shows 0 stock.
                    dtBundleDetails.Rows[i]["AvlStock"] = dtPrdStatus.AsEnumerable().Where(d => d["PrdlPrdCode"].ToString() == dtBundleDetails.Rows[i]["ProdCode"].ToString()).Select(d => Convert.ToDecimal( d["Balance"])).Sum();
                }
            }
        }
        #endregion
        /// <summary>
        /// Expands the bundle in CodePrd into one dgv1 line per component, starting at rowno. It
        /// needs dtBundleDetails filled and dgv1 rows already present for each component. Each line
        /// is priced, given its first batch, locked except column 3, and rowno is advanced.
        /// </summary>
        private void AddInBundleGrid()
        {
                DataTable dtProdMas;
                DataTable dtProdLeds;
                // Product master and full ledger are read once here, and each component is then
                // filtered in memory.
                SQL = " Select Product, PackSize, PrdCode from mProduct ";
                dtProdMas = SelectionQuery(SQL);
                SQL = " Select PrdlPrdCode, PrdlBatchNo, PrdlExp, PrdlMfg, PrdlPurQty, PrdlSaleQty, PrdlCost, PrdlMRP from tProductLedger ";
                dtProdLeds = SelectionQuery(SQL);
                // Components come in dtBundleDetails order, which is ordered only by bundle code.
                List<string> lstPrdCds = dtBundleDetails.AsEnumerable().Where(r => r["BprdCode"].ToString() == CodePrd).Select(p => p["ProdCode"].ToString()).ToList();
                
                    lstPrdCds.ForEach(delegate(String PrdCode)
                    {
                        // ToList()[0] throws when the component code is missing from the product
                        // master.
                        PrdName = dtProdMas.AsEnumerable().Where(p => p["PrdCode"].ToString() == PrdCode).Select(p => "" + p["Product"].ToString()+" "+ p["PackSize"].ToString()).ToList()[0].ToString();

                        // Each ledger row of the component is flattened to nine comma-joined
                        // fields: batch, expiry, mfg, purchase qty, sale qty, 0, 0, cost, MRP.
                        List<string> lstPrdCdst = dtProdLeds.AsEnumerable().Where(p => p["PrdlPrdCode"].ToString() == PrdCode).Select(p => p["PrdlBatchNo"].ToString() + "," +
                                    System.Convert.ToDateTime(p["PrdlExp"]).ToString("dd-MMM-yyyy") + "," + System.Convert.ToDateTime(p["PrdlMfg"]).ToString("dd-MMM-yyyy") + "," +
                                System.Convert.ToDecimal(p["PrdlPurQty"]) + "," + System.Convert.ToDecimal(p["PrdlSaleQty"]) + "," + 0 + "," + 0 + "," + p["PrdlCost"] + "," + p["PrdlMRP"]).ToList();

                        // Cleared for each component, so after the loop the batch grid holds only
                        // the last component's batches.
                        dgvBatchDetails.Rows.Clear();
                        lstPrdCdst.ForEach(delegate(String BatchDetails)
                        {
                            string[] DataSplt = BatchDetails.Split(',');
                            // Batch row columns: unticked, batch, expiry, mfg, quantity 0, fields
                            // 5 and 6 (the two zeros), cost, MRP, serial flag, "0".
                            dgvBatchDetails.Rows.Add(false, DataSplt[0].ToString(), DataSplt[1].ToString(),
                                DataSplt[2].ToString(), 0, DataSplt[5].ToString(), DataSplt[6].ToString(), DataSplt[7].ToString(), DataSplt[8].ToString(), PrdSerNoReq, "0");
                        });
                        // The button grid is kept one row longer than dgv1.
                        dgvButtons1_D.RowCount = dgv1.Rows.Count + 1;

                        SQL = " Select * from mProduct Where PrdCode='" + PrdCode + "' ";
                        DataTable dtPName;
                        dtPName = GeneralClass.SelectionQuery(SQL);

                        dgv1.Rows[rowno].Cells[0].Value = PrdName ;
                        Pname = ""; PrdName = "";
                        SQL = " Select * from mSchCustomer Where SchlCustCode='" + CodeParty + "' and  'PRDMETHOD'='" + CodePrd + "'  and SchlSchCode ='" + "" + "' ";
                        DataTable dtPI;
                        dtPI = GeneralClass.SelectionQuery(SQL);

                        // Price rules. With a Party column in dtSal, a RETAIL party gets the
                        // scheme MRP when RetSalesMrpToCustomer is on and a scheme row exists,
                        // else product MRP. Any other party gets the scheme DB price when
                        // DiscCalcOnDBPrice is on and found, else the product DB price. Without
                        // the column, the MRP rules apply.
                        if (dtSal.Columns.Contains("Party") == true)
                        {
                            if (PartyComboBox.Text.Contains("RETAIL"))
                            {
                                if (GeneralClass.RetSalesMrpToCustomer)
                                {
                                    SQL = " Select * from mSchCustomer Where SchlCustCode='" + CodeParty + "' and  'PRDMETHOD'='" + CodePrd + "'  and SchlSchCode ='" + "" + "' ";
                                    dtPI = GeneralClass.SelectionQuery(SQL);
                                    if (dtPI.Rows.Count > 0)
                                        dgv1.Rows[rowno].Cells[2].Value = dtPI.Rows[0]["SchlMrp"].ToString();
                                    else dgv1.Rows[rowno].Cells[2].Value = dtPName.Rows[0]["PrdMRP"].ToString();
                                }
                                else dgv1.Rows[rowno].Cells[2].Value = dtPName.Rows[0]["PrdMRP"].ToString();
                            }
                            else
                            {
                                if (GeneralClass.DiscCalcOnDBPrice)
                                {
                                    SQL = " Select * from mSchCustomer Where SchlCustCode='" + CodeParty + "' and  'PRDMETHOD'='" + CodePrd + "' and SchlSchCode ='" + "" + "' ";
                                    dtPI = GeneralClass.SelectionQuery(SQL);
                                    if (dtPI.Rows.Count > 0)
                                        dgv1.Rows[rowno].Cells[2].Value = dtPI.Rows[0]["SchlDBPrice"].ToString();
                                    else dgv1.Rows[rowno].Cells[2].Value = dtPName.Rows[0]["PrdDBPrice"].ToString();
                                }
                                else dgv1.Rows[rowno].Cells[2].Value = dtPName.Rows[0]["PrdDBPrice"].ToString();
                            }
                        }
                        else
                        {
                            if (GeneralClass.RetSalesMrpToCustomer == false)
                                dgv1.Rows[rowno].Cells[2].Value = dtPName.Rows[0]["PrdMRP"].ToString();
                            else
                            {
                                SQL = " Select * from mSchCustomer Where SchlCustCode='" + CodeParty + "' and  'PRDMETHOD'='" + CodePrd + "'  and SchlSchCode ='" + "" + "' ";
                                dtPI = GeneralClass.SelectionQuery(SQL);
                                if (dtPI.Rows.Count > 0)
                                    dgv1.Rows[rowno].Cells[2].Value = dtPI.Rows[0]["SchlMrp"].ToString();
                                else dgv1.Rows[rowno].Cells[2].Value = dtPName.Rows[0]["PrdMRP"].ToString();
                            }
                        }
                        // Focus goes to the serial column (9) only when barcode search on serial
                        // numbers is on and the product needs serials. Otherwise it goes to
                        // quantity (4). Rows[0] throws if the component has no ledger rows.
                        if (GeneralClass.SearchByBarcodeInSaleOnSerialNoReqrd)
                        {
                            if (PrdSerNoReq == "True") dgvBatchDetails.CurrentCell = dgvBatchDetails.Rows[0].Cells[9];
                            else dgvBatchDetails.CurrentCell = dgvBatchDetails.Rows[0].Cells[4];
                        }
                        else dgvBatchDetails.CurrentCell = dgvBatchDetails.Rows[0].Cells[4];
                        pnlBatch.Visible = true;
                        dgvBatchDetails.Focus();
                        // The first batch is ticked with quantity 1 if it is not already ticked,
                        // so a line always leaves with one unit of that batch.
                        if ((bool)dgvBatchDetails.Rows[0].Cells[0].Value != true)
                        {
                                dgvBatchDetails.Rows[0].Cells[0].Value = true;
                                dgvBatchDetails.Rows[0].Cells[4].Value = 1;
                        }
                        if (dgvBatchDetails.Rows.Count >= 0)
                        {
                            // The line takes batch, expiry and mfg from the first batch row.
                            dgv1.Rows[rowno].Cells[5].Value = dgvBatchDetails.Rows[0].Cells[1].Value.ToString();
                            dgv1.Rows[rowno].Cells[6].Value = dgvBatchDetails.Rows[0].Cells[2].Value.ToString();
                            dgv1.Rows[rowno].Cells[7].Value = dgvBatchDetails.Rows[0].Cells[3].Value.ToString();
                            if (Convert.ToDecimal(dgvBatchDetails.Rows[0].Cells[5].Value) > 0)
                            {
                                dgv1.Rows[rowno].Cells[8].Value = "PUR";
                            }
                            else dgv1.Rows[rowno].Cells[8].Value = "OP";
                        }

                        // Starts the line's amount, discount, tax and reference columns at 0 or
                        // empty, so values left from a previous line are not carried over.
                        dgv1.Rows[rowno].Cells[16].Value = "";
                        dgv1.Rows[rowno].Cells[4].Value = 1;

                        dgv1.Rows[rowno].Cells[17].Value = 0;
                        dgv1.Rows[rowno].Cells[18].Value = 0;
                        dgv1.Rows[rowno].Cells[19].Value = 0;
                        dgv1.Rows[rowno].Cells[20].Value = 0;
                        dgv1.Rows[rowno].Cells[21].Value = "";
                        dgv1.Rows[rowno].Cells[22].Value = "";
                        dgv1.Rows[rowno].Cells[23].Value = "";
                        dgv1.Rows[rowno].Cells[24].Value = "";

                        dgv1.Rows[rowno].Cells[25].Value = 0;
                        dgv1.Rows[rowno].Cells[26].Value = 0;
                        dgv1.Rows[rowno].Cells[27].Value = 0;
                        dgv1.Rows[rowno].Cells[28].Value = 0;
                        dgv1.Rows[rowno].Cells[29].Value = 0;
                        dgv1.Rows[rowno].Cells[33].Value = 0;
                        dgv1.Rows[rowno].Cells[48].Value = "";
                        dgv1.Rows[rowno].Cells[49].Value = "";
                        dgv1.Rows[rowno].Cells[50].Value = "";
                        dgv1.Rows[rowno].Cells[51].Value = "";
                        dgv1.Rows[rowno].Cells[60].Value = "";
                        dgv1.Rows[rowno].Cells[57].Value = "0";
                        dgv1.Rows[rowno].Cells[59].Value = 0;
                        // First locking pass. Most of these cells are locked again after the
                        // amounts are set below.
                        dgv1.Rows[rowno].Cells[0].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[2].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[5].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[6].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[7].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[56].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[8].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[9].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[10].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[11].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[12].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[13].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[14].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[15].ReadOnly = true;

                        dgv1.Rows[rowno].Cells[17].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[18].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[19].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[20].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[21].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[22].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[23].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[24].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[25].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[26].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[27].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[28].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[29].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[48].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[49].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[50].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[51].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[59].ReadOnly = true;

                        dgv1.Rows[rowno].Cells[30].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[31].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[32].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[33].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[34].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[60].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[57].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[58].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[3].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[35].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[36].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[37].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[38].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[39].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[40].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[41].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[42].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[43].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[44].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[45].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[46].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[16].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[52].ReadOnly = true;

                        dgv1.CurrentCell = dgv1.Rows[rowno].Cells[0];
                        decimal amt;
                        try
                        {
                            // Item type is the current tax-wise selection unless dtSal has a Party
                            // column and the party combo is empty. That case, or any exception
                            // such as a missing current row, gives "NO ITEM TYPE".
                            if (dtSal.Columns.Contains("Party") == false) dgv1.CurrentRow.Cells[56].Value = GeneralClass.TaxWiseSelection;
                            else if (PartyComboBox.Text != "") dgv1.CurrentRow.Cells[56].Value = GeneralClass.TaxWiseSelection;
                            else dgv1.CurrentRow.Cells[56].Value = "NO ITEM TYPE";
                        }
                        catch (Exception)
                        {
                            dgv1.CurrentRow.Cells[56].Value = "NO ITEM TYPE";
                        }

                        // Cell 57 was set to "0" above, so amt is 0. calculateAmt then sets TaxTot
                        // and ExcTot to 0, and cells 58 and 10 show "0" after Math.Round(0, 2).
                        amt = Convert.ToDecimal(dgv1.CurrentRow.Cells[57].Value);
                        calculateAmt(amt);
                        dgv1.CurrentRow.Cells[58].Value = Math.Round(TaxTot, 2).ToString();
                        dgv1.CurrentRow.Cells[10].Value = Math.Round(ExcTot, 2).ToString();
                        dgv1.Refresh();

                        // Unlocking the row clears the row-level lock, and the lines after it lock
                        // each cell again. Net effect: only column 3, locked in the first pass, is
                        // left editable.
                        dgv1.Rows[rowno].ReadOnly = false;
                        dgv1.Rows[rowno].Cells[0].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[1].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[2].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[3].ReadOnly = false;
                        dgv1.Rows[rowno].Cells[4].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[5].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[6].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[7].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[8].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[9].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[10].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[11].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[12].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[13].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[14].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[15].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[16].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[17].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[18].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[19].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[20].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[21].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[22].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[23].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[24].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[25].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[26].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[27].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[28].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[29].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[30].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[31].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[32].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[33].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[34].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[35].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[36].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[37].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[38].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[39].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[40].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[41].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[42].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[43].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[44].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[45].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[46].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[47].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[48].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[49].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[50].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[51].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[52].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[53].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[54].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[55].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[30].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[31].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[32].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[33].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[51].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[52].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[53].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[56].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[57].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[58].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[59].ReadOnly = true;
                        dgv1.Rows[rowno].Cells[60].ReadOnly = true;

                        // Moves to the next grid row for the next component. The name fields are
                        // cleared so the next pass starts without them.
                        rowno = rowno + 1;
                        Pname = ""; Pplace = ""; PrdName = "";
                    });
        } 
    }
}
