/*
 * A Windows Forms screen for entering purchase returns by hand. It loads master lists (stores,
 * companies, ledgers) through OleDb queries on the shared GeneralClass connection and fills combo
 * boxes with them. It maps keyboard shortcuts onto the form's save, modify, delete, list, show and
 * print actions. On load it resets every control through FormReset, optionally opens an existing
 * return, and checks whether a non-admin user may save. FormReset has to run before entry, because
 * it fills the combo boxes before setting their selected indexes and puts all totals, dates and
 * panels into their starting state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks;
using System.Windows;
using System.Diagnostics;


namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {
        private string[,] Taxes;
        private string[,] Excises;
        private string Pname = "";
        private string Pplace = "";
        private string PrdName = "";
        private string CodeParty = "";
        private bool flag = false;
        private string CodeTpt = "";
        private int rowno = 0;
        private float amount = 0;
        private int TaxNo = 0;
        private int ExcNo = 0;
        private int NoOfTaxes = 0;
        private int NoOfExcise = 0;
        private float TaxTot = 0;
        private float ExcTot = 0;
        private int rowcount = 0;
        /// <summary>
        /// Ledger rows (Party, LdgCode, BalanceType, CrDays) in the same order as the names added
        /// to the freight, misc and other combos, so a combo index can be used as a row index here.
        /// </summary>
        private DataTable dtLedgers = null;
        private DataTable dtTaxMasters = null;
        private DataTable dtExcMasters = null;
        /// <summary>
        /// Store rows (Store, StorCode) in the same order as the items in cbStore and
        /// cbStoreSelection, so SelectedIndex n in either combo points at Rows[n] and its StorCode.
        /// </summary>
        private DataTable dtStores = null;
        private DataTable dtTransporters = null;
        private DataTable dtMfgCompanies = null;
        /// <summary>
        /// Cleared by FormReset; the Ctrl+E serial-number lookup only acts while this is false.
        /// </summary>
        private bool StatusCheck = false;
        private string CodePrd = "";
        private string StorCodeForSelect = "";




        /// <summary>
        /// Shared query text: each fill method and the Ctrl+E handler overwrite it just before
        /// running their own query.
        /// </summary>
        private String SQL = String.Empty;

        string BalType = "";
        string LedgerGstType = "";
        string DateInv = "";
        string DatePR = "";
        string DateCh = "";
        string DateLR = "";
        private string TaxCode = "";
        private string ExciseCode = "";
        private string FreightCode = "";
        private string OtherCode = "";
        private string MiscCode = "";
        string AcTranType = "";
        string TaxType = "";
        private bool AllLedgerSelect = false;
        /// <summary>
        /// Transaction handed to every command run by InsUpDeleCall; while it is null those
        /// statements run without a transaction.
        /// </summary>
        OleDbTransaction OlTrSave = null;
        int StateNo = 0;
        int dday = 0;
        decimal DrAmt = 0;
        DataTable dtPurDueDates = null;
        /// <summary>
        /// Cleared by FormReset so each new entry starts as not yet saved.
        /// </summary>
        bool DataSaved = false;    

        private Panel pnlParty;
        private Label lblAgainstInward;
        private Label lblPartyAddress;
        private TextBox txtSno;
        private DateTimePicker dtpInvoiceDate;
        private TextBox txtInvoiceNo;
        private Label lblInvoiceNo;
        private Label lblInvoiceDate;
        private Label lblType;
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
        private DateTimePicker dtpPurRetDate;
        private TextBox txtPurRetNo;
        private Label lblPurRetDate;
        private Label lblPurRetNo;
        private DataGridView dgv1;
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
        private Label lblHeader;
        private TextBox txtParty;
        private RichTextBox rtbPartyDetails;
        private DataGridView dgvList;
        private DataGridView dgvExciseDetails;
        private DataGridViewTextBoxColumn ExcName;
        private DataGridViewTextBoxColumn ExcAmt;
        private DataGridViewTextBoxColumn ExcValue;
        private DataGridView dgvTaxDetails;
        private DataGridViewTextBoxColumn TaxName;
        private DataGridViewTextBoxColumn TaxAmount;
        private DataGridViewTextBoxColumn Value;
        private TextBox txtInwardNo;
        private Button btnBillDetails;
        private Panel pnlBillDetails;
        private Panel pnlLedger;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblLedgTin;
        private Label lblLedgMobile;
        private Label lblLedgAddress;
        private DataGridView dgvPartyDetails;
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
        private ComboBox cbCompany;
        private TextBox textBox1;
        private TextBox txtRate;
        private TextBox txtMRP;
        private TextBox txtQty;
        private TextBox txtBatchNo;
        private TextBox txtFree;
        private TextBox txtDisc;
        private TextBox txtExp;
        private TextBox txtProduct;
        private Label lblPackSize;
        private TextBox txtMfg;
        private TextBox txtAvlQty;
        private DataGridView dgvProductDetails;
        private DataGridView dgvBatchDetails;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label lblRate2;
        private TextBox txtRate2;
        private ComboBox cbStore;
        private ComboBox cbProductTax;
        private Label lblStore;
        private TextBox txtProdRemark1;
        private ComboBox cbExciseMRPType;
        private TextBox txtProdRemark2;
        private ComboBox cbExciseOn;
        private Label lblProductTax;
        private ComboBox cbTaxOn;
        private Label lblProductExcise;
        private ComboBox cbTaxMrpType;
        private ComboBox cbProductExcise;
        private TextBox txtProductTax;
        private Label lblProdRemark;
        private TextBox txtProductExcise;
        private TextBox txtUnit;
        private Label lblUnit;
        private Panel pnlStoreSelection;
        private ComboBox cbStoreSelection;
        private Label lblStoreSelect;
        private Label label4;
        private ComboBox cbPurcType;
        private Panel panelPrint;
        private Button btnClosePnlPrint;
        private Label label13;
        private ComboBox cbPrintFormat;
        private Label label11;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Panel pnlDuesAdjustment;
        private Label label6;
        private Button btnSave;
        private DataGridView dgvDuesList;
        private DataGridViewTextBoxColumn BillNo;
        private DataGridViewTextBoxColumn BillRecDate;
        private DataGridViewTextBoxColumn DueDate;
        private DataGridViewTextBoxColumn BillAmt;
        private DataGridViewTextBoxColumn Bal;
        private DataGridViewComboBoxColumn AmtType;
        private DataGridViewTextBoxColumn InwardNo;
        private PMGrid dgvDueAdjustList;
        private DataGridViewComboBoxColumn Ref1;
        private DataGridViewTextBoxColumn Particulars1;
        private DataGridViewTextBoxColumn DueDate1;
        private DataGridViewTextBoxColumn Amountt;
        private DataGridViewComboBoxColumn Type1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Balance1;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn Sr;
        private DataGridViewTextBoxColumn Make;
        private DataGridViewTextBoxColumn Items;
        private DataGridViewTextBoxColumn UOM;
        private DataGridViewTextBoxColumn BatchNo;
        private DataGridViewTextBoxColumn Mfg;
        private DataGridViewTextBoxColumn Exp;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn RetQty;
        private DataGridViewTextBoxColumn Fre;
        private DataGridViewTextBoxColumn Dis;
        private DataGridViewTextBoxColumn mr;
        private DataGridViewTextBoxColumn DcRates;
        private DataGridViewTextBoxColumn Amt;
        private DataGridViewTextBoxColumn Excise;
        private DataGridViewTextBoxColumn ExciseA;
        private DataGridViewTextBoxColumn DcTax;
        private DataGridViewTextBoxColumn DcTaxAmt;
        private DataGridViewTextBoxColumn ProdCode;
        private DataGridViewTextBoxColumn Remark1;
        private DataGridViewTextBoxColumn Remark2;
        private DataGridViewTextBoxColumn AmtWoExc;
        private DataGridViewTextBoxColumn DcTaxAmtt;
        private DataGridViewTextBoxColumn Store;
        private DataGridViewTextBoxColumn DcPurRate;
        private DataGridViewTextBoxColumn DcPurCost;
        private DataGridViewTextBoxColumn DcPurMfgBy;
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// All controls are built by InitializeComponent; data is loaded later by the Load handler
        /// through FormReset.
        /// </summary>
        public frmPurReturnManual()   ////Common Constructor
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys handled here return true, so they never reach the focused control; any key not
        /// listed goes to the base class and keeps its normal behaviour.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)   ////Common Process Command Keys
        {
            switch (keyData)
            {
                // End closes the bill-details panel that FormReset leaves open and moves the
                // cursor on to the challan number.
                case Keys.End:
                    pnlBillDetails.Visible = false;
                    txtChallanNo.Focus();
                    break;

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

                case Keys.Alt | Keys.D:
                    txtDiscountPer.Focus();
                    break;

                // Ctrl+E works only while StatusCheck is false and only when the current company
                // has more than one saved purchase return; with exactly one row, txtSno stays
                // hidden.
                case Keys.Control | Keys.E:
                    if (StatusCheck == false)
                    {
                        SQL = " Select * from tPurReturn Where CompId='" + GeneralClass.CompID + "' ";

                        DataTable dtb3 = GeneralClass.SelectionQuery(SQL);

                        if (dtb3.Rows.Count > 1)
                        {
                            txtSno.Visible = true;
                            txtSno.ReadOnly = false;
                            txtSno.Focus();
                        }
                    }
                    break;

                // Store selection by Ctrl+G needs the global MultiStoreReqrd text to be exactly
                // "True". It is only allowed while the item grid holds at most one row; otherwise
                // the user is told to refresh first, so lines already entered keep the store they
                // were entered under.
                case Keys.Control | Keys.G:
                    if (GeneralClass.MultiStoreReqrd == "True")
                    {
                        if (dgv1.Rows.Count <= 1)
                        {
                            pnlStoreSelection.Visible = true;
                            cbStoreSelection.Focus();
                        }
                        else
                            MessageBox.Show("You Have to Refresh to Use this Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;

                // Unhandled keys are passed on and their result is returned as is, instead of the
                // true returned for the keys above.
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmPurReturn_Load(object sender, EventArgs e) ////Common Load 
        {
            // Fixed screen position; the panel and grid sizes below are also set at run time.
            this.Left = 65; this.Top = 3;

            // FormReset runs before any existing return is opened, so OpenPurRet fills a form that
            // has already been cleared and has its combos loaded.
            FormReset();
            pnlLedger.Width = 937; pnlLedger.Height = 439;
            dgvPartyDetails.Width = 929; dgvPartyDetails.Height = 338;
            dgvProductDetails.Width = 837;
            pnlBillDetails.Size = new Size(431, 159);
            pnlDuesAdjustment.Width = 910; pnlDuesAdjustment.Height = 342;

            // Set elsewhere when the user double-clicks a return; the number to open comes from
            // GeneralClass.BillChhNoForOpen.
            if (GeneralClass.isfromDoubleclick == true)
                OpenPurRet(GeneralClass.BillChhNoForOpen);

            DataRow dr = null;

            // The user name is trimmed and upper-cased, so "admin " also skips the check. Single
            // throws when the assigned-rights table has no row, or more than one row, for this
            // form's Name. That case and OpSave being false both end in the same warning. The form
            // stays open either way.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(dr["OpSave"]) == false)
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                catch (Exception)
                {
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Empties the item grid and both breakdown grids; FormReset calls it after the combos are
        /// refilled.
        /// </summary>
        private void ClearGrid()
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
        }

        /// <summary>
        /// Runs a statement on the shared connection within the modify's transaction (OlTrSave),
        /// as the statements around it run.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand command = new OleDbCommand(SQL1);
            command.Connection = GeneralClass.con;
            // OleDb commands on a connection with a pending local transaction must carry that
            // transaction, or ExecuteNonQuery throws; setting it here makes each statement commit
            // or roll back with the others in OlTrSave.
            command.Transaction = OlTrSave;
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a select on GeneralClass.con and returns its first result table; this command is
        /// not given OlTrSave.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand command = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter dataadapter = new OleDbDataAdapter(command);
            DataSet dset = new DataSet();

            dataadapter.Fill(dset);//Execute
            DataTable dtbl = new DataTable();
            // The adapter names its first table "Table"; DataSet lookup by name ignores case when
            // only one table matches, so "table" finds it.
            dtbl = dset.Tables["table"];
            return dtbl;
        }

        /// <summary>
        /// Reloads the company filter combo. With JointMastersReqrd "False" every company is
        /// listed; otherwise only those whose CompId matches the current company are.
        /// </summary>
        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt from mCompanyMkt Order by CompanyMkt ";
            else
                SQL = " Select CompanyMkt from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order by CompanyMkt ";

            DataTable dt = new DataTable();
            dt = SelectionQuery(SQL);
            cbCompany.Items.Clear();
            // "All" is added first, so company names start at index 1 and index 0 means no company
            // filter.
            cbCompany.Items.Add("All");
            for (int j = 0; j < dt.Rows.Count; ++j)
            {
                cbCompany.Items.Add(dt.Rows[j].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Fills both store combos from one result, so their indexes match dtStores rows. Clearing
        /// first keeps repeated resets from adding duplicate entries.
        /// </summary>
        private void fillStore() 
        {
            SQL = " Select Store, StorCode from mStore Order By Store ";
            dtStores = SelectionQuery(SQL);
            cbStore.Items.Clear();
            cbStoreSelection.Items.Clear();
            for (int j = 0; j < dtStores.Rows.Count; ++j)
            {
                cbStore.Items.Add(dtStores.Rows[j].ItemArray.GetValue(0).ToString());
                cbStoreSelection.Items.Add(dtStores.Rows[j].ItemArray.GetValue(0).ToString());
            }
           
        }

        /// <summary>
        /// Ledger names go into the freight and misc combos, and into cbOther unless CompType is
        /// "WRB". With "WRB", cbOther is neither cleared nor refilled, so whatever it already holds
        /// stays.
        /// </summary>
        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode, BalanceType, CrDays from mLedger Order By Party ";
            else
                SQL = " Select Party, LdgCode, BalanceType, CrDays from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party ";

            dtLedgers = GeneralClass.SelectionQuery(SQL);

            cbFreight.Items.Clear();
            cbMisc.Items.Clear();
            if (GeneralClass.CompType != "WRB")
                cbOther.Items.Clear();
            for (int j = 0; j < dtLedgers.Rows.Count; ++j)
            {
                cbFreight.Items.Add(dtLedgers.Rows[j].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dtLedgers.Rows[j].ItemArray.GetValue(0).ToString());
                if (GeneralClass.CompType != "WRB")
                    cbOther.Items.Add(dtLedgers.Rows[j].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Puts the form back into a blank entry state: hides the print, dues, list and lookup
        /// panels, zeroes every amount box, reloads the master combos, clears the grids and picks
        /// default dates inside the financial year.
        /// </summary>
        private void FormReset()
        {
            panelPrint.Visible = false;
            pnlDuesAdjustment.Visible = false;

            dgvDueAdjustList.Rows.Clear();
            dgvDuesList.Rows.Clear();
            DataSaved = false;
            StatusCheck = false;
            // The batch column header follows the global heading text; the GEN branch below can
            // relabel the entry field and resize the column.
            dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
            // Needs cbPurcType to hold at least one item, or setting index 0 throws.
            cbPurcType.SelectedIndex = 0;
            cbPurcType.Enabled = true;
            fillSeries();

            // For CompType "GEN" the batch field is labelled as a lot or serial number and
            // widened, and grid column 6 and the expiry field are hidden.
            if (GeneralClass.CompType == "GEN")
            {
                lblBatch.Text = "   Lot/Serial No ";
                dgv1.Columns[4].Width = 188;
                dgv1.Columns[6].Visible = false;
                txtExp.Visible = false;
                lblExp.Visible = false;
                txtBatchNo.Width = 188;
            }
            txtRate2.Visible = false;
            lblRate2.Visible = false;

            lblPackSize.Text = "";

            txtQty.Text = "0";
            txtFree.Text = "0";
            txtDisc.Text = "0";
            txtMRP.Text = "0";
            txtRate.Text = "0";
            txtProductExcise.Text = "0";
            txtProductTax.Text = "0";

            txtInwardNo.Enabled = true;
            tabControl1.Visible = false;
            pnlStoreSelection.Visible = false;

            // The line store cannot be picked here; it is chosen through the Ctrl+G
            // store-selection panel.
            cbStore.Enabled = false;
            fillStore();
            // fillStore has just filled both combos; an empty mStore table makes these index
            // assignments throw.
            cbStoreSelection.SelectedIndex = 0;
            cbStore.SelectedIndex = 0;
            fillCompany();
            // The bill-details panel opens at the start of every entry; the End key hides it.
            pnlBillDetails.Visible = true;
            fillTax();
            fillExcise();
            fillTransporter();
            dgvProductDetails.Visible = false;
            dgvBatchDetails.Visible = false;
            pnlLedger.Visible = false;
            txtSno.Visible = false;
            dgvList.Visible = false;
            txtDiscountPer.Text = "0.00";
            txtDiscountBill.Text = "0.00";
            txtTotalAmount.Text = "0.00";
            txtExcisePer.Text = "0.00";
            txtExcise.Text = "0.00";
            txtTaxPer.Text = "0.00";
            txtTax.Text = "0.00";
            txtFreight.Text = "0.00";
            txtOther.Text = "0.00";
            txtMisc.Text = "0.00";
            txtRound.Text = "0.00";
            txtGrand.Text = "0.00";

            txtParty.Text = "";
            txtInwardNo.Text = "";
            
            txtInvoiceNo.Text = "";
            txtChallanNo.Text = "";
            txtCase.Text = "0";
            cbTransporter.Text = "";
            txtWayBill.Text = "";
            txtWeight.Text = "";
            txtLRNo.Text = "";
            txtRemarks.Text = "";


            // With CompTaxType "BILL", tax and excise are chosen once for the whole bill: the
            // bill-level combos are enabled and default to their first item, the per-line combos
            // are disabled and the breakdown grids are hidden. Any other value turns this around:
            // tax is chosen per line and totalled in the grids.
            if (GeneralClass.CompTaxType == "BILL")
            {
                cbTax.Enabled = true;
                cbExcise.Enabled = true;
                dgvTaxDetails.Visible = false;
                dgvExciseDetails.Visible = false;
                // Needs fillTax and fillExcise to have put at least one item in each combo, or
                // these index assignments throw.
                cbExcise.SelectedIndex = 0;
                cbTax.SelectedIndex = 0;
                cbProductExcise.Enabled = false;
                cbProductTax.Enabled = false;
            }
            else
            {
                cbTax.Enabled = false;
                cbExcise.Enabled = false;
                dgvTaxDetails.Visible = true;
                dgvExciseDetails.Visible = true;
                cbProductTax.Enabled = true;
                cbProductExcise.Enabled = true;
            }

            // Runs after the combos are reloaded, so the item, tax and excise grids start empty
            // for the new entry.
            ClearGrid();

            txtParty.Focus();

            // Default dates stay inside the financial year: today while the year end is still
            // ahead, otherwise the year-end date. For example, when the year ended before today,
            // all three pickers show FinyrEnd.
            if (GeneralClass.FinyrEnd > DateTime.Now.Date)
            {
                dtpPurRetDate.Value = DateTime.Now.Date;
                dtpLRDate.Value = DateTime.Now.Date;
                dtpChallanDate.Value = DateTime.Now.Date;
            }
            else
            {
                dtpPurRetDate.Value = GeneralClass.FinyrEnd;
                dtpLRDate.Value = GeneralClass.FinyrEnd;
                dtpChallanDate.Value = GeneralClass.FinyrEnd;
            }

            // Under the GST pattern, the tax grid is made taller and the excise grid is hidden,
            // overriding the visibility set in the tax-type branch above.
            if (GeneralClass.TaxPattern == "GST")
            {
                dgvTaxDetails.Height = 180;
                dgvExciseDetails.Visible = false;
            }
        }

        /// <summary>
        /// F5 lands here. A reset is refused while the dues-adjustment panel is open. When the item
        /// grid has more than one row, the user must confirm first; otherwise the form resets at
        /// once.
        /// </summary>
        public void RefreshForm()
        {
            if (pnlDuesAdjustment.Visible == false)
            {
                if (dgv1.RowCount > 1)
                {
                    DialogResult dlr;
                    dlr = MessageBox.Show("Are you sure to Refresh ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlr == DialogResult.Yes)
                        FormReset();
                }
                else
                    FormReset();
            }
            else
                MessageBox.Show("Please Do Adjustment Properly","Warning",MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
        }
    }
