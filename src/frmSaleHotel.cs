/*
 * Holds the controls and working state of a sale invoice entry form, together with its keyboard
 * shortcuts, start-up sizing and database helpers. ProcessCmdKey maps key combinations to form
 * actions, and loading the form positions it, calls RefreshForm, fixes several control widths and
 * may open a bill through BillOpen. Database access goes through SelectionQuery and InsUpDeleCall,
 * which use GeneralClass.con, bind positional ? parameters and join OlTrSave while it holds a
 * transaction. The fill methods use SelectionQuery to load stores, doctors, market companies and
 * field staff into combo boxes, filtering by GeneralClass.CompID unless JointMastersReqrd is
 * exactly "False". ControlSettings shows, hides and enables controls according to
 * GeneralClass.CompType and other GeneralClass flags, and fillChallanNosInGrid lists a party's
 * unbilled challans for selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleHotel : System.Windows.Forms.Form, ICommon
    {
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.ComboBox cbPayType;
        private System.Windows.Forms.TextBox txtAvlQty;
        /// <summary>
        /// Both tables start as null and nothing shown here assigns them, so any code reading them
        /// must handle null.
        /// </summary>
        private string[,] Taxes = null;
        private string[,] Excises = null;
        private System.Windows.Forms.Panel pnlParty;
        private System.Windows.Forms.TextBox txtPlace;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblPackSize;
        private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.TextBox txtFree;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblPartyAddress;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblWayBill;
        private System.Windows.Forms.TextBox txtWayBill;
        private System.Windows.Forms.DateTimePicker dtpLRDate;
        private System.Windows.Forms.DateTimePicker dtpChallanDate;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Label lblChallanNo;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.Label lblOrderDate;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label lblLRNo;
        private System.Windows.Forms.Label lblLRDate;
        private System.Windows.Forms.TextBox txtLRNo;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtCase;
        private System.Windows.Forms.Label lblCase;
        private System.Windows.Forms.ComboBox cbTransporter;
        private System.Windows.Forms.Label lblTransporter;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.TextBox txtExcisePer;
        private System.Windows.Forms.ComboBox cbExcise;
        private System.Windows.Forms.TextBox txtExcise;
        private System.Windows.Forms.ComboBox cbMisc;
        private System.Windows.Forms.ComboBox cbOther;
        private System.Windows.Forms.ComboBox cbFreight;
        private System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.TextBox txtTaxPer;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.TextBox txtMisc;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.TextBox txtDiscountBill;
        private System.Windows.Forms.TextBox txtDiscountPer;
        private System.Windows.Forms.Label lblProdRemark;
        private System.Windows.Forms.ComboBox cbProductExcise;
        private System.Windows.Forms.Label lblProductExcise;
        private System.Windows.Forms.ComboBox cbProductTax;
        private System.Windows.Forms.Label lblProductTax;
        private System.Windows.Forms.TextBox txtProdRemark2;
        private System.Windows.Forms.TextBox txtProdRemark1;
        private System.Windows.Forms.CheckBox chbAgOrder;
        private System.Windows.Forms.Label lblPayment;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.TextBox txtParty;
        private int RowNoforDgvParty;
        private string Pname = "";
        private string Pplace = "";
        private string PrdName = "";
        /// <summary>
        /// Both flags start false for a new form instance.
        /// </summary>
        private bool flagModify = false;
        private bool flag = false;
        private string CodeParty = "";
        private string AcTranType = "";
        private string CodeTpt = "";
        private string CodePrd = "";
        private int rowno = 0;
        private float amount = 0;
        private int TaxNo = 0;
        private int ExcNo = 0;
        private int NoOfTaxes = 0;
        private int NoOfExcise = 0;
        private string OrdNoForModify = "";
        private float TaxTot = 0;
        private float ExcTot = 0;
        private int rowcount = 0;
        private bool StatusCheck = false;
        private string CodeOfPrdTax = "";
        private string CodeOfPrdExc = "";
        private System.Windows.Forms.ComboBox cbExciseMRPType;
        private System.Windows.Forms.ComboBox cbExciseOn;
        private System.Windows.Forms.ComboBox cbTaxOn;
        private System.Windows.Forms.ComboBox cbTaxMrpType;
        private System.Windows.Forms.TextBox txtProductTax;
        private System.Windows.Forms.TextBox txtProductExcise;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblExcise;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.Label lblMisc;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.TextBox txtGrand;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.DataGridView dgvProductDetails;
        private System.Windows.Forms.DataGridView dgvBatchDetails;
        private System.Windows.Forms.TextBox txtExp;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.DateTimePicker dtpOrderDate;
        private System.Windows.Forms.TextBox txtMfg;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.ComboBox cbInvoiceType;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.TextBox txtInvoice;
        private System.Windows.Forms.Label lblSaleType;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.DataGridView dgvTaxDetails;
        private System.Windows.Forms.DataGridView dgvExciseDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcValue;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Panel pnlCashDetail;
        private System.Windows.Forms.TextBox txtCashAddress;
        private System.Windows.Forms.TextBox txtCashParty;
        private System.Windows.Forms.DataGridView dgvLastTranDetails;
        private System.Windows.Forms.Label lblBillSeries;
        private System.Windows.Forms.ComboBox cbBillSeries;
        private string DateInvoice = "";
        private string DateOrder = "";
        private string DateChallan = "";
        private string DateLR = "";
        private System.Windows.Forms.CheckBox chbAdditionalTax;
        private System.Windows.Forms.TextBox txtAddTaxPer;
        private System.Windows.Forms.TextBox txtAddTaxValue;
        private string TaxCode = "";
        private string ExciseCode = "";
        private string FreightCode = "";
        private string OtherCode = "";
        private string MiscCode = "";
        private string Mfg = "";
        private string Exp = "";
        private string DateMfg = "";
        private string DateExp = "";
        /// <summary>
        /// Created together with the form, so this field is an empty table rather than null until
        /// something replaces it.
        /// </summary>
        private DataTable DtProductStock = new DataTable();
        private System.Windows.Forms.ComboBox cbSaTypeBCH;
        private string CodeExcise = "";
        private string CodeTax = "";
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.ComboBox cbStore;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Panel pnlBillDetails;
        private System.Windows.Forms.ComboBox cbDoctor;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgTin;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblTradeRate;
        private System.Windows.Forms.Label lblExp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Button btnBillDetails;
        private System.Windows.Forms.Panel pnlStoreSelection;
        private System.Windows.Forms.ComboBox cbStoreSelection;
        private System.Windows.Forms.Label lblStoreSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cbMR;
        private System.Windows.Forms.Label lblMR;
        private System.Windows.Forms.Label lblRate2;
        private System.Windows.Forms.TextBox txtRate2;
        private System.Windows.Forms.Panel pnlChallanToBill;
        private System.Windows.Forms.Button btnOkChallanToBill;
        private System.Windows.Forms.Label lblSelectChallan;
        private System.Windows.Forms.Button btnCloseChallanToBill;
        private System.Windows.Forms.DataGridView dgvChallanListForBill;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChallanNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChallanDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChallanAmount;
        private string StorCodeForSelect = "";
        private string CashCode = "";
        /// <summary>
        /// Holds the same literal that ControlSettings writes into txtParty for the "RTL" company
        /// type.
        /// </summary>
        private string Cash="Cash";
        private System.Windows.Forms.Label lblDiscInRs;
        private System.Windows.Forms.TextBox txtDiscInRs;
        private string DoctCode=string.Empty;
        private int dday = 0;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Panel pnlEntryType;
        private System.Windows.Forms.ComboBox cbEntryType;
        private System.Windows.Forms.Label lblEntryType;
        private string BalType = string.Empty;
        private string MRCode = string.Empty;
        private string Unit = string.Empty;
        /// <summary>
        /// One field is shared by every query method here, so each method overwrites the previous
        /// statement before running its own; its value is only meaningful right after it is
        /// assigned.
        /// </summary>
        private string SQL = string.Empty;
        /// <summary>
        /// Null until a transaction is started; both query helpers copy it onto every command.
        /// OleDb requires commands on a connection with a pending local transaction to carry that
        /// transaction, so while it is set all commands join it, and while it is null they run on
        /// their own.
        /// </summary>
        private OleDbTransaction OlTrSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Make;
        private System.Windows.Forms.DataGridViewTextBoxColumn Items;
        private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MfgDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dis;
        private System.Windows.Forms.DataGridViewTextBoxColumn mr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rates;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Excise;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExciseA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProdCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcAmtt;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoOfBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoOfCase;
        private System.Windows.Forms.DataGridViewTextBoxColumn Store;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscRs;
        private System.Windows.Forms.DataGridViewTextBoxColumn EntryType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtReturnAmt;
        private System.Windows.Forms.Label lblReplacement;
        private string StrCode = string.Empty;
        private float ReturnAmt = 0;
        private System.Windows.Forms.Label lblProductWithPack;

        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent creates and places the controls declared above, so no other member
        /// may touch them before it has run.
        /// </summary>
        public frmSaleHotel()
        {
            InitializeComponent();           
        }
        /// <summary>
        /// Created together with the form, so this field is an empty table rather than null.
        /// </summary>
        private System.Data.DataTable DtPartiesSunDeb = new System.Data.DataTable();

        //This function called whenever a key is pressed on this form/controls
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {           
            // ProcessCmdKey sees keys before the focused control does, so these shortcuts work
            // from any textbox or grid; a matched case falls through to return true, which marks
            // the key as handled so the control never receives it.
            switch (keyData)
            {
                // End jumps straight to the bill-level discount percentage and hides the
                // last-transaction grid in case it was open.
                case Keys.End:
                    txtDiscountPer.Focus(); dgvLastTranDetails.Visible = false;
                    break;
                case Keys.F5:                   
                    RefreshForm();
                    break;
                // The match is on the exact combination, so Ctrl+Shift+S, for example, is not
                // caught here and goes to the default branch.
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:                   
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:                 
                    SHOW();
                    break;
                case Keys.Control | Keys.P:                   
                    PRINT();
                    break;
                case Keys.Control | Keys.R:                    
                    DelRow();
                    break;               
                // Shift+P only moves focus into the item grid; it does not start a print.
                case Keys.Shift | Keys.P:
                    dgv1.Focus();
                    break;
                // The string must equal "True" exactly; under any other value the key is still
                // consumed by the return true below but nothing happens.
                case Keys.Control | Keys.G:
                    if (GeneralClass.MultiStoreReqrd == "True")
                    {
                        // A count of one or less means the grid holds nothing beyond the single
                        // row that ClearGrid leaves, so the store can only be chosen before any
                        // item has been entered.
                        if (dgv1.Rows.Count <= 1)
                        {
                            pnlStoreSelection.Visible = true;
                            cbStoreSelection.Focus();
                        }
                        else
                            MessageBox.Show("You Have to Refresh to Use this Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;
                // Ctrl+B always opens the entry-type panel, whatever the company flags are.
                case Keys.Control | Keys.B:
                    pnlEntryType.Visible = true;
                    cbEntryType.Focus();
                    break;
                
                // Any key not listed keeps its normal handling through the base class, so ordinary
                // typing is unaffected.
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }       
        private void frmSale_Load(object sender, EventArgs e)
        {
            // Fixed screen position in pixels; it sets Left and Top directly and does not depend
            // on the form's start position setting.
            this.Left = 65;
            this.Top = 3;
            // RefreshForm runs before the widths below are set and before any bill is opened, so
            // the bill loaded by BillOpen is the last thing applied to the form.
            RefreshForm();
            pnlLedger.Width = 941;
            dgvProductDetails.Width = 837;
            pnlChallanToBill.Width = 373;
            tabControl1.Width = 519;
            dgvBatchDetails.Width = 525;
            dgvLastTranDetails.Width = 1031;
            dgvList.Width = 1031;
            // When the flag is true, the bill number held in GeneralClass.BillChhNoForOpen is
            // opened right after the form is reset.
            if (GeneralClass.isfromDoubleclick == true)
                BillOpen(GeneralClass.BillChhNoForOpen);
        }
        /// <summary>
        /// Unlike SelectionQuery, ExecuteNonQuery needs GeneralClass.con to be open already. The
        /// affected-row count kept in a is not used by anything. Params fill the ? marks of SQL1
        /// in order, as in SelectionQuery. While OlTrSave is open the command runs inside it.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] Params)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            // When OlTrSave is null the command runs outside any transaction.
            cmd.Transaction = OlTrSave;
            cmd.CommandType = CommandType.Text;
            // AddWithValue infers each parameter's OleDb type from the value's runtime type, so a
            // value passed as a string is sent as text.
            foreach (object p in Params)
                cmd.Parameters.AddWithValue("?", p ?? (object)DBNull.Value);
            // A database error here raises an OleDbException that is not caught in this method and
            // reaches the caller; with a transaction open the caller decides whether to roll it
            // back.
            int a = cmd.ExecuteNonQuery();
        }
        private void fillStore()
        {
            // Stores are read without a CompId filter, unlike doctors, companies and field staff
            // below.
            string sq1 = "Select Store from mStore ";
            DataTable dt1 = new DataTable();
            dt1 = SelectionQuery(sq1);
            // Both combo boxes are emptied first, so calling this again does not duplicate
            // entries; both then get the same names in the same order, so an index in one points
            // to the same store in the other.
            cbStore.Items.Clear();
            cbStoreSelection.Items.Clear();
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Column 0 of each row is the Store value; a database NULL becomes an empty string
                // through DBNull.ToString.
                cbStore.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
                cbStoreSelection.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillDoctors()
        {
            DataTable dt1;
            // The test is an exact, case-sensitive string comparison, so any value other than
            // "False", including "false", takes the CompId-filtered branch.
            if (GeneralClass.JointMastersReqrd == "False")
            {
                SQL = " Select Doctor from mDoctors ";
                dt1 = SelectionQuery(SQL);
            }
            else
            {
                SQL = " Select Doctor from mDoctors Where CompId=? ";
                // CompID is converted to a string first, so its parameter is sent as text to match
                // against CompId.
                dt1 = SelectionQuery(SQL, Convert.ToString(GeneralClass.CompID));
            }
            cbDoctor.Items.Clear();
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                cbDoctor.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillCompany()
        {
            DataTable dt1;
            if (GeneralClass.JointMastersReqrd == "False")
            {
                SQL = " Select CompanyMkt from mCompanyMkt Order by CompanyMkt";
                dt1 = SelectionQuery(SQL);
            }
            else
            {
                SQL = " Select CompanyMkt from mCompanyMkt Where CompId=? Order by CompanyMkt";
                dt1 = SelectionQuery(SQL, Convert.ToString(GeneralClass.CompID));
            }
            cbCompany.Items.Clear();
            // "All" is added first, so it sits at index 0 and the company names, sorted by the
            // query, start at index 1.
            cbCompany.Items.Add("All");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                cbCompany.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        private void ClearGrid()
        {
            // The challan list is emptied completely; the three grids below are handled
            // differently.
            dgvChallanListForBill.Rows.Clear();
            if (dgv1.Rows.Count > 1)
            {
                // Rows are removed from the second-to-last index down to 0, so the last row is
                // kept and earlier indexes stay valid while removing; with Count 4 the loop
                // removes rows 2, 1 and 0 and leaves one row.
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
            }
            if (dgvTaxDetails.Rows.Count > 1)
            {
                for (int j = dgvTaxDetails.Rows.Count - 2; j >= 0; j--)
                {
                    dgvTaxDetails.Rows.RemoveAt(j);
                }
            }
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int k = dgvExciseDetails.Rows.Count - 2; k >= 0; k--)
                {
                    dgvExciseDetails.Rows.RemoveAt(k);
                }
            }
        }
        private void ControlSettings()
        {
            // Index 1 is the default pay type; the "RTL" branch below sets it back to 0.
            cbPayType.SelectedIndex = 1;
            cbInvoiceType.Enabled = true;
            cbPayType.Enabled = true;
            txtParty.Text = "";
            dgvLastTranDetails.Visible = false;
            pnlCashDetail.Visible = false;
            lblBatch.Text = GeneralClass.BatchHeading;
            // This method only enables the MRP box; when the flag is off it does not disable it,
            // so the box keeps whatever state it already had.
            if (GeneralClass.MrpEditableReqrd == "True")
                txtMRP.Enabled = true;
            // CompareTo returns 0 only for an equal string, so "WholeSale" selects invoice type 1
            // and any other value, including an empty one, selects type 0.
            if (GeneralClass.DefaultSaleType.CompareTo("WholeSale") == 0)
                cbInvoiceType.SelectedIndex = 1;
            else
                cbInvoiceType.SelectedIndex = 0;

            // Each company type adjusts the layout differently; an unlisted type keeps the
            // defaults set above.
            switch (GeneralClass.CompType)
            {
                case "WRB":
                    lblTax.Visible = false;
                    lblExcise.Visible = false; cbTax.Visible = false; cbExcise.Visible = false;
                    txtTax.Visible = false; txtTaxPer.Visible = false;
                    txtExcise.Visible = false; txtExcisePer.Visible = false;
                    chbAgOrder.Visible = false;
                    cbSaTypeBCH.Enabled = false;
                    break;
                case "GEN":
                    txtMfg.Visible = false; lblExp.Visible = false; txtExp.Visible = false;
                    // Grid columns are addressed by index here, so reordering the columns of dgv1
                    // would change which columns are widened, renamed or hidden.
                    dgv1.Columns[4].Width = 187;
                    dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
                    dgv1.Columns[5].Visible = false; dgv1.Columns[6].Visible = false;
                    dgv1.Columns[8].Width = 52;
                    break;
                case "RTL":
                    // In "RTL" mode the doctor list is filled and both invoice type and pay type
                    // are forced to index 0 and locked, which overrides the DefaultSaleType choice
                    // made above.
                    fillDoctors();                   
                    cbInvoiceType.SelectedIndex = 0;
                    cbPayType.SelectedIndex = 0;
                    pnlCashDetail.Visible = true;
                    cbInvoiceType.Enabled = false;
                    cbSaTypeBCH.Enabled = false;
                    cbPayType.Enabled = false;
                    txtDisc.Enabled = false; txtFree.Enabled = false;
                    rtbPartyDetails.Visible = false;
                    lblPartyAddress.Visible = false;
                    txtParty.Visible = false; lblParty.Visible = false; pnlParty.Visible = false;
                    // The hidden party box is given the fixed name "Cash", so code reading
                    // txtParty sees a cash party even though the party controls are not shown.
                    txtParty.Text = "Cash"; pnlParty.Visible = false;
                    dtpInvoiceDate.Focus();
                    break;
                default:
                    break;
            }//eoswitch
            // The second rate is hidden unless the subtype is exactly "C & F"; this method never
            // makes it visible again.
            if (GeneralClass.CompSubType != "C & F")
            {
                lblRate2.Visible = false;
                txtRate2.Visible = false;
            }
            // This runs after the switch, so when SerialNosReqrd is not "True" cbSaTypeBCH ends up
            // enabled even for the "WRB" and "RTL" types that disabled it above.
            if (GeneralClass.SerialNosReqrd == "True")
                cbSaTypeBCH.Enabled = false;
            else
                cbSaTypeBCH.Enabled = true;
        }// eofunction
        /// <summary>
        /// OleDb binds parameters by position, not by name, so Params must come in the same order
        /// as the ? marks in SQL1. A null argument is sent as DBNull. With no extra arguments
        /// Params is an empty array, so the loop adds nothing. While OlTrSave is open the query
        /// runs inside it.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] Params)
        {
            OleDbCommand cmd1 = new OleDbCommand(SQL1, GeneralClass.con);
            cmd1.Transaction = OlTrSave;
            // An explicit null array skips the loop, so the command runs with no parameters at
            // all.
            if (Params != null)
            {
                foreach (object p in Params)
                    cmd1.Parameters.AddWithValue("?", p ?? (object)DBNull.Value);
            }
            OleDbDataAdapter da1 = new OleDbDataAdapter(cmd1);
            DataSet ds1 = new DataSet();
            // Fill opens and closes the connection itself when it is closed, and it names its
            // first result table "Table".
            da1.Fill(ds1);
            DataTable dt1 = new DataTable();
            // DataTableCollection falls back to a case-insensitive match when there is no exact
            // one, so "table" finds the "Table" that Fill created; a query returning no rows still
            // yields an empty table, not null.
            dt1 = ds1.Tables["table"];
            return dt1;
        }
        private void fillMR()
        {
            DataTable dt1;
            if (GeneralClass.JointMastersReqrd == "False")
            {
                // Only parties in the group with this exact name are listed, so renaming that
                // group in the masters leaves the list empty.
                SQL = " Select Party from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' ";
                dt1 = SelectionQuery(SQL);
            }
            else
            {
                SQL = " Select Party from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' and CompId=? ";
                dt1 = SelectionQuery(SQL, Convert.ToString(GeneralClass.CompID));
            }
            cbMR.Items.Clear();
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                cbMR.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillChallanNosInGrid()
        {
            // A challan counts as unbilled when SchInvoiceNo is an empty string; a NULL there
            // would not match this test. The list is limited to the party in CodeParty, which must
            // be set before this runs.
            SQL = "Select SchChallanNo,SchChallanDate,SchGrandTotal from tSaleChallan Where SchLdgCode=? and SchInvoiceNo='' order by SchChallanNo ";
            DataTable dt1 = SelectionQuery(SQL, CodeParty);
            // The selection panel only appears when the party has at least one unbilled challan;
            // otherwise nothing on screen changes.
            if (dt1.Rows.Count > 0)
            {
                pnlChallanToBill.Visible = true;
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // Cells are written at index i right after each Rows.Add, which assumes the
                    // grid started empty, as ClearGrid leaves it; cell 0, the Select check box, is
                    // left unset.
                    dgvChallanListForBill.Rows.Add();
                    dgvChallanListForBill.Rows[i].Cells[1].Value = dt1.Rows[i][0].ToString();
                    DateTime SchChallanDate = Convert.ToDateTime(dt1.Rows[i][1]);
                    // The custom format puts day, month and four-digit year in that order; the
                    // slashes are replaced by the current culture's date separator.
                    dgvChallanListForBill.Rows[i].Cells[2].Value = SchChallanDate.ToString("dd/MM/yyyy");
                    dgvChallanListForBill.Rows[i].Cells[3].Value = dt1.Rows[i][2].ToString();
                }
                // Focus goes to the list so the user can tick challans straight away.
                dgvChallanListForBill.Focus();
            }


        }//eofunction

    }//eoc
}//eon
