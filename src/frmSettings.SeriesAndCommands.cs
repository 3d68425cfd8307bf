/*
 * Manages document numbering series and the general settings switches for the current company and
 * financial year. RefreshSeries clears the series inputs, proposes the next series code and
 * reloads the grid. A double-click on a grid row loads that row for deletion, while the save and
 * delete routines write mSeriesSub rows through SQL built by string concatenation. The StatusCheck
 * field is the mode switch they share: false allows saving a new series and true allows deleting
 * the loaded one. btnGenSave_Click turns every general-settings checkbox into a 1 or 0 and writes
 * them all to mCtrl in one UPDATE.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// Jet OLE DB connection to Products.xls in the startup folder; HDR=NO makes the first
        /// sheet row read as data rather than as column names.
        /// </summary>
        string con = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Products.xls;Extended Properties='Excel 3.0;HDR=NO;'";
        /// <summary>
        /// False means the series inputs hold a new entry and true means a grid row was loaded by
        /// double-click. SaveSeries runs only when it is false, and DeleteSeries only when it is
        /// true. RefreshSeries sets it back to false.
        /// </summary>
        bool StatusCheck = false;
        /// <summary>
        /// Shared scratch buffer for SQL text, overwritten by fillSeriesGrid, SaveSeries,
        /// DeleteSeries, txtsName_Leave and btnGenSave_Click, so its content is valid only until
        /// the next of these runs.
        /// </summary>
        string SQL = String.Empty;
        string OtherCompIdForImport = "";
        string CashLedgerCode = "", CardLedgerCode = "", PaytmLedgerCode = "", DutiesAndTaxLedgerCode = "";



        DataTable dtExpLedgers = null, dtBranchImport = null, dtTaxMasterImport = null, dtPurchaseTaxLedger = null, dtSalesLedger = null, dtExpCreditrLedgers = null;
        string RoundOffCode = "", DiscountCode = "", MamulLdgCodePaid = "", MamulLdgCodeRecd = "", AdhibharWrbLedgerCode = "", AssessmentWrbLedgerCode = "", VasuliPurcLdgCode = "", FreightPurcLdgCode = "",
            BookingFreightOwnSalesAcgCode = "", ExpLdgCodeForOwnVehAllExp = "", DeductionLdgCodeForChallanIssue = "", BookingFreightSalesLdgCodeForBillNotReqrd = "", TrasferAcForChallanIssueToNextTransport = "", StoreCodeRepDef = "";

        DataTable dtBillByBill = null, dtStoresForReplDef = null;
        OleDbTransaction OlTrSave = null;
        List<string> LstTables = new List<string>();
        private System.ComponentModel.IContainer components = null;

        public frmSettings(){
            InitializeComponent();
        }
        /// <summary>
        /// Keyboard shortcuts are handled here, before the focused control sees the key. A matched
        /// combination returns true so the control never receives it, and any other key goes to the
        /// base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData){
            switch (keyData){
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.S: SAVE(); break;
                case Keys.Control | Keys.M: MODIFY(); break;
                case Keys.Control | Keys.D: DELETE(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.L: LIST(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example A'B becomes A''B.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Binds the seven series columns of the current company and year to dgvSeries. The header
        /// setup and dgvSeries_CellDoubleClick both address columns by position 0 to 6, so the
        /// select list order must stay as it is.
        /// </summary>
        void fillSeriesGrid(){
            SQL = " Select sSerCode,sType,sName,sPrefix,sSuffix,sStarting,sPreview from mSeriesSub where CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            System.Data.DataTable dt = new System.Data.DataTable();
            // The empty table created on the line above is replaced by the query result.
            dt = GeneralClass.SelectionQuery(SQL);
            dgvSeries.DataSource = dt;
            dgvSeries.Columns[0].HeaderText = "Code"; dgvSeries.Columns[0].Width = 70;
            dgvSeries.Columns[1].HeaderText = "Type"; dgvSeries.Columns[1].Width = 150;
            dgvSeries.Columns[2].HeaderText = "Name"; dgvSeries.Columns[2].Width = 150;
            dgvSeries.Columns[3].HeaderText = "Prefix"; dgvSeries.Columns[3].Width = 60;
            dgvSeries.Columns[4].HeaderText = "Suffix"; dgvSeries.Columns[4].Width = 60;
            dgvSeries.Columns[5].HeaderText = "StartNo"; dgvSeries.Columns[5].Width = 60;
            dgvSeries.Columns[6].HeaderText = "Preview"; dgvSeries.Columns[6].Width = 200;
        }

        #region - RefreshSeriesForm -


        /// <summary>
        /// Resets the series inputs to new-entry mode, proposes the next SER code and reloads the
        /// grid, both at startup and after each save or delete.
        /// </summary>
        void RefreshSeries()
        {
            StatusCheck = false;
            // Stays 1 when the query returns no rows, which would give SER1.
            float GetMaxSerCode = 1;
            OleDbDataReader dr = null;
            txtPrefix.Text = "";
            txtPreview.Text = "";
            txtStartNo.Text = "";
            txtSuffix.Text = "";
            cbDigit.Text = "";
            cbType.SelectedIndex = 0;
            cbType.Text = "";

            try
            {
                // There is no WHERE clause, so the maximum is taken across every company and year,
                // and max compares the codes as text. For example, if the greatest code is
                // SER10007, right gives 10007 and the next code becomes SER10008.
                string sql = " Select right(max(sSerCode),5) from mSeriesSub ";

                OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
                cmd.CommandType = CommandType.Text;
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (dr.IsDBNull(0))
                        {
                            // An empty table makes max return null, so numbering starts at
                            // SER10001.
                            GetMaxSerCode = 10001;
                        }
                        else
                        {
                            // If the last five characters are not numeric, this throws: the
                            // message is shown and txtCode keeps its earlier text because the
                            // assignment below is skipped.
                            GetMaxSerCode = Convert.ToSingle(dr.GetValue(0).ToString());
                            GetMaxSerCode = GetMaxSerCode + 1;
                        }
                    }
                }
                txtCode.Text = "SER" + GetMaxSerCode.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The reader is closed in every case before fillSeriesGrid runs another query, so
                // the shared connection is not left with an open reader.
                if (dr != null)
                    dr.Close();
            }
            // The grid reloads even after the code lookup failed.
            fillSeriesGrid();
        }
        #endregion

        #region - ValidationInSeries -
        /// <summary>
        /// Rejects an unsuitable new series by throwing an exception whose message SaveSeries
        /// shows. The two duplicate lookups run before the empty and length checks.
        /// </summary>
        private void ValidationInSeries()
        {
            bool status;
            string chk;
            // Both lookups filter on CompId only, so a preview or prefix/suffix/digit combination
            // used in any financial year of the company blocks the new series.
            chk = " Select sPreview from mSeriesSub Where sPreview='" + QuoteSafe(txtPreview.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
            status = GeneralClass.DataCheck(chk);
            if (status == true)
                throw new Exception("This Series already available");
            chk = " Select sPreview from mSeriesSub Where sPrefix='" + QuoteSafe(txtPrefix.Text.Trim()) + "' and sSuffix='" + QuoteSafe(txtSuffix.Text.Trim()) + "' and  sDigit='" +
                QuoteSafe(cbDigit.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
            status = GeneralClass.DataCheck(chk);
            if (status == true)
                throw new Exception("Series With This Prefix & Suffix Already Available");
            if (txtPreview.Text.Trim() == "")
                throw new Exception("Check Preview");
            // Length is measured on the untrimmed text, so surrounding spaces count toward the
            // 20-character limit.
            if (txtPreview.Text.ToString().Length > 20)
                throw new Exception("Length of Preview Can't Exceed 20 Character");
            if (txtStartNo.Text.Trim() == "")
                throw new Exception("Check Start No.");
            // Non-numeric text makes Convert.ToDecimal throw a FormatException, which also reaches
            // the user through SaveSeries. Only exactly zero is refused here.
            if (Convert.ToDecimal(txtStartNo.Text) == 0)
                throw new Exception("Check Start No. Should be > 0 ");
        }
        #endregion

        #region - SaveSeries -
        /// <summary>
        /// Saves a new series only in new-entry mode and after confirmation. It refuses a series
        /// whose type and name match, then validates, inserts and refreshes; every exception,
        /// validation messages included, ends in the warning box below.
        /// </summary>
        private void SaveSeries()
        {
            try
            {
                if (StatusCheck == false)
                {
                    DialogResult result = MessageBox.Show("Are you sure to Save SERIES ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Comparison is on trimmed, upper-cased text, so type Sale and name " SALE
                        // " count as the same and are refused.
                        if (cbType.Text.Trim().ToUpper().CompareTo(txtsName.Text.Trim().ToUpper()) != 0)
                        {
                            ValidationInSeries();
                            decimal StartNo = Convert.ToDecimal(txtStartNo.Text);
                            // The values are positional, so their order must match the table's
                            // column order. The start number is written with the invariant culture
                            // so its decimal separator is always a period, whatever the regional
                            // settings.
                            SQL = " Insert into mSeriesSub values ('" + GeneralClass.CompID + "','" + QuoteSafe(txtCode.Text) + "', '" + QuoteSafe(cbType.Text.Trim()) + "','" + QuoteSafe(txtsName.Text.Trim()) + "', '" + QuoteSafe(txtPrefix.Text.Trim()) + "', '" + QuoteSafe(txtSuffix.Text.Trim()) + "','" + QuoteSafe(cbDigit.Text) + "', " + StartNo.ToString(CultureInfo.InvariantCulture) + ", '" + QuoteSafe(txtPreview.Text.Trim()) + "', '" + GeneralClass.FnYrCode + "')";
                            InsUpDeleCall(SQL);
                            MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Refreshing clears the inputs and proposes the next code for another
                            // entry.
                            RefreshSeries();
                        }
                        else
                            MessageBox.Show("Name & Type Can not be Same", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region - DeleteSeries -
        /// <summary>
        /// Deletes the series loaded by double-click, but only if no party-ledger row uses the
        /// series name as its transaction type in this company.
        /// </summary>
        private void DeleteSeries()
        {
            if (StatusCheck == true)
            {
                DialogResult result = MessageBox.Show("Are you sure to Delete ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    string chk;
                    bool status;
                    // This check covers every financial year of the company, while the delete
                    // below removes the row only for the current year.
                    chk = "Select PLTranType from tPartyLedger where PLTranType='" + QuoteSafe(txtsName.Text) + "' and CompId='" + GeneralClass.CompID + "' ";
                    status = GeneralClass.DataCheck(chk);
                    if (status == false)
                    {
                        SQL = " Delete from mSeriesSub where sSerCode= '" + QuoteSafe(txtCode.Text) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        // The DELETE statement is sent through SelectionQuery and its result is
                        // ignored.
                        SelectionQuery(SQL);
                        MessageBox.Show("Series Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        RefreshSeries();
                    }
                    else
                        MessageBox.Show("Transactions Exists Can't Delete", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion

        #region - RefreshForm -
        /// <summary>
        /// Reloads every settings area of the form. Only RefreshAccounts is wrapped, so its failure
        /// shows an Error in Accounts box and the remaining refreshes still run; an exception from
        /// any other call stops the sequence there.
        /// </summary>
        public void RefreshForm()
        {

            fillStoreForReplacementDefault();

            fillCompany();
            RefreshSeries();
            RefreshGen();
            RefreshKeys();
            try
            {
                RefreshAccounts();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in Accounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshTrans();
            RefreshFinYears();
            RefreshSMS();
            RefreshOther();
            RefreshOther2();
            RefreshOther3();

            RefreshTrans2();
            RefreshTrans3();
            RefreshImports();

            // The tbPg control is hidden after every refresh.
            tbPg.Visible = false;
        }
        #endregion

        #region - SAVE -
        /// <summary>
        /// SAVE, MODIFY, DELETE, LIST, SHOW and PRINT have empty bodies here, so their shortcuts do
        /// nothing. Series and settings are saved through btnSave_Click and btnGenSave_Click.
        /// </summary>
        public void SAVE() { }
        #endregion

        #region - MODIFY -
        public void MODIFY() { }
        #endregion

        #region - DELETE -
        public void DELETE() { }
        #endregion

        #region - CLOSE -
        /// <summary>
        /// Called by Ctrl+X and at the end of btnGenSave_Click.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }
        #endregion

        #region - LIST -
        public void LIST() { }
        #endregion

        #region - SHOW -
        public void SHOW() { }
        #endregion

        #region - PRINT -
        public void PRINT() { }
        #endregion

        /// <summary>
        /// Limits the start number to as many characters as the chosen digit count; for example, 5
        /// allows at most five characters. Empty or non-numeric text throws, the message is shown,
        /// and MaxLength keeps its earlier value.
        /// </summary>
        private void cbDigit_Leave(object sender, EventArgs e)
        {
            try
            {
                txtStartNo.MaxLength = (Int16)Convert.ToInt16(cbDigit.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds the preview of the first number as prefix, zero padding up to the digit count,
        /// start number and suffix. For example, prefix INV/, digit count 5, start 12 and suffix /A
        /// give 5 - 2 = 3 zeros and INV/00012/A. If the digit count is not an integer, the preview
        /// is left unchanged.
        /// </summary>
        private void txtStartNo_Leave(object sender, EventArgs e)
        {
            int TxtLen = 0;
            int TxtDigit = 0;
            TxtLen = txtStartNo.Text.Trim().Length;
            if (!int.TryParse(cbDigit.Text.Trim(), out TxtDigit))
                return;
            // The difference between the digit count and the typed length is the number of zeros
            // to insert.
            switch (TxtDigit - TxtLen)
            {
                case 0: txtPreview.Text = txtPrefix.Text + txtStartNo.Text + txtSuffix.Text; break;
                case 1: txtPreview.Text = txtPrefix.Text + "0" + txtStartNo.Text + txtSuffix.Text; break;
                case 2: txtPreview.Text = txtPrefix.Text + "00" + txtStartNo.Text + txtSuffix.Text; break;
                case 3: txtPreview.Text = txtPrefix.Text + "000" + txtStartNo.Text + txtSuffix.Text; break;
                case 4: txtPreview.Text = txtPrefix.Text + "0000" + txtStartNo.Text + txtSuffix.Text; break;
                case 5: txtPreview.Text = txtPrefix.Text + "00000" + txtStartNo.Text + txtSuffix.Text; break;
                case 6: txtPreview.Text = txtPrefix.Text + "000000" + txtStartNo.Text + txtSuffix.Text; break;
                // A start number longer than the digit count, or padding of more than six zeros,
                // falls here. The preview keeps prefix and suffix, as GeneralClass.makeSeries does.
                default: txtPreview.Text = txtPrefix.Text + (TxtDigit - TxtLen > 0 ? new string('0', TxtDigit - TxtLen) : "") + txtStartNo.Text + txtSuffix.Text; break;
            }
        }
        /// <summary>
        /// Loads the double-clicked row into the inputs and switches to delete mode, unless a
        /// party-ledger transaction number equals the row's preview. In that case the error is
        /// shown and RefreshSeries clears the inputs, leaving StatusCheck false.
        /// </summary>
        private void dgvSeries_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no data to load.
            if (e.RowIndex < 0)
                return;
            txtCode.Text = dgvSeries.Rows[e.RowIndex].Cells[0].Value.ToString();
            cbType.Text = dgvSeries.Rows[e.RowIndex].Cells[1].Value.ToString();
            txtsName.Text = dgvSeries.Rows[e.RowIndex].Cells[2].Value.ToString();
            txtPrefix.Text = dgvSeries.Rows[e.RowIndex].Cells[3].Value.ToString();
            txtSuffix.Text = dgvSeries.Rows[e.RowIndex].Cells[4].Value.ToString();
            txtStartNo.Text = dgvSeries.Rows[e.RowIndex].Cells[5].Value.ToString();
            txtPreview.Text = dgvSeries.Rows[e.RowIndex].Cells[6].Value.ToString();
            string sql = "select PLTranNo from tPartyLedger where CompId='" + GeneralClass.CompID + "' order by PLTranNo";
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            OleDbDataAdapter oda = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            oda.Fill(ds);
            DataTable dt = new DataTable();
            // Fill names its first table Table, and the DataTableCollection lookup matches this
            // name without regard to case when no exact match exists.
            dt = ds.Tables["table"];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // An exact match means a transaction already carries the series' first number, so
                // the series counts as in use.
                if (dgvSeries.CurrentRow.Cells[6].Value.ToString().CompareTo(dt.Rows[i][0].ToString()) == 0)
                {
                    MessageBox.Show("Transactions Exist of '" + cbType.Text + "' ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvSeries.Focus();
                    RefreshSeries();
                    return;
                }
            }
            // Delete mode is entered only when no transaction number matched, and SaveSeries is
            // then blocked until RefreshSeries runs.
            StatusCheck = true;
        }
        /// <summary>
        /// Warns when the typed name already exists among the current year's series and returns
        /// focus to the name box. Saving is not blocked by this, and ValidationInSeries does not
        /// check the name.
        /// </summary>
        private void txtsName_Leave(object sender, EventArgs e)
        {
            SQL = " Select sName from mSeriesSub where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  Order by sName ";
            DataTable dt = new DataTable();
            dt = SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // CompareTo is culture-sensitive and case-sensitive here, so names differing only
                // in case are not reported.
                if (txtsName.Text.Trim().CompareTo(dt.Rows[i][0].ToString().Trim()) == 0)
                {
                    MessageBox.Show("Series already exist of '" + cbType.Text + "' ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtsName.Focus();
                    return;
                }
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSeries();
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            DeleteSeries();
        }
        /// <summary>
        /// The freeze date gets the financial-year end as its default before RefreshForm loads the
        /// settings.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            this.Top = 4;
            this.Left = 65;
            dtpDataFreezUpto.Value = GeneralClass.FinyrEnd;
            RefreshForm();
        }
        /// <summary>
        /// Saves the general settings of the current company and year: each checkbox becomes 1 when
        /// checked and 0 otherwise. Nothing is written until Near Expiry Days parses.
        /// </summary>
        private void btnGenSave_Click(object sender, EventArgs e)
        {
            int MultiSeries;
            if (chbMultiSeries.Checked)
                MultiSeries = 1;
            else
                MultiSeries = 0;
            int AdditionalTax;
            if (chbAdditionalTax.Checked)
                AdditionalTax = 1;
            else
                AdditionalTax = 0;
            int ProductCode;
            if (chbProductCode.Checked)
                ProductCode = 1;
            else
                ProductCode = 0;
            int SaleBillAutoRound;
            if (chbAutoRoundSale.Checked)
                SaleBillAutoRound = 1;
            else
                SaleBillAutoRound = 0;
            int BackDateBillingAllow;
            if (chbBackDateBilling.Checked)
                BackDateBillingAllow = 1;
            else
                BackDateBillingAllow = 0;
            int TinCheckReqrd;
            if (chbTinCheckReqrd.Checked)
                TinCheckReqrd = 1;
            else
                TinCheckReqrd = 0;
            int DLNoCheckReqrd;
            if (chbDLCheckReqrd.Checked)
                DLNoCheckReqrd = 1;
            else
                DLNoCheckReqrd = 0;
            int MultiStoreReqrd;
            if (chbMuliStoreReqrd.Checked)
                MultiStoreReqrd = 1;
            else
                MultiStoreReqrd = 0;
            int DivisionMktReqrd;
            if (chbDivisionMktReqrd.Checked)
                DivisionMktReqrd = 1;
            else
                DivisionMktReqrd = 0;
            int ProdModeReqrd;
            if (chbProdModeReqrd.Checked)
                ProdModeReqrd = 1;
            else
                ProdModeReqrd = 0;
            int ProdTypeReqrd;
            if (chbProdTypeReqrd.Checked)
                ProdTypeReqrd = 1;
            else
                ProdTypeReqrd = 0;
            int ScheduleReqrd;
            if (chbScheduleReqrd.Checked)
                ScheduleReqrd = 1;
            else
                ScheduleReqrd = 0;
            int NarcoticReqrd;
            if (chbNarcoticReqrd.Checked)
                NarcoticReqrd = 1;
            else
                NarcoticReqrd = 0;
            int MfgDateReqrd;
            if (chbMfgDateReqrd.Checked)
                MfgDateReqrd = 1;
            else
                MfgDateReqrd = 0;
            int GenericReqrd;
            if (chbGenericReqrd.Checked)
                GenericReqrd = 1;
            else
                GenericReqrd = 0;
            int SecondUnitReqrd;
            if (chbSecondUnitReqrd.Checked)
                SecondUnitReqrd = 1;
            else
                SecondUnitReqrd = 0;
            int NegativeStockReqrd;
            if (chbNegativeReqrd.Checked)
                NegativeStockReqrd = 1;
            else
                NegativeStockReqrd = 0;
            int MRReqrd;
            if (chbMrReqrd.Checked)
                MRReqrd = 1;
            else
                MRReqrd = 0;
            int AutoBatchReqrd;
            if (chbAutoBatchReqrd.Checked)
                AutoBatchReqrd = 1;
            else
                AutoBatchReqrd = 0;
            int AskPrintDetailReqrd;
            if (chbAskPrintDetailReqrd.Checked)
                AskPrintDetailReqrd = 1;
            else
                AskPrintDetailReqrd = 0;
            int ConversionReqrd;
            if (chbConversionReqrd.Checked)
                ConversionReqrd = 1;
            else
                ConversionReqrd = 0;
            int CaseCalcAutoReqrd;
            if (chbCaseCalcAutoReqrd.Checked)
                CaseCalcAutoReqrd = 1;
            else
                CaseCalcAutoReqrd = 0;
            int SerialNosReqrd;
            if (chbSerialNosReqrd.Checked)
                SerialNosReqrd = 1;
            else
                SerialNosReqrd = 0;
            int DiscInRsReqrd;
            if (chbDiscInRsReqrd.Checked)
                DiscInRsReqrd = 1;
            else
                DiscInRsReqrd = 0;
            int TradeRateReqrd;
            if (chbTradeRateReqrd.Checked)
                TradeRateReqrd = 1;
            else
                TradeRateReqrd = 0;
            int JointMastersReqrd;
            if (chbJointMastersReqrd.Checked)
                JointMastersReqrd = 1;
            else
                JointMastersReqrd = 0;
            int DirectPrintReqrd;
            if (chbDirectPrintReqrd.Checked)
                DirectPrintReqrd = 1;
            else
                DirectPrintReqrd = 0;
            int MrpEditableReqrd;
            if (chbMrpEditableReqrd.Checked)
                MrpEditableReqrd = 1;
            else
                MrpEditableReqrd = 0;
            int BundleReqrd;
            if (chbBundleReqrd.Checked)
                BundleReqrd = 1;
            else
                BundleReqrd = 0;
            int ReOrderOnEnteredQtyReqrd;
            if (chbReOrderOnEnteredQtyReqrd.Checked)
                ReOrderOnEnteredQtyReqrd = 1;
            else
                ReOrderOnEnteredQtyReqrd = 0;
            int TptBillingWeightWise;
            if (chbTptBillingWeightWise.Checked)
                TptBillingWeightWise = 1;
            else
                TptBillingWeightWise = 0;

            int OtherAfterTaxCalc;
            if (chbOtherAfterTaxCalc.Checked)
                OtherAfterTaxCalc = 1;
            else
                OtherAfterTaxCalc = 0;
            int ShortCutMenuReqrd;
            if (chbShortCutMenuReqrd.Checked)
                ShortCutMenuReqrd = 1;
            else
                ShortCutMenuReqrd = 0;
            int MultiSeriesReqrdPurchase;
            if (chbMultiSeriesReqrdPurchase.Checked)
                MultiSeriesReqrdPurchase = 1;
            else
                MultiSeriesReqrdPurchase = 0;
            int PartyWiseTypeWiseRateReqrd;
            if (chbPartyWiseTypeWiseRateReqrd.Checked)
                PartyWiseTypeWiseRateReqrd = 1;
            else
                PartyWiseTypeWiseRateReqrd = 0;
            int FreeQtyReqrdInPurchase;
            if (chbFreeQtyReqrdInPurchase.Checked)
                FreeQtyReqrdInPurchase = 1;
            else
                FreeQtyReqrdInPurchase = 0;
            int FreeQtyReqrdInSale;
            if (chbFreeQtyReqrdInSale.Checked)
                FreeQtyReqrdInSale = 1;
            else
                FreeQtyReqrdInSale = 0;
            int ProductWiseDiscInPurchase;
            if (chbProductWiseDiscInPurchase.Checked)
                ProductWiseDiscInPurchase = 1;
            else
                ProductWiseDiscInPurchase = 0;
            int ProductWiseDiscInSale;
            if (chbProductWiseDiscInSale.Checked)
                ProductWiseDiscInSale = 1;
            else
                ProductWiseDiscInSale = 0;
            int MrpReqrdInPurchase;
            if (chbMrpReqrdInPurchase.Checked)
                MrpReqrdInPurchase = 1;
            else
                MrpReqrdInPurchase = 0;
            int MrpReqrdInSale;
            if (chbMrpReqrdInSale.Checked)
                MrpReqrdInSale = 1;
            else
                MrpReqrdInSale = 0;
            int BatchNoMaxReqrd;
            if (chbBatchNoMaxReqrd.Checked)
                BatchNoMaxReqrd = 1;
            else
                BatchNoMaxReqrd = 0;
            int VoucherEntryTypeReqrd;
            if (chbVoucherEntryTypeReqrd.Checked)
                VoucherEntryTypeReqrd = 1;
            else
                VoucherEntryTypeReqrd = 0;
            int CashNegativeInPaymentReqrd;
            if (chbCashNegativeInPaymentReqrd.Checked)
                CashNegativeInPaymentReqrd = 1;
            else
                CashNegativeInPaymentReqrd = 0;
            int StockIssuePartyLedgerEffectReqrd;
            if (chbStockIssuePartyLedgerEffectReqrd.Checked)
                StockIssuePartyLedgerEffectReqrd = 1;
            else
                StockIssuePartyLedgerEffectReqrd = 0;
            int StockEffectInStockIssueReqrd;
            if (chbStockEffectInStockIssueReqrd.Checked)
                StockEffectInStockIssueReqrd = 1;
            else
                StockEffectInStockIssueReqrd = 0;
            int ReceiptOtherReqrd;
            if (chbReceiptOtherReqrd.Checked)
                ReceiptOtherReqrd = 1;
            else
                ReceiptOtherReqrd = 0;
            int SaleDetailOnRetailReqrd;
            if (chbSaleDetailOnRetailReqrd.Checked)
                SaleDetailOnRetailReqrd = 1;
            else
                SaleDetailOnRetailReqrd = 0;
            int CalculationTypeReqrd;
            if (chbCalculationTypeReqrd.Checked)
                CalculationTypeReqrd = 1;
            else
                CalculationTypeReqrd = 0;

            int PurcBillAutoRoundReqrd;
            if (chbPurcBillAutoRoundReqrd.Checked)
                PurcBillAutoRoundReqrd = 1;
            else
                PurcBillAutoRoundReqrd = 0;

            int ExciseEditableInPurcReqrd;
            if (chbExciseEditableInPurcReqrd.Checked)
                ExciseEditableInPurcReqrd = 1;
            else
                ExciseEditableInPurcReqrd = 0;

            decimal NearExpiryDays;
            // Parsing follows the current culture; an invalid value shows the warning and returns
            // before any update.
            if (!decimal.TryParse(txtNearExpiryDays.Text.Trim(), out NearExpiryDays))
            {
                MessageBox.Show("Check Near Expiry Days", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // One UPDATE writes every flag together with the combo-box texts, escaped with
            // QuoteSafe. Both freeze dates are written as yyyy-MM-dd text and Near Expiry Days in
            // invariant format. Only the row of the current company and year changes.
            SQL = " Update mCtrl set  MultiSeries=" + MultiSeries + ", AdditionalTax=" + AdditionalTax + ", ProductCode=" + ProductCode +
                ", SaleBillAutoRound=" + SaleBillAutoRound  + ", BackDateBillingAllow=" + BackDateBillingAllow + ", TinCheckReqrd=" + TinCheckReqrd +
                ", DLNoCheckReqrd=" + DLNoCheckReqrd + ", MultiStoreReqrd =" + MultiStoreReqrd + ", DivisionMktReqrd=" + DivisionMktReqrd +
                ", ProdModeReqrd = " + ProdModeReqrd + ", ProdTypeReqrd=" + ProdTypeReqrd + ", ScheduleReqrd=" + ScheduleReqrd + 
                ", NarcoticReqrd=" + NarcoticReqrd + ",MfgDateReqrd=" + MfgDateReqrd + ",GenericReqrd=" + GenericReqrd +
                ",SecondUnitReqrd=" + SecondUnitReqrd + ",  NegativeStockReqrd=" + NegativeStockReqrd + ", MRReqrd=" + MRReqrd + 
                ", AutoBatchReqrd=" + AutoBatchReqrd + ", AskPrintDetailReqrd=" + AskPrintDetailReqrd + 
                ", ConversionReqrd=" + ConversionReqrd + ",  CaseCalcAutoReqrd=" + CaseCalcAutoReqrd + ", SerialNosReqrd=" + SerialNosReqrd +
                ",DiscInRsReqrd=" + DiscInRsReqrd + ", TradeRateReqrd=" + TradeRateReqrd + ", JointMastersReqrd=" + JointMastersReqrd +
                " , DirectPrintReqrd=" + DirectPrintReqrd + ", MrpEditableReqrd=" + MrpEditableReqrd + ", DefaultSaleType='" + QuoteSafe(cbInvoiceType.Text) + "', BundleReqrd=" + BundleReqrd +
                ",  SaleLastTranOf='" + QuoteSafe(cbSaleLastTranOf.Text) + "', ReOrderOnEnteredQtyReqrd=" + ReOrderOnEnteredQtyReqrd + ", TptBillingWeightWise=" + TptBillingWeightWise + 
                " , OtherAfterTaxCalc=" + OtherAfterTaxCalc + ", TptLedgerEntryOn='" + QuoteSafe(cbTptLedgerEntryOn.Text) + "', NearExpiryDays=" + NearExpiryDays.ToString(CultureInfo.InvariantCulture) +
                ",  DataFreezUpto='" + dtpDataFreezUpto.Value.ToString("yyyy-MM-dd") + "', ShortCutMenuReqrd=" + ShortCutMenuReqrd +
                " ,  BankFreezUpto='" + dtpBankFreezeUpto.Value.ToString("yyyy-MM-dd") + "', ServerNameReport='" + QuoteSafe(txtServerNameReport.Text) + "',  MultiSeriesReqrdPurchase=" + MultiSeriesReqrdPurchase +
                ", PartyWiseTypeWiseRateReqrd=" + PartyWiseTypeWiseRateReqrd + ", FreeQtyReqrdInPurchase=" + FreeQtyReqrdInPurchase + ", FreeQtyReqrdInSale=" + FreeQtyReqrdInSale + 
                ",  ProductWiseDiscReqrdInPurchase=" + ProductWiseDiscInPurchase + ", ProductWiseDiscReqrdInSale=" + ProductWiseDiscInSale + 
                ", MrpReqrdInPurchase=" + MrpReqrdInPurchase + ", MrpReqrdInSale=" + MrpReqrdInSale + 
                ",  BatchNoMaxReqrd=" + BatchNoMaxReqrd + ", VoucherEntryTypeReqrd=" + VoucherEntryTypeReqrd + ", CashNegativeInPaymentReqrd=" + CashNegativeInPaymentReqrd + 
                ", StockIssuePartyLedgerEffectReqrd=" + StockIssuePartyLedgerEffectReqrd + 
                ",  StockEffectInStockIssueReqrd=" + StockEffectInStockIssueReqrd + ", ReceiptOtherReqrd=" + ReceiptOtherReqrd + ", SaleDetailOnRetailReqrd=" + SaleDetailOnRetailReqrd + 
                ", CalculationTypeReqrd=" + CalculationTypeReqrd +
                ",  ShowLastTranInPurcOrderOf='" + QuoteSafe(cbShowLastTranInPurcOrderOf.Text) + "', PurcBillAutoRoundReqrd=" + PurcBillAutoRoundReqrd  +
                ", ExciseEditableInPurcReqrd=" + ExciseEditableInPurcReqrd + 
                "  Where CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The form closes after every successful update, so further changes need it to be
            // opened again.
            CLOSE();
        }
    }
}
