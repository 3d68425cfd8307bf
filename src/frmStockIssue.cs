/*
 * Runs the stock issue entry screen. On load and on F5 it fills the store, company, tax, excise,
 * transporter and ledger lists, reapplies company-type and setting-driven layout, and clears every
 * entry field. Keyboard shortcuts are routed to the shared form actions (save, modify, delete,
 * list, show, print, close, delete row). On load it also checks the current user's save
 * permission. validation checks the party and the first grid row before a save. Several methods
 * overwrite the shared SQL field and cached DataTables, and RefreshForm must fill the stores
 * before it can select store indexes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmStockIssue : Form, ICommon
    {
        private string Pname = "";
        private string Pplace = "";
        private string PrdName = "";
      
                
        
        /// <summary>
        /// Edit-state fields shared across the form's methods. StatusCheck is reset to false by
        /// RefreshForm and gates the Ctrl+E serial entry. CodeParty must be non-empty for
        /// validation to pass.
        /// </summary>
        bool flagModify = false;
        string CodeParty = "";
        bool RowEditMode= false;
        string CodeTpt = "";
        int rowno = 0;

        float amount = 0;
        string CodePrd = "";
        int TaxNo = 0;
        int ExcNo = 0;
        int NoOfTaxes = 0;
        int NoOfExcise = 0;
        string OrdNoForModify = "";
        
        string[,] Taxes;
        string[,] Excises;
        float TaxTot = 0;
        float ExcTot = 0;
        int rowcount = 0;
        bool StatusCheck = false;
        string CodeOfPrdTax = "";
        string CodeOfPrdExc = "";
                
        
        string DateStIssue = "";
        string DateChallan = "";
        string DateLR = "";
        string TaxCode = "";
        string ExciseCode = "";
        string FreightCode = "";
        string OtherCode = "";
        string MiscCode = "";
        string mfg = "";
        string exp = "";
        string DateMfg = "";
        string DateExp = "";

        

        
        DataTable DtProductStock = new DataTable();

        /// <summary>
        /// Shared query text reused by ProcessCmdKey, fillStore and fillCompany. Each one assigns
        /// it before running a query, so no method depends on a value left behind by another.
        /// </summary>
        string SQL = string.Empty;
        string StrCode = "";
        string StrCodeTo = "";
        string StorCodeForSelect;
        string CodeExcise = "";
        string CodeTax = "";
        string AcTranType = "";
       
        bool AllLedgerSelect = false;
        bool NewLedgerCreated = false;

        /// <summary>
        /// Cached master tables. Rows are added to the combo boxes in table order, so store combo
        /// index i matches dtStores row i. cbCompany has "All" at index 0, so company index 2
        /// matches dtCompanyMkt row 1.
        /// </summary>
        DataTable dtTaxMasters = null;
        DataTable dtExcMasters = null;
        DataTable dtStores = null;
        DataTable dtCompanyMkt = null;

        DataTable dtLedgers = null;
        DataTable dtTransporter = null;
        DataTable dtAllLedgers = null;
        OleDbTransaction OlTrSave = null;

        bool PartySearchingStyle2 = false;
        bool ProdCodeWiseSearch=false;

        /// <summary>
        /// Designer container holding the components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComboBox cbExciseMRPType;
        private ComboBox cbExciseOn;
        private ComboBox cbTaxOn;
        private DataGridView dgvList;
        private ComboBox cbTaxMrpType;
        private TextBox txtProductTax;
        private TextBox txtProductExcise;
        private Label lblProdRemark;
        private ComboBox cbProductExcise;
        private Label lblProductExcise;
        private ComboBox cbProductTax;
        private Label lblProductTax;
        private TextBox txtProdRemark2;
        private TextBox txtProdRemark1;
        private TextBox txtDiscountBill;
        private TextBox txtDiscountPer;
        private Label lblGrand;
        private TextBox txtExcisePer;
        private ComboBox cbExcise;
        private TextBox txtExcise;
        private ComboBox cbMisc;
        private ComboBox cbOther;
        private ComboBox cbFreight;
        private TextBox txtRound;
        private TextBox txtTaxPer;
        private ComboBox cbTax;
        private TextBox txtMisc;
        private TextBox txtFreight;
        private TextBox txtOther;
        private TextBox txtTax;
        private TextBox txtTotalAmount;
        private Label lblTotalAmount;
        private DataGridViewTextBoxColumn TaxName;
        private DataGridView dgvExciseDetails;
        private DataGridViewTextBoxColumn ExcName;
        private DataGridViewTextBoxColumn ExcAmt;
        private DataGridViewTextBoxColumn ExcValue;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn TaxAmount;
        private DataGridView dgvBatchDetails;
        private DataGridView dgvProductDetails;
        private TextBox txtSerial;
        private TextBox txtGrand;
        private DataGridView dgvTaxDetails;
        private Label lblDiscount;
        private Label lblExcise;
        private ComboBox cbInvoiceType;
        private Label lblTax;
        private Label lblFreight;
        private Label lblOther;
        private Label lblMisc;
        private Label lblRound;
        private Label lblHeader;
        private Label lblPayment;
        private TextBox txtSno;
        private Label lblSaleType;
        private TextBox txtStIssueNo;
        private Label lblStIssueNo;
        private TextBox txtMfg;
        private TextBox txtExp;
        private TextBox txtBatchNo;
        private TextBox txtProduct;
        private Button btnItemRemarks;
        private Label lblPackSize;
        private TextBox txtAvlQty;
        private TextBox txtDisc;
        private TextBox txtMRP;
        private TextBox txtFree;
        private TextBox txtRate;
        private TextBox txtUnit;
        private TextBox txtQty;
        private DateTimePicker dtpStIssueDate;
        private TextBox txtCashParty;
        private Label lblStIssueDate;
        private ComboBox cbPayType;
        private TextBox txtCashAddress;
        private Panel pnlCashDetail;
        private Panel pnlParty;
        private TextBox txtParty;
        private RichTextBox rtbPartyDetails;
        private CheckBox chbAgOrder;
        private Label lblPartyAddress;
        private TextBox txtPlace;
        private Label lblPlace;
        private Label City;
        private Label lblParty;
        private Panel pnlProduct;
        private Label lblUnit;
        private Label label6;
        private Panel pnlMain;
        private DataGridView dgv1;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private Label lblWayBill;
        private TextBox txtWayBill;
        private DateTimePicker dtpChallanDate;
        private Label lblChallanNo;
        private Label lblChallanDate;
        private DateTimePicker dtpLRDate;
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
        private DataGridView dgvLastTranDetails;
        private Panel pnlBillDetails;
        private Button btnBillDetails;
        private Panel pnlLedger;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblLedgTin;
        private Label lblLedgMobile;
        private Label lblLedgAddress;
        private DataGridView dgvPartyDetails;
        private ComboBox cbCompany;
        private Label lblTradeRate;
        private Label lblExp;
        private Label label5;
        private Label lblCompany;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label lblBatch;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBox1;
        private ComboBox cbStore;
        private Label lblStore;
        private Panel pnlStoreSelection;
        private ComboBox cbStoreSelection;
        private Label lblStoreSelect;
        private Panel pnlStoreTransfer;
        private ComboBox cbToStore;
        private Label lblStoreTo;
        private ComboBox cbFromStore;
        private Label lblStoreFrom;
        private Panel pnlTotalPortion;
        private TabControl tabProductDetails;
        private TabPage tabPage1;
        private Label lblProductWithPacking;
        private DataGridViewTextBoxColumn Sr;
        private DataGridViewTextBoxColumn Make;
        private DataGridViewTextBoxColumn Items;
        private DataGridViewTextBoxColumn UOM;
        private DataGridViewTextBoxColumn BatchNo;
        private DataGridViewTextBoxColumn MfgDate;
        private DataGridViewTextBoxColumn ExpDate;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn Fre;
        private DataGridViewTextBoxColumn Dis;
        private DataGridViewTextBoxColumn mr;
        private DataGridViewTextBoxColumn Rates;
        private DataGridViewTextBoxColumn Amt;
        private DataGridViewTextBoxColumn Tax;
        private DataGridViewTextBoxColumn TaxA;
        private DataGridViewTextBoxColumn Excise;
        private DataGridViewTextBoxColumn ExciseA;
        private DataGridViewTextBoxColumn ProdCode;
        private DataGridViewTextBoxColumn Remark1;
        private DataGridViewTextBoxColumn Remark2;
        private DataGridViewTextBoxColumn TaxAmt;
        private DataGridViewTextBoxColumn ExcAmtt;
        private DataGridViewTextBoxColumn Store;
        private DataGridViewTextBoxColumn StoreTo;
        private DataGridViewTextBoxColumn PurRate;
        private DataGridViewTextBoxColumn Cost;
        private DataGridViewTextBoxColumn MfgBy;
        private Panel panelPrint;
        private Button btnClosePnlPrint;
        private Label label15;
        private ComboBox cbPrintFormat;
        private Label label16;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;

        
        /// <summary>
        /// InitializeComponent creates and lays out all the control fields declared above; they are
        /// null until it runs.
        /// </summary>
        public frmStockIssue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Intercepts shortcut keys before the focused control gets them. Each handled key ends in
        /// return true, so the control never sees it. Any unlisted key falls through to the base
        /// implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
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
                case Keys.Alt | Keys.I:
                    txtProduct.Focus();
                    break;
                case Keys.Alt | Keys.L:
                    txtParty.Focus();
                    break;
                case Keys.Control | Keys.G:
                    // The setting is compared as the string "True", so any other spelling leaves
                    // the store selection panel hidden.
                    if (GeneralClass.MultiStoreReqrd == "True")
                    {
                        pnlStoreSelection.Visible = true;
                        cbStoreSelection.Focus();
                    }
                    break;

                // End closes the last-transaction grid and the bill details panel, then moves the
                // cursor to challan entry.
                case Keys.End:                    
                    dgvLastTranDetails.Visible = false;
                    pnlBillDetails.Visible = false;
                    txtChallanNo.Focus();
                    break;

                // Manual serial entry opens only while StatusCheck is false. It also needs more
                // than one stock issue row for the current company: with 1 row nothing happens,
                // with 2 the serial box becomes editable and takes focus.
                case Keys.Control | Keys.E:
                    if (!StatusCheck)
                    {
                        SQL = " Select * from tStockIssue Where CompId='" + GeneralClass.CompID + "' ";
                        DataTable DtSql = GeneralClass.SelectionQuery(SQL);
                        if (DtSql.Rows.Count > 1)
                        {
                            txtSno.Visible = true;
                            txtSno.ReadOnly = false;
                            txtSno.Focus();
                        }
                    }
                    break;
               
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        

       

        

        /// <summary>
        /// Sets the form position and runs RefreshForm first, so all lists and defaults exist. Then
        /// it resizes the lookup grids and panels, and opens an existing issue when GeneralClass
        /// flags that the form was opened by double-click.
        /// </summary>
        private void frmStockIssue_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            RefreshForm();
            //For legder select
            pnlLedger.Width  = 939;
            //For Both Selection
            dgvProductDetails.Width = 848;
            dgvBatchDetails.Width = 464;
            dgvBatchDetails.Height = 148;
            dgvLastTranDetails.Width = 1035;
            dgvList.Width = 1035;
            if (GeneralClass.isfromDoubleclick)
                OpenStIssue(GeneralClass.BillChhNoForOpen);
            //------------------User Authentication-------------
            DataRow Drow=null;
            // The ADMIN check is trimmed and case-insensitive, so "admin " also skips the
            // permission check.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    
                    // Single throws if no row or more than one row matches this form's name. That
                    // exception, and OpSave being false, both land in the catch below.
                    Drow=GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    
                    if (Convert.ToBoolean(Drow["OpSave"])==false)
                    { throw new Exception("You Are Not Authorised To Use This Option"); }
                    
                    
                }
                catch (Exception)
                {
                    // Every failure in the permission block, including a missing or duplicate
                    // permission row, only shows this warning. The form stays open.
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
            }
            //-----------------End User Authentication-----------
        }

        /// <summary>
        /// Runs a non-query statement on the shared connection GeneralClass.con with no transaction
        /// set on the command. Any database exception propagates to the caller.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Fills a DataSet and returns its result table. The adapter names its first table "Table",
        /// and the lookup by "table" matches it because the collection falls back to a
        /// case-insensitive match. The DataTable created just before is replaced by that lookup.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet data = new DataSet();
            da.Fill(data);
            DataTable dt = new DataTable();
            dt = data.Tables["table"];
            return dt;
        }

        /// <summary>
        /// Reloads all four store combo boxes from mStore, sorted by store name. Store names come
        /// from column 0, so combo index i still lines up with dtStores row i, which holds StorCode
        /// in column 1.
        /// </summary>
        private void fillStore()
        {
            // This query goes through GeneralClass.SelectionQuery, not the form's own
            // SelectionQuery used by fillCompany.
            SQL = "Select Store, StorCode from mStore Order by Store";
            dtStores = GeneralClass.SelectionQuery(SQL);
            cbStore.Items.Clear();
            cbStoreSelection.Items.Clear();
            cbFromStore.Items.Clear();
            cbToStore.Items.Clear();
            for (int i = 0; i < dtStores.Rows.Count; i++)
            {
                cbStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                cbStoreSelection.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                cbFromStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                cbToStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Loads marketing companies, restricted to the current company unless JointMastersReqrd is
        /// the string "False". "All" is always inserted first, which shifts every company one
        /// position down in the combo relative to dtCompanyMkt.
        /// </summary>
        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt ";
            else
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order by CompanyMkt ";
            dtCompanyMkt = SelectionQuery(SQL);
            cbCompany.Items.Clear();
            cbCompany.Items.Add("All");
            for (int i = 0; i < dtCompanyMkt.Rows.Count; i++)
            {
                cbCompany.Items.Add(dtCompanyMkt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// Applies layout rules that depend on company settings: the batch heading text, hiding the
        /// tax and excise entry for "WRB", and hiding the mfg and expiry inputs and grid columns
        /// for "GEN". Grid columns are addressed by position, so reordering dgv1 columns changes
        /// which ones these lines hide or resize.
        /// </summary>
        private void ControlSettings()
        {
            lblBatch.Text = GeneralClass.BatchHeading;
            dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;

            if (GeneralClass.CompType == "WRB")
            {
                cbTax.Visible = false;
                cbExcise.Visible = false;
                lblTax.Visible = false;
                lblExcise.Visible = false;
                txtTax.Visible = false;
                txtExcise.Visible = false;
                txtExcisePer.Visible = false;
                txtTaxPer.Visible = false;                
            }
            
            if (GeneralClass.CompType == "GEN")
            {
                txtMfg.Visible = false;
                lblExp.Visible = false;
                txtExp.Visible = false;
                txtBatchNo.Width = 194;
                // Hidden columns give their space to the batch column, widened to 192, and the
                // quantity column, set to 66.
                dgv1.Columns[5].Visible = false;
                dgv1.Columns[6].Visible = false;
                dgv1.Columns[4].Width = 192;
                dgv1.Columns[7].Width = 66;
            }

            if (GeneralClass.CompSubType == "Shoes")
            {
                lblPackSize.Text = "Size";
            }

           

            // Each sale option is disabled only when its setting is exactly "False". Nothing here
            // re-enables a control, so an enabled state comes from the designer.
            if (GeneralClass.ProductWiseDiscReqrdInSale == "False")
                txtDisc.Enabled = false;
            if (GeneralClass.FreeQtyReqrdInSale == "False")
                txtFree.Enabled = false;
            if (GeneralClass.MrpReqrdInSale == "False")
                txtMRP.Enabled = false;
        }
        
        
        /// <summary>
        /// Resets the whole form to new-entry state. The order matters: ControlSettings runs first,
        /// then fillStore must fill the store combos before store indexes are selected. The invoice
        /// type list is rebuilt before cbInvoiceType.Text is set, and fillTax and fillExcise run
        /// before the bill-level tax combos select index 0.
        /// </summary>
        public void RefreshForm()
        {
            // Any setting value other than "Name", including an empty one, selects product-code
            // search.
            if (GeneralClass.DefaultProductSearchModeInSale == "Name")
                ProdCodeWiseSearch = false;
            else
                ProdCodeWiseSearch = true;
            panelPrint.Visible = false;
            lblProductWithPacking.Text = "";
            cbFromStore.Enabled = true;
            cbToStore.Enabled = true;
            AllLedgerSelect = false;
            cbInvoiceType.Enabled = true;
            ControlSettings();
            pnlStoreTransfer.Visible = false;
            pnlStoreSelection.Visible = false;
            cbStore.Enabled = false;
            fillStore();
            // Selecting a store index that does not exist throws. For example, multi-store mode
            // with only one store fails at index 1 and shows "Check Store(s)". The invoice type
            // list is then not rebuilt in that branch, but the rest of RefreshForm still runs.
            try
            {
                if (GeneralClass.MultiStoreReqrd == "False")
                {
                    cbStoreSelection.SelectedIndex = 0;
                    cbStore.SelectedIndex = 0;
                    cbFromStore.SelectedIndex = 0;
                    cbToStore.SelectedIndex = 0;
                    cbInvoiceType.Items.Clear();
                    cbInvoiceType.Items.Add("Retail");
                    cbInvoiceType.Items.Add("WholeSale");
                    cbInvoiceType.Items.Add("StockIssue");
                }
                else
                {
                    // In multi-store mode the transfer defaults to "from" store 0 and "to" store
                    // 1, so the two transfer stores start out different.
                    cbStoreSelection.SelectedIndex = 1;
                    cbStore.SelectedIndex = 1;
                    cbFromStore.SelectedIndex = 0;
                    cbToStore.SelectedIndex = 1;
                    cbInvoiceType.Items.Clear();
                    cbInvoiceType.Items.Add("Retail");
                    cbInvoiceType.Items.Add("WholeSale");
                    cbInvoiceType.Items.Add("StoreTrans");
                    cbInvoiceType.Items.Add("StockIssue");
                    cbInvoiceType.Items.Add("FinishTran");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Check Store(s)", "DRATAVIO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            pnlBillDetails.Visible = true;
            // Column 17 of the item grid starts hidden on every refresh.
            dgv1.Columns[17].Visible = false;
            dgvLastTranDetails.Visible = false;
            StatusCheck = false;
            pnlCashDetail.Visible = false;
            fillSeries();
            fillCompany();
            fillTax();
            fillExcise();
            fillTransporter();
            fillLedger();
            fillAllLedgers();
            

            // The configured default sale type is assigned after the fixed "StockIssue" value, so
            // it takes precedence.
            cbInvoiceType.Text = "StockIssue";
            cbInvoiceType.Text = GeneralClass.DefaultSaleTypeInStockIssue;

            // A pay type is still preselected, even though its label and combo are hidden a few
            // steps later.
            cbPayType.SelectedIndex = 1;
            cbInvoiceType.Enabled = true;
            cbPayType.Enabled = true;

            tabProductDetails.Visible = false;
            dgvList.Visible = false;
            dgvProductDetails.Visible = false;
            pnlLedger.Visible = false;
            dgvBatchDetails.Visible = false;
            
            txtSerial.Visible = false;
            txtSno.Visible = false;
            txtParty.Text = "";
            
            txtProdRemark1.Text = "";
            txtProdRemark2.Text = "";
            txtQty.Text = "0";
            txtFree.Text = "0";
            txtDisc.Text = "0.00";
            txtMRP.Text = "0.00";
            txtRate.Text = "0.00";
            txtPlace.Text = "";
            txtCashParty.Text = "";
            txtProduct.Text = "";
            txtExp.Text = "";
            txtMfg.Text = "";
            txtAvlQty.Text = "0.00";
            txtBatchNo.Text = "";
          
            txtUnit.Text = "";
            rtbPartyDetails.Text = "";
            
            txtProductExcise.Text = "0.00";
            txtProductTax.Text = "0.00";
           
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
            cbFreight.Text = "";
            cbOther.Text = "";
            cbMisc.Text = "";


            // With bill-wise tax, a single tax and excise are chosen for the whole bill, and the
            // per-item tax and excise grids and columns are hidden. Otherwise the per-item grids
            // and columns are shown and the bill-level tax and excise combos are locked.
            if (GeneralClass.CompTaxType == "BILL")
            {
                cbTax.SelectedIndex = 0;
                cbExcise.SelectedIndex = 0;
                dgvTaxDetails.Visible = false;
                dgvExciseDetails.Visible = false;
                dgv1.Columns[13].Visible = false;
                dgv1.Columns[14].Visible = false;
                dgv1.Columns[15].Visible = false;
                dgv1.Columns[16].Visible = false;
                dgv1.Columns[20].Visible = false;
                dgv1.Columns[21].Visible = false;
            }
            else
            {
                cbTax.Enabled = false;
                cbExcise.Enabled = false;
                dgvTaxDetails.Visible = true;
                dgvExciseDetails.Visible = true;
                dgv1.Columns[13].Visible = true;
                dgv1.Columns[14].Visible = true;
                dgv1.Columns[15].Visible = true;
                dgv1.Columns[16].Visible = true;
                dgv1.Columns[20].Visible = true;
                dgv1.Columns[21].Visible = true;
            }
      
            ClearGrid();

          
            lblPayment.Visible = false;
            cbPayType.Visible = false;
           
                // Default dates are capped at the financial year end. While the year end is still
                // ahead, both pickers show today; once today has passed it, both show the year-end
                // date.
                if (GeneralClass.FinyrEnd > DateTime.Now.Date)
                {
                    dtpStIssueDate.Value = DateTime.Now.Date;
                    dtpChallanDate.Value = DateTime.Now.Date;
                }
                else
                {
                    dtpStIssueDate.Value = GeneralClass.FinyrEnd;
                    dtpChallanDate.Value = GeneralClass.FinyrEnd;
                }
        }

        /// <summary>
        /// Throws an Exception carrying a user-facing message for the first failed rule. Party text
        /// and party code must both be set, so typed party text with no selected code fails. The
        /// item check reads only the serial cell of row 0, through the StockIssueEn column index.
        /// If dgv1 has no rows at all, Rows[0] throws an index exception instead of the "No Items
        /// Added" message.
        /// </summary>
        private void validation()
        {            
            
            if (txtParty.Text.Trim() == "" || CodeParty == "")
                throw new Exception("Select Party Properly");
            if (dgv1.Rows[0].Cells[(int)StockIssueEn.SrNo].Value == null)
                throw new Exception("No Items Added");
        }

      





    }
}
