/*
 * A Windows Forms screen for entering sale returns by hand. It maps keyboard shortcuts to the
 * save, modify, delete, list, show and print actions. It loads party, ledger, store, company and
 * field-staff lists from OleDb views into combo boxes, keeping each source DataTable in a field
 * beside its combo. It checks the entry before saving and can round the grand total to a whole
 * number. Every query runs on the shared GeneralClass.con connection, and settings stored as
 * strings in GeneralClass ("True"/"False") choose between company-wide and per-company filtering.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : Form, ICommon
    {
        /// <summary>
        /// InitializeComponent builds and wires the controls declared in the CONTROLS region, so no
        /// control field is usable before it returns.
        /// </summary>
        public frmSaleReturnManual()
        {
            InitializeComponent();
        }

        #region DECLERATIONS
        /// <summary>
        /// Working state for the form lives in these instance fields, so any method can read what
        /// another one set; the dates are kept as strings.
        /// </summary>
        string[,] Taxes;//array size
        string[,] Excises;//array size
        string CashCode;
        string Pname = "";
        string Pplace = "";
        string CodeParty = "";
        bool flag = false;
        string CodeTpt = "";
        int rowno = 0;
        float amount = 0f;
        int TaxNo = 0;
        int ExcNo = 0;
        int NoOfTaxes = 0;
        int NoOfExcise = 0;
        float TaxTot = 0f;
        float ExcTot = 0f;
        int rowcount = 0;
        bool StatusCheck = false;
        string AcTranType = "";
        string DateSaleRet = "";
        string DateChallan = "";
        string DateLR = "";
        string TaxCode = "";
        string ExciseCode = "";
        string FreightCode = "";
        string OtherCode = "";
        string MiscCode = "";
        string CodeExcise = "";
        string CodeTax = "";
        string mfg = "";
        string exp = "";
        string DateMfg = "";
        string DateExp = "";
        string StorCodeForSelect = "";
        string LedgerGstType = "";
        bool AllLedgerSelect = false;
        string PrdName = "";
        string CodePrd = "";
        DataTable dtProdMast = new DataTable();
        /// <summary>
        /// SQL is reused by every fill method below, so after a fill it holds only that method's
        /// query text.
        /// </summary>
        string SQL = string.Empty;
        string BalType = "";
        /// <summary>
        /// Holds the transaction for the current save; it stays null while no save is running.
        /// </summary>
        OleDbTransaction OlTrSave = null;
        int StateNo = 0;
        int dday = 0;
        DataTable dtSalDueDates = null;
        decimal DrAmt = 0;
        DataTable dtMRs = null;
        DataTable dtTaxMasters = null;
        DataTable dtExcMasters = null;
        DataTable dtStores = null;
        string MRCode = "";
        bool PartySearchingStyle2 = false;
        #endregion

        #region PROCESS CMD KEY
        /// <summary>
        /// Returning true for each listed key marks it handled, so the focused control never
        /// receives it; unlisted keys go to the base class through the default branch.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            switch (keyData)
            {
                // End jumps straight to the bill discount percentage box, skipping the remaining
                // fields.
                case Keys.End:
                    txtDiscountPer.Focus();
                    break;
                case Keys.F5:
                    RefreshForm();//Refresh
                    break;
                case Keys.Control | Keys.S: SAVE();
                    break;
                case Keys.Control | Keys.M: MODIFY();
                    break;
                case Keys.Control | Keys.D: DELETE();
                    break;
                case Keys.Control | Keys.X: CLOSE();
                    break;
                case Keys.Control | Keys.L: LIST();
                    break;
                case Keys.Control | Keys.H: SHOW();
                    break;
                case Keys.Control | Keys.P: PRINT();
                    break;
                case Keys.Control | Keys.R: DelRow();
                    break;
                case Keys.Alt | Keys.I: txtProduct.Focus();
                    break;
                case Keys.Alt | Keys.L: txtParty.Focus();
                    break;
                // Ctrl+G opens store selection only when the multi-store setting is the string
                // "True"; otherwise the key is still consumed and does nothing.
                case Keys.Control | Keys.G:
                    if (GeneralClass.MultiStoreReqrd == "True")
                    {
                        pnlStoreSelection.Visible = true;
                        cbStoreSelection.Focus();
                    }
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        #endregion
        #region FORM LOAD
        /// <summary>
        /// Positions the form and resets it, then sizes the ledger, party-details and dues panels.
        /// It then opens a stored return if the form was reached by double-click, and finally
        /// checks the user's save permission.
        /// </summary>
        private void frmSaleReturn_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            FormReset();
            pnlLedger.Width = 934;
            pnlLedger.Height = 437;
            dgvPartyDetails.Width = 929;
            dgvPartyDetails.Height = 336;
            pnlDuesAdjustment.Width = 910;
            pnlDuesAdjustment.Height = 342;
            
            // When the form was opened from a list by double-click, the bill number stored in
            // GeneralClass is loaded at once.
            if (GeneralClass.isfromDoubleclick)
                OpenSaleRetManual(GeneralClass.BillChhNoForOpen);

            DataRow Dr = null;

            // Any user other than ADMIN (case and surrounding spaces ignored) must have a
            // permission row for this form.
            if(GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    // Single throws if there is no row or more than one row whose FormName equals
                    // this form's Name, and that lands in the same catch as a missing save right.
                    Dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();

                    if (!Convert.ToBoolean(Dr["OpSave"]))
                        throw new Exception("You Are Not Authorised To Use This Option");

                }
                catch (Exception) { MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! "+ lblHeader.Text+" !!! ", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
            }
        }
        #endregion
        #region CLEAR GRID
        /// <summary>
        /// Empties the product grid and both the excise and tax summary grids together, so no tax
        /// or excise line is left behind without its product rows.
        /// </summary>
        private void ClearGrid()
        {
            dgv1.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
        }
        #endregion
        #region INSERT UPDATE DELETE COMMAND
        /// <summary>
        /// Runs one non-query statement on the shared connection and returns nothing, so a caller
        /// learns about a failure only from the exception that ExecuteNonQuery throws.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd1 = new OleDbCommand(SQL1);
            cmd1.Connection = GeneralClass.con;
            cmd1.CommandType = CommandType.Text;
            cmd1.ExecuteNonQuery();
        }
        #endregion
        #region SELECTION QUERY EXECUTION
        /// <summary>
        /// OleDb binds "?" placeholders by position, so Args must come in the same order as the
        /// markers in SQL1. A null argument is sent as DBNull.Value. For example, ("... where
        /// CompId=?", "3") binds "3" to the single marker.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] Args)
        {
            OleDbCommand comd1 = new OleDbCommand(SQL1, GeneralClass.con);
            if (Args != null)
            {
                foreach (object Arg in Args)
                    comd1.Parameters.AddWithValue("?", Arg ?? DBNull.Value);
            }
            OleDbDataAdapter adapt = new OleDbDataAdapter(comd1);
            DataSet dset = new DataSet();

            // Fill names its first result table "Table", and the name lookup below finds it
            // without regard to case, so the first result set is returned.
            adapt.Fill(dset);
            DataTable dtable1 = new DataTable();
            dtable1 = dset.Tables["table"];
            return dtable1;
        }




        #endregion
        #region FILL MR
        /// <summary>
        /// Fills the field-staff combo from parties in the 'Sundry Creditors (Field Staff)' group,
        /// limited to the current company when joint masters are on.
        /// </summary>
        private void fillMR()
        {
            if (GeneralClass.JointMastersReqrd == "False")
            {
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' ";
                dtMRs = SelectionQuery(SQL);
            }
            else
            {
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' and CompId=? ";
                // The company id is passed as a parameter, not joined into the SQL text.
                dtMRs = SelectionQuery(SQL, Convert.ToString(GeneralClass.CompID));
            }

            cbMR.Items.Clear();

            // Items are added in row order, so an item's index in cbMR equals its row index in
            // dtMRs, where the matching LdgCode is found.
            for (int i = 0; i < dtMRs.Rows.Count; i++)
            {
                cbMR.Items.Add(dtMRs.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        #endregion
        #region FILL STORE
        /// <summary>
        /// Loads all stores ordered by name and adds each name to both the product-line store combo
        /// and the store-selection combo, in dtStores row order.
        /// </summary>
        private void fillStore()
        {
            SQL = " Select Store, StorCode from mStore Order By Store";

            dtStores = GeneralClass.SelectionQuery(SQL);
            cbStoreSelection.Items.Clear();

            for (int i = 0; i < dtStores.Rows.Count; i++)
            {
                cbStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                cbStoreSelection.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        #endregion
        #region VALIDATION
        /// <summary>
        /// Each check throws an Exception carrying the message to show, so the first failing rule
        /// stops the rest. The order is fiscal-year date range, party, at least one product,
        /// data-freeze date, and then invoice number.
        /// </summary>
        private void validation()
        {
            // The return date must fall between the financial year start and end, both inclusive;
            // a date one day past FinyrEnd is rejected here.
            if (dtpSaleRetDate.Value < GeneralClass.FinYrSt || dtpSaleRetDate.Value > GeneralClass.FinyrEnd)
                throw new System.Exception("Invoice Date is Out of Financial Year ! Can't Save !!");

            if (txtParty.Text == "" || txtParty.Text == null)
            {
                txtParty.Focus();
                throw new System.Exception("Please Select Party");
            }
            // A grid that has rows but an empty first cell is treated the same as no products.
            if (dgv1.RowCount == 0 || dgv1.Rows[0].Cells[0].Value == null)
            {
                txtProduct.Focus();
                throw new System.Exception("Product Not Selected");
            }
            // A date equal to the freeze date is also rejected, because the comparison is "<=".
            if (dtpSaleRetDate.Value <= GeneralClass.DataFreezUpto)
                throw new Exception("Data Freeze Can't SAVE/MODIFY ");

            if (txtInvoiceNo.Text.Trim() == "")
                throw new Exception("Please Enter Invoice No. (which is issued against selected party)"); 
        }
        #endregion
        #region FILL LEDGERS
        /// <summary>
        /// Shared by the freight, other and misc combos, whose item indexes all line up with its
        /// rows.
        /// </summary>
        DataTable dtLedgers = null;

        /// <summary>
        /// Loads the ledgers that can carry freight, other and misc charges by leaving out the
        /// bank, cash, tax, sales, purchase, creditor and debtor groups. The same names are pushed
        /// into all three charge combos.
        /// </summary>
        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMas Where GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            else
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId='" + GeneralClass.CompID + "' and GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";

            dtLedgers = GeneralClass.SelectionQuery(SQL);
            cbFreight.Items.Clear();
            cbOther.Items.Clear();
            cbMisc.Items.Clear();

            for (int i = 0; i < dtLedgers.Rows.Count; i++)
            {
                cbFreight.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbOther.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        DataTable dtAllLedgers = null;
        /// <summary>
        /// Loads every ledger with its credit, tax-id, discount, credit-day, transporter and rate
        /// columns into dtAllLedgers; it fills no combo, so callers read the table directly.
        /// </summary>
        private void fillAllLedgers()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Order By Party ";
            else
                SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Where CompID='" + GeneralClass.CompID + "' Order By Party ";

            dtAllLedgers = GeneralClass.SelectionQuery(SQL);
        }
        #endregion
        #region FILL COMPANIES
        DataTable dtCompanyMkt = null;

        /// <summary>
        /// Fills the marketing-company filter combo and puts "All" first.
        /// </summary>
        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt";
            else
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Where CompID='" + GeneralClass.CompID + "' Order by CompanyMkt";

            dtCompanyMkt = GeneralClass.SelectionQuery(SQL);
            cbCompany.Items.Clear();
            // Because "All" sits at index 0, combo index i maps to row i-1 of dtCompanyMkt.
            cbCompany.Items.Add("All");
            for (int i = 0; i < dtCompanyMkt.Rows.Count; i++)
            {
                cbCompany.Items.Add(dtCompanyMkt.Rows[i].ItemArray.GetValue(0).ToString());
            }

        }

        private DataTable dtCompanyMfg = null;

        /// <summary>
        /// Fills the manufacturer combo with no extra entry, so combo index i maps straight to
        /// dtCompanyMfg row i.
        /// </summary>
        private void fillMfgCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
            {
                SQL = " Select CompanyMfg, ComMfgCode from mCompanyMfg Order by  CompanyMfg";
                dtCompanyMfg = SelectionQuery(SQL);
            }
            else
            {
                SQL = " Select CompanyMfg, ComMfgCode from mCompanyMfg Where CompId=? Order by  CompanyMfg";
                dtCompanyMfg = SelectionQuery(SQL, Convert.ToString(GeneralClass.CompID));
            }

            cbMfgBy.Items.Clear();

            for (int i = 0; i < dtCompanyMfg.Rows.Count; i++)
            {
                cbMfgBy.Items.Add(dtCompanyMfg.Rows[i].ItemArray.GetValue(0).ToString());
            }

        }
        #endregion
        #region FILL TRANSPORTER
         DataTable dtTransporter = null;

        #endregion
        #region AUTO ROUND
        /// <summary>
        /// Works only when the sale auto-round setting is the string "True". The grand total is
        /// total minus bill discount, plus freight, other, misc, tax and excise. Every box must
        /// hold a number, or Convert.ToDecimal throws.
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                txtGrand.Text = ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                float total = Convert.ToSingle(txtGrand.Text);
                total = (float)Math.Round(total, 2);
                // Convert.ToInt32 rounds to the nearest whole number and sends .5 to the even
                // neighbour, so 10.5 becomes 10 but 11.5 becomes 12.
                int total1 = Convert.ToInt32(total);
                // The signed gap is then made the opposite sign of the rounding: 10.3 gives total1
                // 10 and diff -0.3, while 10.7 gives total1 11 and diff 0.3.
                float diff = Convert.ToSingle(txtGrand.Text) - total1;
                if (diff < 0) diff *= -1;
                else
                    if (Convert.ToSingle(txtGrand.Text) > total1) diff = total1 - Convert.ToSingle(txtGrand.Text);
                // A tie rounded down to even (10.5 to 10) leaves diff at exactly -0.5, so the
                // grand total is raised to 11 and +0.5 is shown as the round-off.
                if (diff == -0.5)
                {
                    txtRound.Text = (diff * -1).ToString();
                    txtGrand.Text = (total1 + 1).ToString();
                }
                else
                    if (diff < 0.5)
                {
                    diff = (float)Math.Round(diff, 2);
                    txtRound.Text = diff.ToString();
                    txtGrand.Text = total1.ToString();
                }
                else
                {
                    diff = (float)Math.Round(diff, 2);
                    txtRound.Text = diff.ToString();
                    txtGrand.Text = total1.ToString();
                }
            }
        }
        #endregion

        #region CONTROLS
        /// <summary>
        /// Designer container for components that need disposal; the fields below are the form's
        /// controls, created and laid out by InitializeComponent.
        /// </summary>
        private IContainer components = null;
        private Label lblHeader;
        private DataGridView dgv1;
        private Panel pnlParty;
        private DateTimePicker dtpSaleRetDate;
        private TextBox txtSaleRetNo;
        private Label lblSaleRetDate;
        private Label lblSaleRetNo;
        private Label lblAgainstInvoice;
        private Label lblPartyAddress;
        private TextBox txtSno;
        private TextBox txtPlace;
        private Label lblPlace;
        private Label City;
        private Label lblPartyName;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private Label lblWayBill;
        private TextBox txtWayBill;
        private DateTimePicker dtpLRDate;
        private DateTimePicker dtpChallanDate;
        private Label lblChallanNo;
        private Label lblChallanDate;
        private TextBox txtChallanNo;
        private Label lblLRNo;
        private Label lblLRDate;
        private TextBox txtLRNo;
        private TextBox txtWeight;
        private Label lblWeight;
        private TextBox txtCase;
        private Label lblCase;
        private ComboBox cbTransporter;
        private Label lblTransporter;
        private Label lblGrand;
        private TextBox txtDiscountBill;
        private TextBox txtDiscountPer;
        private TextBox txtExcisePer;
        private ComboBox cbExcise;
        private TextBox txtExcise;
        private ComboBox cbMisc;
        private ComboBox cbOther;
        private ComboBox cbFreight;
        private Label lblDiscount;
        private TextBox txtRound;
        private TextBox txtTaxPer;
        private ComboBox cbTax;
        private TextBox txtMisc;
        private Label lblExcise;
        private TextBox txtFreight;
        private TextBox txtOther;
        private TextBox txtTax;
        private Label lblTax;
        private TextBox txtTotalAmount;
        private Label lblFreight;
        private Label lblMisc;
        private Label lblRound;
        private Label lblTotalAmount;
        private Label lblOther;
        private TextBox txtGrand;
        private Panel pnlMain;
        /// <summary>
        /// Party name box; validation rejects an empty value here and puts focus back on it.
        /// </summary>
        private TextBox txtParty;
        private RichTextBox rtbPartyDetails;
        private DataGridView dgvExciseDetails;
        private DataGridViewTextBoxColumn ExcName;
        private DataGridViewTextBoxColumn ExcAmt;
        private DataGridViewTextBoxColumn ExcValue;
        private DataGridView dgvTaxDetails;
        private DataGridViewTextBoxColumn TaxName;
        private DataGridViewTextBoxColumn TaxAmount;
        private DataGridViewTextBoxColumn Value;
        private ComboBox cbInvoiceType;
        private Label lblSaleType;
        private Label lblPayment;
        private ComboBox cbPayType;
        private Panel pnlCashDetail;
        private TextBox txtCashAddress;
        private TextBox txtCashParty;
        private DataGridView dgvList;
        /// <summary>
        /// Number of the invoice issued to the party; validation requires it to be non-blank after
        /// trimming.
        /// </summary>
        private TextBox txtInvoiceNo;
        private Panel pnlLedger;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblLedgTin;
        private Label lblLedgMobile;
        private Label lblLedgAddress;
        private DataGridView dgvPartyDetails;
        /// <summary>
        /// Store-selection panel, shown by Ctrl+G only when multiple stores are enabled.
        /// </summary>
        private Panel pnlStoreSelection;
        private ComboBox cbStoreSelection;
        private Label lblStoreSelect;
        private Button btnBillDetails;
        private Panel pnlBillDetails;
        private Label label4;
        private Label label6;
        private TextBox txtProduct;
        private TextBox txtAmount;
        private Label lblTradeRate;
        private TextBox txtExp;
        private Label lblExp;
        private TextBox txtDisc;
        private Label lblDisc;
        private ComboBox cbCompany;
        private Label lblCompany;
        private TextBox txtMRP;
        private Label lblMRP;
        private TextBox txtFree;
        private Label lblFree;
        private TextBox txtRate;
        private Label lblRate;
        private TextBox txtQty;
        private TextBox txtBatchNo;
        private Label lblQty;
        private Label lblBatch;
        private Label lblProduct;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvProductDetails;
        private TabControl tabConProdDetails;
        private TabPage tabPage;
        private TextBox txtProdRemark1;
        private ComboBox cbStore;
        private TextBox txtMfg;
        private TextBox txtProdRemark2;
        private Label lblStore;
        private Label lblMfg;
        private Label lblProdTax;
        private ComboBox cbMfgBy;
        private Label lblProdExcise;
        private Label lblMfgBy;
        private TextBox txtProductExcise;
        private ComboBox cbExciseMRPType;
        private TextBox txtProductTax;
        private ComboBox cbExciseOn;
        private Label lblProdRemark;
        private ComboBox cbTaxOn;
        private ComboBox cbProductTax;
        private ComboBox cbTaxMrpType;
        private ComboBox cbProductExcise;
        private Label lblPackSize;
        private Label lblUnit;
        private TextBox txtUnit;
        private ComboBox cbSaleRetProdType;
        private Label label5;
        /// <summary>
        /// Dues panel, sized in Load to 910 by 342 to hold the outstanding-bill and adjustment
        /// grids.
        /// </summary>
        private Panel pnlDuesAdjustment;
        private Button btnSave;
        private DataGridView dgvDuesList;
        /// <summary>
        /// Columns of the dues grid for each outstanding bill: number, date, due date, amount,
        /// balance, amount type and inward number.
        /// </summary>
        private DataGridViewTextBoxColumn BillNo;
        private DataGridViewTextBoxColumn BillRecDate;
        private DataGridViewTextBoxColumn DueDate;
        private DataGridViewTextBoxColumn BillAmt;
        private DataGridViewTextBoxColumn Bal;
        private DataGridViewComboBoxColumn AmtType;
        private DataGridViewTextBoxColumn InwardNo;
        private PMGrid dgvDueAdjustList;
        private Label label7;
        /// <summary>
        /// Columns of the dues-adjustment grid, each pairing a reference type and particulars with
        /// due date, amount and balance.
        /// </summary>
        private DataGridViewComboBoxColumn Ref1;
        private DataGridViewTextBoxColumn Particulars1;
        private DataGridViewTextBoxColumn DueDate1;
        private DataGridViewTextBoxColumn Amountt;
        private DataGridViewComboBoxColumn Type1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Balance1;
        private ComboBox cbMR;
        private Label lblMR;
        /// <summary>
        /// Columns of the product grid dgv1. Validation reads its first row's cell 0 to decide
        /// whether any product has been entered.
        /// </summary>
        private DataGridViewTextBoxColumn Sr;
        private DataGridViewTextBoxColumn Make;
        private DataGridViewTextBoxColumn Items;
        private DataGridViewTextBoxColumn BatchNo;
        private DataGridViewTextBoxColumn MfgDate;
        private DataGridViewTextBoxColumn ExpDate;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn Fre;
        private DataGridViewTextBoxColumn Dis;
        private DataGridViewTextBoxColumn mr;
        private DataGridViewTextBoxColumn Rates;
        private DataGridViewTextBoxColumn Amt;
        private DataGridViewTextBoxColumn Excise;
        private DataGridViewTextBoxColumn ExciseA;
        private DataGridViewTextBoxColumn Tax;
        private DataGridViewTextBoxColumn TaxA;
        private DataGridViewTextBoxColumn ProdCode;
        private DataGridViewTextBoxColumn Remark1;
        private DataGridViewTextBoxColumn Remark2;
        private DataGridViewTextBoxColumn DcWoTaxAmt;
        private DataGridViewTextBoxColumn WoExcAmt;
        private DataGridViewTextBoxColumn SaleRetType;
        private DataGridViewTextBoxColumn Store;
        private DataGridViewTextBoxColumn PurRate;
        private DataGridViewTextBoxColumn PurCost;
        private DataGridViewTextBoxColumn MfgBy;
        /// <summary>
        /// Print panel holding the print-format combo and its close button, with the print dialog
        /// and document beside it.
        /// </summary>
        private Panel panelPrint;
        private Button btnClosePnlPrint;
        private Label label13;
        private ComboBox cbPrintFormat;
        private Label label11;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        #endregion
    }
}
