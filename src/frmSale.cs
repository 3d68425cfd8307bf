/*
 * Declares the per-instance state of the partial Windows Forms class frmSale, which also
 * implements ICommon. It holds two two-dimensional string arrays, three DataTables and two
 * integers that carry data between the other parts of the class, followed by the private control,
 * grid-column, printing and background-worker fields they work on. The imports bring in ADO.NET
 * (System.Data, System.Data.SqlClient), Windows Forms, System.Drawing.Printing and
 * System.ComponentModel, the last of which supplies BackgroundWorker. No methods are declared
 * here, so every field is set and read from other partial parts of the same class.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;


namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Rectangular array: every row has the same number of columns, and cells are read as
        /// Taxes[row, col]. It is null until some code assigns it, so reading it first throws
        /// NullReferenceException, and indexing past GetLength(0) or GetLength(1) throws
        /// IndexOutOfRangeException.
        /// </summary>
        string[,] Taxes;
        /// <summary>
        /// Same shape and null-until-assigned rule as Taxes but a separate array, so the two can
        /// hold different row counts. Code that walks both must bound each loop by that array's own
        /// GetLength rather than sharing one count.
        /// </summary>
        string[,] Excises;

        /// <summary>
        /// Defaults to 0, which is also the index of a DataGridView's first row. So the untouched
        /// value cannot be told apart from a real choice of row 0, and any code that reads it
        /// before it is set acts on the first row.
        /// </summary>
        int RowNoforDgvParty;
        /// <summary>
        /// DataTable references start as null. Code that reads Rows or Columns on them must run
        /// after they are assigned, or it throws NullReferenceException.
        /// </summary>
        DataTable dtBundleProducts;
        DataTable dtBundleDetails;
        /// <summary>
        /// Held at form level rather than as a local, so one loaded table can be read by several
        /// methods of the class without loading it again.
        /// </summary>
        DataTable dtTaxMasters;

        /// <summary>
        /// The explicit 0 matches the default an int field gets anyway, so removing the initializer
        /// would not change the starting value.
        /// </summary>
        int HdOutput = 0;

        /// <summary>
        /// The control fields from here on are private. Only code inside frmSale, in any of its
        /// partial parts, can reach them.
        /// </summary>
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
        /// <summary>
        /// DataGridView rows are indexed from 0, and the new-row placeholder is counted in
        /// Rows.Count when AllowUserToAddRows is true. Loops over this grid's rows must skip
        /// IsNewRow or they will read an empty row.
        /// </summary>
        private DataGridView dgv1;
        private Label lblRemarksBill1;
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
        /// <summary>
        /// ComboBox.SelectedIndex is -1 when nothing is selected, and SelectedItem is null then.
        /// Code that reads either must handle that case before using the value.
        /// </summary>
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
        /// <summary>
        /// Column objects kept as fields let code reach a column through the field, e.g.
        /// row.Cells[ExcAmt.Index], instead of through a string name. Renaming the column's Name
        /// property then does not break those lookups.
        /// </summary>
        private DataGridViewTextBoxColumn ExcName;
        private DataGridViewTextBoxColumn ExcAmt;
        private DataGridViewTextBoxColumn ExcValue;
        private TextBox txtSerial;
        /// <summary>
        /// Panel fields act as containers. Setting Visible to false on a panel also hides every
        /// control placed inside it.
        /// </summary>
        private Panel pnlMain;
        private DataGridView dgvList;
        private Panel pnlCashDetail;
        private TextBox txtCashAddress;
        private DataGridView dgvLastTranDetails;
        private Label lblBillSeries;
        private ComboBox cbBillSeries;
        private ComboBox cbSaTypeBCH;
        private Label lblAddress;
        private Label lblPatient;
        private ComboBox cbStore;
        private Label lblStore;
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
        private Label lblDeal;
        private Label label9;
        private Label label10;
        private Label lblBatch;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBox1;
        private ComboBox cbCompany;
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
        private Panel pnlChallanToBill;
        private Button btnOkChallanToBill;
        private Label lblSelectChallan;
        private Button btnCloseChallanToBill;
        private DataGridView dgvChallanListForBill;
        private Label lblDiscInRs;
        private TextBox txtDiscInRs;
        private Label lblMobile;
        private Label label11;
        private ComboBox cbPrintFormat;
        /// <summary>
        /// A Panel grouping printing controls, separate from the printDocument1 and printDialog1
        /// components further down.
        /// </summary>
        private Panel panelPrint;
        private Panel pnlEntryType;
        private ComboBox cbEntryType;
        private Label lblEntryType;
        private Label label13;
        private TextBox txtReturnAmt;
        private Label lblReplacement;
        private Label lblProductWithPack;
        private DataGridView dgvBundle;
        private ComboBox cbAgainst;
        private Label label14;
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
        /// <summary>
        /// PrintDialog only edits printer settings. It starts printing nothing by itself, so a
        /// PrintDocument still has to be given its settings and have Print called.
        /// </summary>
        private PrintDialog printDialog1;
        /// <summary>
        /// PrintDocument raises PrintPage once per page and keeps printing further pages while the
        /// handler sets HasMorePages to true. A handler that always sets it true never ends the
        /// job.
        /// </summary>
        private PrintDocument printDocument1;
        private Button btnClosePnlPrint;
        /// <summary>
        /// The only public field in the class, so code outside frmSale can read and change this
        /// label directly, for example to set its Text.
        /// </summary>
        public Label lblHeader;
        private Label lblMfg;
        private Label lblProductCase;
        private TextBox txtProductCase;
        private Label lblOldTotal;
        private TextBox txtOldTotal;
        private TextBox txtDueDays;
        /// <summary>
        /// TextBox.Text is never null for a standard TextBox. An empty box gives an empty string,
        /// so numeric parsing of these boxes has to deal with empty input.
        /// </summary>
        private Label lblRegTinNo;
        private TextBox txtRegTinNo;
        private Label lblInvoiceIssueDateTime;
        private TextBox txtInvoiceIssueDateTime;
        private Panel pnlDuesAdjustment;
        private Label label16;
        private Button btnSave;
        private DataGridView dgvDuesList;
        private PMGrid dgvDueAdjustList;
        /// <summary>
        /// A CheckBox raises CheckedChanged when Checked is set from code as well as when the user
        /// clicks it. A select-all handler that changes grid cells can therefore be triggered by
        /// the program itself.
        /// </summary>
        private CheckBox chbSelectAll;
        private TabControl tabConBillDetails;
        private TabPage tbPgBillDetails;
        private TabPage tbPgCreditNote;
        private TabPage tbPgBundle;
        private DataGridView dgvCrNoteAdjust;
        private Label label20;
        private Label label19;
        private Label label18;
        private ComboBox cbCrNoteNos;
        private TextBox txtCrNoteTotal;
        private TextBox txtCrNoteTax;
        private Label label17;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox txtCrNoteAmt;
        private DataGridViewTextBoxColumn DgvCrNoteNo;
        private DataGridViewTextBoxColumn DgvCrNoteAmt;
        private DataGridViewTextBoxColumn DgvCrNoteTax;
        private DataGridViewTextBoxColumn DgvCrNoteTotal;
        private DataGridViewTextBoxColumn BillNo;
        private DataGridViewTextBoxColumn BillRecDate;
        private DataGridViewTextBoxColumn DueDate;
        private DataGridViewTextBoxColumn BillAmt;
        private DataGridViewTextBoxColumn Bal;
        /// <summary>
        /// A DataGridViewComboBoxColumn cell whose Value is not among the column's Items or data
        /// source raises the grid's DataError event. Values loaded into such cells must match one
        /// of the listed entries.
        /// </summary>
        private DataGridViewComboBoxColumn AmtType;
        private DataGridViewTextBoxColumn InwardNo;
        private DataGridViewComboBoxColumn Ref1;
        private DataGridViewTextBoxColumn Particulars1;
        private DataGridViewTextBoxColumn DueDate1;
        private DataGridViewTextBoxColumn Amountt;
        private DataGridViewComboBoxColumn Type1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Balance1;
        private Label lblCostWithMarginPer;
        private TextBox txtIncentiveOfMR;
        private Label label21;
        private ComboBox cbCashParty;
        private Label label22;
        /// <summary>
        /// DateTimePicker.Value cannot be set outside MinDate and MaxDate; doing so throws
        /// ArgumentOutOfRangeException. Dates read from stored data must fall inside that range
        /// before being assigned.
        /// </summary>
        private DateTimePicker dtpServiceDueOn;
        private Label label24;
        private Label label23;
        private TextBox txtServiceDueOnKM;
        private TextBox txtCurrentReadingKM;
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
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private TextBox txtOtherDiscPer;
        private TextBox txtCashDiscPer;
        private Label label25;
        private TextBox txtOtherDiscAmt;
        private TextBox txtCashDiscAmt;
        private TextBox txtQty2;
        private Label lblGstType;
        private TextBox txtCess;
        private Label lblTotalCessOnGST;
        private DataGridViewTextBoxColumn DcTaxName;
        private DataGridViewTextBoxColumn DcTaxAmount;
        private DataGridViewTextBoxColumn DcValue;
        private DataGridViewTextBoxColumn DcTaxPer;
        private DataGridViewTextBoxColumn DcCessTaxAmt;
        private Label lblDisc3Per;
        private TextBox txtDisc3Per;
        private Label lblDisc2Per;
        private TextBox txtDisc2Per;
        private TabPage tbPgCheque;
        private Label label30;
        private TextBox txtChequeNo;
        private ComboBox cbBank;
        private DateTimePicker dtpChequeDate;
        private Label label31;
        private Label label32;
        private ComboBox cbDelivery;
        private Label label33;
        private Panel pnlReasonOfDeletion;
        private TextBox txtReasonOfDelete;
        private Label lblReasonOfDeletion;
        private Label lblProdRemark2;
        private Label lblIncentiveProdWise;
        private TextBox txtIncentiveProdWise;
        private Button btnOtherCharges;
        private Button btnBillDetails;
        private Panel pnlOtherCharges;
        private Label label34;
        private ComboBox cbTaxOtherCharges;
        private TextBox txtOtherCharges;
        private Label label35;
        private ComboBox cbOtherCharges;
        private DataGridView dgvOtherCharges;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn DcOthLdgCode;
        private DataGridViewTextBoxColumn DcOthTaxCode;
        /// <summary>
        /// BackgroundWorker runs its DoWork handler on a thread-pool thread. That handler must not
        /// touch these controls directly; results go back through RunWorkerCompleted or
        /// ProgressChanged, which are raised on the thread that called RunWorkerAsync when that
        /// thread is the UI thread.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private Panel pnlBatch;
        private Label lblPurcDealDetails;
        /// <summary>
        /// DataGridViewCheckBoxColumn cell values can be null as well as true or false. Code that
        /// reads the Select cell should compare against true rather than cast straight to bool.
        /// </summary>
        private DataGridViewCheckBoxColumn Select;
        private DataGridViewTextBoxColumn ChallanNo;
        private DataGridViewTextBoxColumn ChallanDate;
        private DataGridViewTextBoxColumn ChallanAmount;
        private DataGridViewTextBoxColumn DcPartyOrderNo;
        private CheckBox chbChallanFromLastYear;
        private Label label36;
        private Label lblOutTime;
        private Label lblInTime;
        private DateTimePicker dtpOutTime;
        private DateTimePicker dtpInTime;
        private TabPage tbPgRemarks;
        private Label lblRemarksBill5;
        private TextBox txtRemarksBills5;
        private Label lblRemarksBill4;
        private TextBox txtRemarksBills4;
        private Label lblRemarksBill3;
        private TextBox txtRemarksBills3;
        private Label lblRemarksBill2;
        private TextBox txtRemarksBills2;
        private Label label41;
        private Label label40;
        private Label lblRemarksBill7;
        private TextBox txtRemarksBills7;
        private Label lblRemarksBill6;
        private TextBox txtRemarksBills6;
        private TextBox txtVehicleNo;
        private Label label8;
        private Label lblSearch;
        private TextBox txtSearch;
        /// <summary>
        /// A second select-all check box, separate from chbSelectAll, so each one can drive its own
        /// set of rows without triggering the other.
        /// </summary>
        private CheckBox chbSelectAllBatch;
        private Button btnSubmitBatch;
        private LinkLabel linkLblHelp;
        /// <summary>
        /// A single ToolTip component can hold text for many controls, each set through
        /// SetToolTip(control, text).
        /// </summary>
        private ToolTip toolTip1;
        private Label lblProdRemark4;
        private TextBox txtProdRemark3;
        private TextBox txtProdRemark4;
        private Label lblProdRemark3;
        /// <summary>
        /// The Dc-prefixed columns below are held as fields like the others, so cells can be
        /// addressed by column index through these objects rather than by header text. Reordering
        /// the columns in the grid does not change what each field refers to.
        /// </summary>
        private DataGridViewTextBoxColumn DcSr;
        private DataGridViewTextBoxColumn DcMake;
        private DataGridViewTextBoxColumn DcItems;
        private DataGridViewTextBoxColumn DcUOM;
        private DataGridViewTextBoxColumn DcBatchNo;
        private DataGridViewTextBoxColumn DcMfgDate;
        private DataGridViewTextBoxColumn DcExpDate;
        private DataGridViewTextBoxColumn DcQuantity;
        private DataGridViewTextBoxColumn DcQty2;
        private DataGridViewTextBoxColumn DcFree;
        private DataGridViewTextBoxColumn DcDisc;
        private DataGridViewTextBoxColumn DcMrp;
        private DataGridViewTextBoxColumn DcRates;
        private DataGridViewTextBoxColumn DcAmt;
        private DataGridViewTextBoxColumn DcTax;
        private DataGridViewTextBoxColumn DcTaxAmt;
        private DataGridViewTextBoxColumn DcExcise;
        private DataGridViewTextBoxColumn DcExciseAmt;
        private DataGridViewTextBoxColumn DcPrdCode;
        private DataGridViewTextBoxColumn DcRemark1;
        private DataGridViewTextBoxColumn DcRemark2;
        private DataGridViewTextBoxColumn DcOrderNo;
        private DataGridViewTextBoxColumn DcTaxAmtt;
        private DataGridViewTextBoxColumn DcExcAmtt;
        private DataGridViewTextBoxColumn DcNoOfBox;
        private DataGridViewTextBoxColumn DcNoOfCase;
        private DataGridViewTextBoxColumn DcStore;
        private DataGridViewTextBoxColumn DcRate2;
        private DataGridViewTextBoxColumn DcDiscRs;
        private DataGridViewTextBoxColumn DcEntryType;
        private DataGridViewTextBoxColumn DcBundleType;
        private DataGridViewTextBoxColumn DcSerNoReq;
        private DataGridViewTextBoxColumn DcPurRate;
        private DataGridViewTextBoxColumn DcPurCost;
        private DataGridViewTextBoxColumn DcPurMfgBy;
        private DataGridViewTextBoxColumn DcFreeQty;
        private DataGridViewTextBoxColumn DcCashDiscAmt;
        private DataGridViewTextBoxColumn DcOtherDiscAmt;
        private DataGridViewTextBoxColumn DcConversion;
        /// <summary>
        /// DataGridView cell values are object and may be null or DBNull. Numeric columns such as
        /// this one need a null-aware conversion before arithmetic, or Convert and casts can throw.
        /// </summary>
        private DataGridViewTextBoxColumn DcCessAmt;
        private DataGridViewTextBoxColumn DcDisc2;
        private DataGridViewTextBoxColumn DcDisc3;
        private DataGridViewTextBoxColumn DcIncentive;
        private DataGridViewTextBoxColumn DcRemark3;
        private DataGridViewTextBoxColumn DcRemark4;
        private ComboBox cbMobileCashParty;
        private Label lblTcs;
        private TextBox txtTaxPerTCS;
        private ComboBox cbTCS;
        private TextBox txtTaxTCS;
        /// <summary>
        /// TabPage fields belong to a TabControl's TabPages collection. Removing a page from that
        /// collection hides it, whereas setting Visible on a TabPage does not hide its tab header.
        /// </summary>
        private TabPage tbPgService;
        private TabPage tbPgDiscount;
        private TabPage tbPgIncentive;
    }
}
