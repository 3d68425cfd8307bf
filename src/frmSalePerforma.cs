/*
 * Runs the data-entry screen for a performa sale invoice. The class-level fields hold the state of
 * the bill being entered: party, product, tax and excise codes, dates, totals, and master tables
 * loaded into DataTables. ProcessCmdKey sends keyboard shortcuts to the save, modify, delete,
 * list, print and row-delete handlers. Alt+X cancels a saved invoice by running DeleteSaleCh and
 * then marking its tSalePerf row as CANCEL. On load the form resets, sizes its panels, may open a
 * bill and checks the user's save permission. The fill methods load master tables through the
 * shared SQL field, and some of them populate combos whose item positions line up with the rows of
 * those tables.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        #region Class Variables Known To All Functions

        /// <summary>
        /// Two-dimensional string tables for the tax and excise breakdown of the current bill.
        /// </summary>
        string[,] Taxes;
        string[,] Excises;

        /// <summary>
        /// Party name and place for the bill in progress, kept apart from the text boxes that show
        /// them.
        /// </summary>
        string Pname = "", Pplace = "";
        string PrdName = "";
        bool flag = false;
        string CodeParty = "";
        string AcTranType = "";
        string CodeTpt = "";
        string CodePrd = "";
        int rowno = 0;
        float amount = 0;
        /// <summary>
        /// Running counters for tax and excise entries, used together with NoOfTaxes and
        /// NoOfExcise.
        /// </summary>
        int TaxNo = 0, ExcNo = 0;
        int NoOfTaxes = 0, NoOfExcise = 0;
        string OrdNoForModify = "";
        float TaxTot = 0, ExcTot = 0;
        int rowcount = 0;
        /// <summary>
        /// Gates two shortcuts in ProcessCmdKey. Ctrl+E unlocks the serial and invoice fields only
        /// while this is false, and Alt+X cancels only while it is true.
        /// </summary>
        bool StatusCheck = false;
        string CodeOfPrdTax = "";
        string CodeOfPrdExc = "";

        /// <summary>
        /// Holds the party rows offered for selection; it is created empty when the form object is
        /// built.
        /// </summary>
        DataTable DtPartiesSunDeb = new DataTable();

        string DateInvoice = "", DateOrder = "", DateChallan = "", DateLR = "";
        string TaxCode = "", ExciseCode = "", FreightCode = "",
            OtherCode = "", MiscCode = "", ExtraCode = "", DiscCode = "", RoffCode = "";
        string DateMfg = "", DateExp = "";
        string CodeExcise = "", CodeTax = ""; string Mfg = "", Exp = "";
        int RowNoforDgvParty;
        string StorCodeForSelect = "";
        string CashCode = "";
        /// <summary>
        /// The literal party label used for cash sales, as opposed to CashCode, which holds a code.
        /// </summary>
        string Cash = "Cash";
        string DoctCode = string.Empty;
        string BalType = string.Empty;
        string MRCode = string.Empty;
        string Unit = string.Empty;
        /// <summary>
        /// Shared query text. Every fill method and the cancel step overwrite it before running, so
        /// its value after a call is whatever the last method put there.
        /// </summary>
        string SQL = string.Empty;
        string StrCode = string.Empty;

        float ReturnAmt = 0;

        /// <summary>
        /// Filled by fillStore. Its row i holds the store whose name sits at index i in cbStore and
        /// cbStoreSelection, so a selected index reads StorCode from column 1 of the same row.
        /// </summary>
        DataTable dtStores = null;
        /// <summary>
        /// Filled by fillCompany. Its rows sit after the fixed "All" entry, and also after "BUNDLE"
        /// when bundles are on, in cbCompany.
        /// </summary>
        DataTable dtCompanyMkt = null;
        DataTable dtCompanyMfg = null;
        DataTable dtLedgers = null;
        DataTable dtTransporter = null;
        /// <summary>
        /// Filled by fillDoctors. Row i matches item i in cbDoctor because the combo is cleared and
        /// refilled in row order.
        /// </summary>
        DataTable dtDoctors = null;
        DataTable dtMRs = null;

        string PrdSerNoReq = "";
        string StateNo = "";

        /// <summary>
        /// Filled by fillBundleProducts with the columns BPrdCode, BundleProduct, BPrdPackSize and
        /// Unit, in that order.
        /// </summary>
        DataTable dtBundleProducts;
        DataTable dtBundleDetails;
        DataTable dtGridItems;
        DataTable dtTaxMasters, dtExcMasters;

        /// <summary>
        /// Transaction slot for saving; it starts as null until a save opens one.
        /// </summary>
        OleDbTransaction OlTrSave = null;

        float TotItmWiseDisc = 0;
        /// <summary>
        /// Raised just before DeleteSaleCh runs during an Alt+X cancel, and lowered again if that
        /// call throws.
        /// </summary>
        bool CancelMode = false;
        bool PartySearchingStyle2 = false;

        #endregion

        #region Form Controls

        /// <summary>
        /// Designer container for the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DateTimePicker dtpInvoiceDate;
        private Label lblInvoiceDate;
        private ComboBox cbPayType;
        private TextBox txtAvlQty;
        private Panel pnlParty;
        private TextBox txtPlace;
        private Label lblPlace;
        private Label lblParty;
        private TextBox txtDisc;
        private TextBox txtMRP;
        private TextBox txtFree;
        private TextBox txtRate;
        private TextBox txtQty;
        private Label lblPartyAddress;
        private DataGridView dgv1;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private Label lblWayBill;
        private TextBox txtWayBill;
        private DateTimePicker dtpLRDate;
        private DateTimePicker dtpChallanDate;
        private Label lblOrderNo;
        private Label lblChallanNo;
        private Label lblChallanDate;
        private TextBox txtChallanNo;
        private Label lblOrderDate;
        private TextBox txtOrderNo;
        private Label lblLRNo;
        private Label lblDueDays;
        private TextBox txtLRNo;
        private TextBox txtWeight;
        private Label lblWeight;
        private TextBox txtCase;
        private Label lblCase;
        private ComboBox cbTransporter;
        private Label lblTransporter;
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
        private TextBox txtDiscountBill;
        private TextBox txtDiscountPer;
        private Label lblProdRemark;
        private ComboBox cbProductExcise;
        private Label lblProductExcise;
        private ComboBox cbProductTax;
        private Label lblProductTax;
        private TextBox txtProdRemark2;
        private TextBox txtProdRemark1;
        private Label lblPayment;
        private RichTextBox rtbPartyDetails;
        private TextBox txtParty;
        private ComboBox cbExciseMRPType;
        private ComboBox cbExciseOn;
        private ComboBox cbTaxOn;
        private ComboBox cbTaxMrpType;
        private TextBox txtProductTax;
        private TextBox txtProductExcise;
        private Label lblDiscount;
        private Label lblExcise;
        private Label lblTax;
        private Label lblFreight;
        private Label lblOther;
        private Label lblMisc;
        private Label lblRound;
        private TextBox txtGrand;
        private TextBox txtProduct;
        private DataGridView dgvProductDetails;
        private DataGridView dgvBatchDetails;
        private TextBox txtExp;
        private TextBox txtBatchNo;
        private DateTimePicker dtpOrderDate;
        private TextBox txtMfg;
        private DataGridView dgvPartyDetails;
        private ComboBox cbInvoiceType;
        private Label lblInvoice;
        private TextBox txtInvoice;
        private Label lblSaleType;
        private TextBox txtSno;
        private DataGridView dgvTaxDetails;
        private DataGridView dgvExciseDetails;
        private DataGridViewTextBoxColumn ExcName;
        private DataGridViewTextBoxColumn ExcAmt;
        private DataGridViewTextBoxColumn ExcValue;
        private TextBox txtSerial;
        private Panel pnlMain;
        private DataGridView dgvList;
        private Panel pnlCashDetail;
        private TextBox txtCashAddress;
        private TextBox txtCashParty;
        private DataGridView dgvLastTranDetails;
        private Label lblBillSeries;
        private ComboBox cbBillSeries;
        private CheckBox chbAdditionalTax;
        private TextBox txtAddTaxPer;
        private TextBox txtAddTaxValue;
        private ComboBox cbSaTypeBCH;
        private Label lblAddress;
        private Label lblPatient;
        private ComboBox cbStore;
        private Label lblStore;
        private Panel pnlBillDetails;
        private ComboBox cbDoctor;
        private Label lblDoctor;
        private Panel pnlLedger;
        private Label lblLedgAddress;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblLedgTin;
        private Label lblLedgMobile;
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
        private ComboBox cbCompany;
        private Button btnBillDetails;
        private Panel pnlStoreSelection;
        private ComboBox cbStoreSelection;
        private Label lblStoreSelect;
        private Label label4;
        private Label label6;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private ComboBox cbMR;
        private Label lblMR;
        private Label lblRate2;
        private TextBox txtRate2;
        private Label lblDiscInRs;
        private TextBox txtDiscInRs;
        private Label lblMobile;
        private TextBox txtMobile;
        private Label label11;
        private ComboBox cbPrintFormat;
        private Panel panelPrint;
        private Panel pnlEntryType;
        private ComboBox cbEntryType;
        private Label lblEntryType;
        private Label label13;
        private TextBox txtReturnAmt;
        private Label lblReplacement;
        private Label lblProductWithPack;
        private DataGridView dgvBundle;
        private Panel pnlBundle;
        private DataGridViewTextBoxColumn Serial;
        private DataGridViewTextBoxColumn BundleProduct;
        private DataGridViewComboBoxColumn ProductName;
        private DataGridViewTextBoxColumn Packing;
        private DataGridViewTextBoxColumn QtyReqrd;
        private DataGridViewTextBoxColumn QtyAvl;
        private DataGridViewTextBoxColumn Batch;
        private DataGridViewTextBoxColumn mDate;
        private DataGridViewTextBoxColumn eDate;
        private DataGridViewTextBoxColumn MRP;
        private DataGridViewTextBoxColumn StoreName;
        private DataGridViewTextBoxColumn ProCode;
        private DataGridViewTextBoxColumn BundleCode;
        private Label lblFreightDet;
        private Label lblExtra;
        private ComboBox cbExtra;
        private TextBox txtExtra;
        private ComboBox cbFreghtHead;
        private Label lblTotalQty;
        private TextBox txtTotalQty;
        private Panel pnlReSave;
        private TextBox txtReSave;
        private Label label15;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private Button btnClosePnlPrint;
        public Label lblHeader;
        private Label lblMfg;
        private Label lblProductCase;
        private TextBox txtProductCase;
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
        private DataGridViewTextBoxColumn OrderNo;
        private DataGridViewTextBoxColumn TaxAmt;
        private DataGridViewTextBoxColumn ExcAmtt;
        private DataGridViewTextBoxColumn NoOfBox;
        private DataGridViewTextBoxColumn NoOfCase;
        private DataGridViewTextBoxColumn Store;
        private DataGridViewTextBoxColumn Rate2;
        private DataGridViewTextBoxColumn DiscRs;
        private DataGridViewTextBoxColumn EntryType;
        private DataGridViewTextBoxColumn BundleType;
        private DataGridViewTextBoxColumn SerNoReq;
        private DataGridViewTextBoxColumn PurRate;
        private DataGridViewTextBoxColumn PurCost;
        private DataGridViewTextBoxColumn PurMfgBy;
        private Label lblOldTotal;
        private TextBox txtOldTotal;
        private DataGridViewTextBoxColumn TaxName;
        private DataGridViewTextBoxColumn TaxAmount;
        private DataGridViewTextBoxColumn Value;
        private TextBox txtDueDays;
        private TextBox txtDeleveryTerms;
        private Label label16;
        private TextBox txtExciseTerms;
        private Label label17;

        #endregion

        #region FormInitialization

        /// <summary>
        /// Only builds the controls. Master data, sizing and permission checks happen later in
        /// frmSale_Load.
        /// </summary>
        public frmSalePerforma()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every case that ends in break falls through to return true, which marks the key as
        /// handled so the focused control never sees it. Only keys that match no case go to the
        /// base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // End jumps straight to the bill-level discount field and hides the product and
                // last-transaction grids, which would otherwise cover the totals area.
                case Keys.End:
                    txtDiscountPer.Focus();
                    dgvLastTranDetails.Visible = false;
                    dgvProductDetails.Visible = false;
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

                case Keys.Alt | Keys.A:
                    pnlReSave.Visible = true;
                    break;

                case Keys.Alt | Keys.I:
                    txtProduct.Focus();
                    break;
                
                case Keys.Alt | Keys.L:
                    txtParty.Focus();
                    break;

                case Keys.Control | Keys.G:
                    pnlStoreSelection.Visible = true;
                    cbStoreSelection.Focus();
                    break;

                // The entry-type panel opens only when the header text is exactly "PERFORMA
                // INVOICE". The same form under any other header ignores Ctrl+B.
                case Keys.Control | Keys.B:
                    if (lblHeader.Text.CompareTo("PERFORMA INVOICE") == 0)
                    {
                        pnlEntryType.Visible = true;
                        cbEntryType.Focus();
                    }
                    break;

                case Keys.Control | Keys.E:
                    
                    // The serial and invoice number fields become editable only while StatusCheck
                    // is false. Once StatusCheck is set, Ctrl+E does nothing.
                    if (StatusCheck==false)
                    {
                        txtSno.Visible = true; txtSno.ReadOnly = false;
                        txtInvoice.ReadOnly = false;
                    }
                    
                    break;

                case Keys.Alt | Keys.X:

                    // Cancelling needs StatusCheck true and the first entry of cbSaTypeBCH
                    // selected. In any other state Alt+X is swallowed without any action.
                    if(StatusCheck == true && cbSaTypeBCH.SelectedIndex == 0)
                    { 
                        DialogResult d = MessageBox.Show("Are you sure to CANCEL This Invoice ? ", "Confirmation fo Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if(d == DialogResult.Yes)
                        {
                            CancelMode = true;
                            // If DeleteSaleCh throws, CancelMode is put back, the message is
                            // shown, and break skips the update below. The tSalePerf row then
                            // keeps its old sale type.
                            try { DeleteSaleCh(); }
                            catch (Exception Ex) { CancelMode = false; MessageBox.Show(Ex.Message); break; }
                            // OleDb binds the ? placeholders by position, not by name, so the
                            // three AddWithValue calls must stay in the order invoice number,
                            // company id, financial year. Swapping any two would match the wrong
                            // rows or none.
                            SQL = " Update tSalePerf Set SalpSaleType='CANCEL' Where SalpInvoiceNo=? and CompId=? and FnYrCode=? ";
                            OleDbCommand cmdCancel = new OleDbCommand(SQL, GeneralClass.con);
                            cmdCancel.CommandType = CommandType.Text;
                            cmdCancel.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                            // Company id and financial year are bound as strings, so they are
                            // compared as text against those columns.
                            cmdCancel.Parameters.AddWithValue("@CompId", Convert.ToString(GeneralClass.CompID));
                            cmdCancel.Parameters.AddWithValue("@FnYrCode", Convert.ToString(GeneralClass.FnYrCode));
                            cmdCancel.ExecuteNonQuery();
                            MessageBox.Show("Performa Invoice Cancelled Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Form_Reset runs only after the update succeeds, so a failed
                            // ExecuteNonQuery leaves the cancelled bill still on screen.
                            Form_Reset();
                        }
                    }
                    break;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmSale_Load(object sender, EventArgs e)
        {
            // The form is placed at a fixed screen position and reset before the sizes below are
            // set, so those sizes apply to the reset layout.
            this.Left = 65; this.Top = 3;
            Form_Reset();

            // Panel and grid sizes are fixed pixel values set in code here, and they override what
            // the designer set.
            pnlLedger.Width = 941; pnlLedger.Height = 443;
            dgvPartyDetails.Width = 929;
            dgvProductDetails.Width = 837; dgvProductDetails.Height = 241;
            tabControl1.Width = 519;

            dgvBatchDetails.Width = 525;
            dgvLastTranDetails.Width = 1033;
            dgvList.Width = 1033;

            // When the form was opened by a double-click elsewhere, the bill number stored in
            // GeneralClass is loaded at once, after the reset and sizing.
            if (GeneralClass.isfromDoubleclick)
                BillOpen(GeneralClass.BillChhNoForOpen);

            DataRow DrAuth = null;

            // Only users whose trimmed name, in upper case, is not ADMIN are checked, so "admin "
            // also skips the check.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    // Single throws when no row or more than one row in the assigned-authority
                    // table has FormName equal to this form's Name. Both cases reach the same
                    // catch as a missing save right.
                    DrAuth = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();

                    if (Convert.ToBoolean(DrAuth["OpSave"]) != true)
                    {
                        // A row without save permission is turned into an exception so that all
                        // three failures end in one warning.
                        throw new Exception("You Are Not Authorised To Use This Option");
                    }
                }
                catch (Exception)
                {
                    // The warning is shown, and nothing else in this method reacts to the failed
                    // check.
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs the given text on the shared GeneralClass connection exactly as passed. The caller
        /// must supply a complete statement, and the affected-row count is thrown away.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd1 = new OleDbCommand(SQL1);
            cmd1.Connection = GeneralClass.con;
            cmd1.CommandType = CommandType.Text;
            cmd1.ExecuteNonQuery();
        }

        private void AllBillsReSave()
        {
        }

        #endregion

        #region Function for Filling Combos

        /// <summary>
        /// Rebuilds both store combos from one query. Clearing them first keeps repeated calls from
        /// adding the stores twice.
        /// </summary>
        private void fillStore()
        {
            SQL = "Select Store, StorCode from mStore Order by Store";
            dtStores = GeneralClass.SelectionQuery(SQL);
            cbStore.Items.Clear();
            cbStoreSelection.Items.Clear();
            for (int i = 0; i < dtStores.Rows.Count; i++)
            {
                // The same name is added to both combos in the same order, so an index in either
                // combo points to the same row in dtStores.
                cbStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                cbStoreSelection.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
            }

        }
        private void fillDoctors()
        {
            // The check compares against the exact string "False". Any other value, including
            // "false" or an empty string, takes the branch filtered by company.
            if(GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Doctor, DoctCode from mDoctors ";
            else
                SQL = " Select Doctor, DoctCode from mDoctors Where CompId='"+GeneralClass.CompID+"' ";
            
            // This query has no ORDER BY, so doctors appear in the order the database returns
            // them.
            dtDoctors = SelectionQuery(SQL);
            cbDoctor.Items.Clear();
            for (int i = 0; i < dtDoctors.Rows.Count; i++)
            {
                cbDoctor.Items.Add(dtDoctors.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillCompany()
        {
            // The same joint-masters rule as fillDoctors applies: only the exact string "False"
            // lists marketing companies from all companies.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt ";
            else
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order by CompanyMkt ";
            
            dtCompanyMkt = SelectionQuery(SQL);
            cbCompany.Items.Clear();
            // Fixed entries come before the table rows. With BundleReqrd equal to "True", combo
            // index 2 is row 0 of dtCompanyMkt; without it, index 1 is row 0. Code that maps a
            // selection back must subtract the matching offset.
            cbCompany.Items.Add("All");
            // "BUNDLE" is added only when BundleReqrd is exactly "True", so the offset into
            // dtCompanyMkt changes with that setting.
            if(GeneralClass.BundleReqrd == "True") cbCompany.Items.Add("BUNDLE");

            for (int i = 0; i < dtCompanyMkt.Rows.Count; i++)
            {
                cbCompany.Items.Add(dtCompanyMkt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// Loads manufacturing companies into dtCompanyMfg only. No combo is filled here, so
        /// lookups have to read the DataTable directly.
        /// </summary>
        private void fillMfgCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Order by CompanyMfg";
            else
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Where CompId='" + GeneralClass.CompID + "' Order by CompanyMfg";
            
            dtCompanyMfg = GeneralClass.SelectionQuery(SQL);
        }

        private void fillBundleProds()
        {
            // The inner join to mUnit drops any bundle product whose unit code has no matching
            // mUnit row. This list is not filtered by company, whatever JointMastersReqrd says.
            SQL = " Select BPrdCode, BundleProduct, BPrdPackSize, Unit from mBundleProduct join munit on mBundleProduct.BprdUntCode=mUnit.UntCode  order by BundleProduct";
            dtBundleProducts = GeneralClass.SelectionQuery(SQL);
        }

        #endregion
        
    }
}
