/*
 * Partial WinForms form for entering purchase bills and goods-receipt challans, holding the
 * per-bill state that its other parts share through instance fields. Keyboard shortcuts are routed
 * to the form's save, modify, delete, list, print and row actions, and to field and panel focus.
 * On load it resets and lays out the controls, may open a bill chosen elsewhere, and closes itself
 * for users without save rights. Helper methods load purchase series names, build the next inward
 * number for a series, list a party's unbilled challans, and re-save every bill of the current
 * year. AutoRound turns the summed bill totals into a whole-number grand total plus a rounding
 * amount.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        bool StatusCheck = false;
        string Pname = "";
        string Pplace = "";
        string PrdName = "";
        bool editingGridRow = false;
        bool flagModify = false;
        string CodeParty = "";
        string CodeTpt = "";
        int rowno = 0;
        decimal amount = 0;
        string CodePrd = "";
        int TaxNo = 0;
        int ExcNo = 0;
        int NoOfTaxes = 0;
        int NoOfExcise = 0;
        decimal TaxTot = 0;
        decimal ExcTot = 0;
        int rowcount = 0;
        string DateInward = "";
        string DateInvoice = "";
        string DateOrder = "";
        string DateChallan = "";
        string DateLR = "";
        string TaxCode = "";
        string ExciseCode = "";
        string FreightCode = "";
        string OtherCode = "";
        string MiscCode = "";
        string OwnerLdgCode = "";
        string AcTranType = "";
        string MfgByCode = "";
        decimal GovtDutyBL = 0;
        decimal GovtDutyLPL = 0;
        /// <summary>
        /// dtProdMast starts as an empty table, while the tables declared below start null.
        /// </summary>
        DataTable dtProdMast = new DataTable();
        bool AllLedgerSelect = false;
        bool dupliSeries = false;
        string SQL = string.Empty;
        string StrCode = string.Empty;
        protected string CodeExcise = "", CodeTax = "";
        protected string Mfg = "";
        protected string Exp = "";
        protected string DiscCode = "";
        protected string RoffCode = "";
        protected string BalType = "";
        string PrdSerNoReq = "";

        bool PpdChanged = false;

        /// <summary>
        /// These tables stay null until assigned, so reading their rows before that throws a
        /// NullReferenceException.
        /// </summary>
        DataTable dtTaxMasters = null;
        DataTable dtExcMasters = null;
        DataTable dtStores = null;
        DataTable dtCompanyMkt = null;
        DataTable dtCompanyMfg = null;
        DataTable dtLedgers = null;
        DataTable dtTransporter = null;
        DataTable dtPendingRep = null;
        DataTable dtBatchDet = null;
        DataTable dtOrderAdjust = null;
        DataTable dtLedgersOwner = null;

        /// <summary>
        /// Holds an OleDb transaction at form level rather than as a local variable.
        /// </summary>
        OleDbTransaction OlTrSave = null;
        bool RetCustMode = false;
        string RetCustAdd = "";
        string RetCustMob = "";

        bool MrpByePass = false;
        bool ProdCodeWiseSearch = false;
        bool AllBillsReSaveMode = false;
        bool EnterKeyPressedForPrint = false;

        int MsgRepWarrantyCard = 0;
        int MsgRepBillCopy = 0;
        int MsgRepServiceBuyRep = 0;
        int MsgRepDisttBillCopy = 0;
        int MsgRepBatteryTestReport = 0;

        string MsgRepDepositorName = "";
        string MsgRepReceiverName = "";

        bool PartySearchingStyle2 = false;

        double BatchCodeMaxNo = 10000000.0000001; // 1 CroRe


        decimal CostForBatchShow = 0;

        string CalcuType = "Exclusive";
        DataTable dtTcsTaxMas = null;
        string CodeTcs = "";

        bool PartyTextChangedReq = true;

        public frmPurchase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes through the ledger form types, so a double-click on a bill in either ledger
        /// reaches BillChhOpen on this form with that bill number.
        /// </summary>
        void starteventclickbutton()
        {
            frmPartyLedger.ClickFired += new frmPartyLedger.DoubleClickBtn(frmPartyLedger_ClickFired);
            frmProductLedger.ClickFired += new frmProductLedger.DoubleClickBtn(frmProductLedger_ClickFired);
        }

        private void frmProductLedger_ClickFired(string blno)
        {
            BillChhOpen(blno);
        }

        private void frmPartyLedger_ClickFired(string blno)
        {
            BillChhOpen(blno);
        }

        /// <summary>
        /// Each handled shortcut returns true, so the key is not passed on to the focused control.
        /// Keys with no case go to the base class, which keeps normal key handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case
            Keys.Control |
            Keys.S: this.SAVE(); break;
                case
            Keys.Control |
            Keys.M: this.MODIFY(); break;
                case
            Keys.Control |
            Keys.D: this.DELETE(); break;
                case
            Keys.Control |
            Keys.L: this.LIST(); break;
                case
            Keys.Control |
            Keys.X: this.CLOSE(); break;
                case
            Keys.Control |
            Keys.H: this.SHOW(); break;
                case
            Keys.Control |
            Keys.P: this.PRINT(); break;
                case
            Keys.Control |
            Keys.R: this.DelRow(); break;
                // Ctrl+B opens the entry-type panel only when the header reads "PURCHASE (GOODS
                // RECEIPT)". In any other mode it does nothing but still counts as handled.
                case
                Keys.Control | Keys.B:
                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                    {
                        pnlEntryType.Visible = true;
                        cbEntryType.Focus();
                    }
                    break;
                case
                Keys.End:
                    pnlBillDetails.Visible = true;
                    txtOrderNo.Focus();
                    dgvLastTranDetails.Visible = false;
                    dgvProductDetails.Visible = false;
                    lblCostWithMarginPer.Visible = false;
                    break;
                case
                Keys.F5: this.RefreshForm(); break;

                case
                Keys.Alt |
                Keys.L: txtParty.Focus(); break;

                case
                Keys.Alt |
                Keys.I: txtProduct.Focus(); break;

                case
                Keys.Alt |
                Keys.D: txtDiscountPer.Focus(); break;

                // The cash-discount panel opens only when cash discount on sale is enabled and the
                // company tax type is PROD.
                case
                Keys.Alt |
                Keys.O:
                    if (GeneralClass.CashDiscPerOnSaleReqrd == "True" && GeneralClass.CompTaxType == "PROD")
                    {
                        pnlDiscounts.Visible = true;
                        txtCashDiscPer.Focus();
                    }
                    break;

                // The break sits outside the if, so Alt+A is handled in every mode but shows
                // panel1 only in goods-receipt mode.
                case
                Keys.Alt |
                Keys.A:
                    if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                        panel1.Visible = true; break;

                case
                Keys.F12:
                    dgv1.Focus();
                    break;

                case
                Keys.PageUp:
                    btnOkSerialNoS.Focus();
                    break;

                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true; 
        }

        /// <summary>
        /// FormReset and ControlSetting run before the sizes below are set, so the fixed widths and
        /// heights are the ones that stay in effect.
        /// </summary>
        private void frmPurchase_Load(object sender, EventArgs e)
        {
            
            this.Left = 65;
            this.Top = 3;

            FormReset();
            ControlSetting();

            dgvLastTranDetails.Width = 1069;

            pnlOrder.Width = 1053;
            pnlOrder.Height = 261;

            dgvOrderDetails.Width = 1000;
            dgvOrderDetails.Height = 223;

            pnlLedger.Width = 939;
            pnlLedger.Height = 441;

            dgvPartyDetails.Width = 929;
            dgvPartyDetails.Height = 338;

            dgvProductDetails.Width = 852;

            pnlSerial.Width = 502;
            pnlSerial.Height = 287;

            pnlChallanToBill.Width = 373;
            pnlChallanToBill.Height = 287;

            pnlOtherCharges.Width = 676;
            pnlOtherCharges.Height = 221;

            tabConProdDetails.Width = 560;
            tabConProdDetails.Height = 271;

            // Under GST the excise grid is hidden and the tax grid is given a fixed height of 147.
            if (GeneralClass.TaxPattern == "GST")
            {
                dgvTaxDetails.Height = 147;
                dgvExciseDetails.Visible = false;
            }

            // When the form is opened by a double-click elsewhere, the purchase type is chosen
            // first, index 0 for "Invoice" and 1 otherwise, and then the requested bill is opened.
            if (GeneralClass.isfromDoubleclick == true)
            {
                if (GeneralClass.BillChallanMode == "Invoice")
                    cbPurcType.SelectedIndex = 0;
                else cbPurcType.SelectedIndex = 1;

                BillChhOpen(GeneralClass.BillChhNoForOpen);
            }


            DataRow dr = null;
            // Only the ADMIN user, compared without case and after trimming, skips the rights
            // check.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    // Single throws unless exactly one rights row matches this form's name, so a
                    // missing row or a duplicate row both count as not authorised, the same as
                    // OpSave being false.
                    dr = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                    if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");

                }
                catch (Exception exx)
                {
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + this.lblHeader.Text + "  !!! ", "WARNING !!! " + this.lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Hide();
                    // The form is hidden at once, and Close is queued with BeginInvoke so that it
                    // runs after the Load handler has returned.
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }

            }
        }

        private void dtpInvoiceDate_Leave(object sender, EventArgs e)
        {
            // A later invoice date only raises a warning and does not block entry. The replacement
            // sale date is copied from the invoice date either way.
            if (dtpInvoiceDate.Value > this.dtpInwardDate.Value)
                MessageBox.Show("Invoice Date Can't Greater than Receive Date", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.dtpSaleDateForRepl.Value = dtpInvoiceDate.Value;
        }

        /// <summary>
        /// The grand total is the items total minus bill discount, plus freight, other, misc, tax
        /// and excise. It is rounded to a whole number, and txtRound keeps the signed change.
        /// Convert.ToDecimal throws on empty or non-numeric text in any of these boxes.
        /// </summary>
        private void AutoRound()
        {
            this.txtGrand.Text = (Convert.ToDecimal(this.txtTotalAmount.Text) - Convert.ToDecimal(this.txtDiscountBill.Text) + Convert.ToDecimal(this.txtFreight.Text) + Convert.ToDecimal(this.txtOther.Text) + Convert.ToDecimal(this.txtMisc.Text) + Convert.ToDecimal(this.txtTax.Text) + Convert.ToDecimal(this.txtExcise.Text)).ToString();
            decimal FunVal = Convert.ToDecimal(this.txtGrand.Text);
            FunVal = Math.Round(FunVal, 2);
            // Convert.ToInt32 on a decimal rounds half to even, so 100.50 becomes 100 and 101.50
            // becomes 102.
            int SalAmt = Convert.ToInt32(FunVal);
            decimal Diff = Convert.ToDecimal(this.txtGrand.Text) - SalAmt;
            // After this step a positive Diff means the total was raised and a negative Diff means
            // it was lowered. For 100.70 the whole value is 101 and Diff is 0.30, and for 100.30
            // the whole value is 100 and Diff is -0.30.
            if (Diff < 0)
                Diff *= -1;
            else
            {
                if (Convert.ToDecimal(this.txtGrand.Text) > SalAmt)
                    Diff = SalAmt - Convert.ToDecimal(this.txtGrand.Text);
            }
            // This catches a half that ToInt32 rounded down to an even number. For 100.50 Diff is
            // -0.5, so round becomes 0.5 and the grand total is 101.
            if (Diff == Convert.ToDecimal(-0.5))
            {
                this.txtRound.Text = (Diff * (-1)).ToString();
                this.txtGrand.Text = (SalAmt + 1).ToString();
            }
            else if (Diff < Convert.ToDecimal(.50))
            {
                Diff = Math.Round(Diff, 2);
                this.txtRound.Text = (Diff).ToString();
                this.txtGrand.Text = SalAmt.ToString();
            }
            else
            {
                Diff = Math.Round(Diff, 2);
                this.txtRound.Text = Diff.ToString();
                this.txtGrand.Text = SalAmt.ToString();
            }
        }


        /// <summary>
        /// Lists the purchase sub-series names for the current company and financial year. If there
        /// are none it warns, but the series label and combo are shown in both cases.
        /// </summary>
        private void fillSubSeries()
        {
            SQL = " Select sName from mSeriesSub Where sType='Purchase' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
            DataTable dt = SelectionQuery(SQL);
            cbSeries.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    cbSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                }

            }
            else MessageBox.Show("Series Not Created , Create from Setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            lblSeries.Visible = true;
            cbSeries.Visible = true;
        }

        /// <summary>
        /// Builds the next inward number for the chosen series from its prefix, suffix and digit
        /// count and the next serial number. Quotes in the series name are doubled before it goes
        /// into the SQL text.
        /// </summary>
        private void fillBillNoSubSeries()
        {
            try
            {
                string seriesName = this.cbSeries.Text.Replace("'", "''");
                SQL = " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='" + seriesName + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt1 = SelectionQuery(SQL);
                SQL = " Select max(PurSno)+1 as maxid from tPurchase Where PurSeries='" + seriesName + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt2 = SelectionQuery(SQL);
                // MAX over no rows gives NULL, so the first bill of a series starts at that
                // series' sStarting value.
                if (dt2.Rows[0][0] is DBNull)
                {
                    string startCode = GeneralClass.FindCode("Select sStarting from mSeriesSub where sName='" + seriesName + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeriesSub");
                    dt2.Rows[0][0] = Convert.ToInt32(startCode);
                }
                if (dt2.Rows[0][0] is DBNull)
                {
                    if (dt2.Rows.Count > 0)
                    {
                        txtInwardNo.Text = dt2.Rows[0][4].ToString();
                        this.txtSno.Text = dt2.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // This uses dt1 columns 0 to 2, which are prefix, suffix and digit count in
                    // the order of the first query. txtSno keeps the bare serial number.
                    txtInwardNo.Text = GeneralClass.makeSeries(dt1.Rows[0][0].ToString().Trim(), dt1.Rows[0][1].ToString().Trim(), dt1.Rows[0][2].ToString().Trim(), Convert.ToInt32(dt2.Rows[0][0]));
                    txtSno.Text = dt2.Rows[0][0].ToString();
                }
            }
            catch (Exception exx)
            {
                MessageBox.Show("Series Not Created for Multi Series \n\n Make from Admin >> Setting >> Series", "ERROR IN SERIES", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens each purchase bill of the current company and year in inward-number order and
        /// saves it again through MODIFY. AllBillsReSaveMode stays true while the loop runs.
        /// </summary>
        private void AllBillsReSave()
        {
            try
            {
                AllBillsReSaveMode = true;
                SQL = " Select PurInwardNo from tPurchase Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by PurInwardNo ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);

                foreach (DataRow dr in dt.AsEnumerable())
                {
                    // Errors from a single bill are swallowed, so one failing bill does not stop
                    // the rest from being re-saved.
                    try
                    {
                        BillChhOpen(dr[0].ToString());
                        this.MODIFY();
                    }
                    catch (Exception ex) { }
                }

                AllBillsReSaveMode = false;
                MessageBox.Show("Updated Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lists the selected party's challans in the current financial year that have no invoice
        /// number yet, ordered by inward number, so they can be picked for billing.
        /// </summary>
        private void fillChallanNosInGrid()
        {
            string partyCode = CodeParty.Replace("'", "''");
            SQL = " Select PchInwardNo,PchInwardDate,PchGrandTotal from tPurChallan Where PchLdgCode='" + partyCode + "' and PchInvoiceNo=''  and FnYrCode='" + GeneralClass.FnYrCode + "'  order by PchInwardNo ";
            System.Data.DataTable dt = new DataTable();
            dt = SelectionQuery(SQL);
            if (dt.Rows.Count > 0)
            {
                this.pnlChallanToBill.Visible = true;
                // Rows are filled by the index i in cells 1 to 3, so rows added here line up with
                // dt only when the grid starts empty. Cell 0 is left unset.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvChallanListForBill.Rows.Add();
                    dgvChallanListForBill.Rows[i].Cells[1].Value = dt.Rows[i][0].ToString();

                    DateTime ddd = Convert.ToDateTime(dt.Rows[i][1]);
                    dgvChallanListForBill.Rows[i].Cells[2].Value = ddd.ToString("dd/MM/yyyy");

                    dgvChallanListForBill.Rows[i].Cells[3].Value = dt.Rows[i][2].ToString();
                }
                // The company combo is disabled only when at least one challan was found. With no
                // challans the panel stays hidden and nothing changes.
                cbCompany.Enabled = false;
                dgvChallanListForBill.Focus();
            }
        }

    }
}
