/*
 * Declares the voucher entry form's controls, its grid column objects and its working state as
 * fields, and releases the form's component container when the form is disposed. The fields hold
 * references only: the row counters, a class-wide string, four data tables and one more string are
 * the state the form's other members share. Disposal runs the component cleanup first and then the
 * base form's own cleanup.
 */
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;


namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// The controls are kept as private fields so that every member of the class reaches the
        /// same instances.
        /// </summary>
        private System.Windows.Forms.TextBox txtTotalDr;
        private System.Windows.Forms.TextBox txtDay;
        private System.Windows.Forms.TextBox txtTotalCr;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.Label lblVoucherNo;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.Label lblVoucherDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelCheque;
        private Label label6;
        private DateTimePicker dtpChDate;
        private Label label5;
        private TextBox txtChNo;
        private DataGridView dgvList;
        private TextBox txtParty;
        private Panel pnlLedger;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblLedgTin;
        private Label lblLedgMobile;
        private Label lblLedgAddress;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblCredit;
        private Label lblDebit;
        private TextBox txtCredit;
        private TextBox txtDebit;
        private ComboBox cbTypeDrCr;
        private Label lblBalance;
        private TextBox txtBalance;
        private DataGridView dgvPartyDetails;
        private Label lblDrCr;
        private Label lblLedger;
        private Label lblVoucherType;
        private ComboBox cbVoucherType;
        private Label lblHelp;
        private Panel pnlDuesAdjustment;
        private DataGridView dgvDuePending;
        private Button btnProceed;
        /// <summary>
        /// This due-selection grid is typed as PMGrid, unlike the other grids, which are declared
        /// as the standard DataGridView.
        /// </summary>
        private PMGrid dgvDueSelected;
        /// <summary>
        /// This field has no initializer, so it starts at the int default of 0, the same value
        /// rowno is given explicitly below.
        /// </summary>
        private int rno;
        /// <summary>
        /// These column objects are held as fields so that cells can be addressed by column. The
        /// combo box columns let a cell take a value from a drop-down list, while the text box
        /// columns take free text.
        /// </summary>
        private DataGridViewTextBoxColumn BillNo;
        private DataGridViewTextBoxColumn BillRecDate;
        private DataGridViewTextBoxColumn DueDate;
        private DataGridViewTextBoxColumn BillAmt;
        private DataGridViewTextBoxColumn Bal;
        private DataGridViewComboBoxColumn AmtType;
        private DataGridViewTextBoxColumn InwardNo;
        private TextBox txtVouNoManual;
        private DataGridViewComboBoxColumn Ref1;
        private DataGridViewTextBoxColumn Particulars1;
        private DataGridViewTextBoxColumn DueDate1;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewComboBoxColumn Type1;
        private DataGridViewTextBoxColumn Remark1;
        private DataGridViewTextBoxColumn Balance1;
        private Label lblVoucherEntryType;
        private ComboBox cbVoucherEntryType;
        private Label lblAdvance;
        private ComboBox cbGstRegType;
        private Label lblGstType;
        private ComboBox cbGstType;
        private DataGridView dgvTaxDetails;
        private DataGridViewTextBoxColumn DcTaxName;
        private DataGridViewTextBoxColumn DcTaxAmount;
        private DataGridViewTextBoxColumn DcValue;
        private DataGridViewTextBoxColumn DcTaxPer;
        private DataGridViewTextBoxColumn DcCessTaxAmt;
        private Panel pnlHsn;
        private DataGridView dgvHsnList;
        private TextBox txtSearch;
        private TextBox txtHsnAmt;
        private DataGridView dgvHsnAdded;
        private Button btnProceedHsn;
        private ComboBox cbTaxPerHsn;
        private ComboBox cbHsn;
        private DataGridViewTextBoxColumn DcLedger;
        private DataGridViewTextBoxColumn DcLedgAmount;
        private DataGridViewTextBoxColumn DcTaxPerHsn;
        private DataGridViewTextBoxColumn DcLedgCode;
        private DataGridViewTextBoxColumn DcHsn;
        private DataGridViewTextBoxColumn DcHsnCode;
        private Panel panelPrint;
        private Button btnClosePnlPrint;
        private Label label13;
        private ComboBox cbPrintFormat;
        private Label label11;
        /// <summary>
        /// The print dialog and print document are declared side by side so that the chosen printer
        /// settings can be used for the document being printed.
        /// </summary>
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private DataGridViewTextBoxColumn Sr;
        private DataGridViewTextBoxColumn DrCr;
        private DataGridViewTextBoxColumn Ledger;
        private DataGridViewTextBoxColumn Balance;
        private DataGridViewTextBoxColumn Debit;
        private DataGridViewTextBoxColumn Credit;
        private DataGridViewTextBoxColumn DcLdgCode;
        private DataGridViewTextBoxColumn DcHsnCodeMain;

        int rowno = 0;
        /// <summary>
        /// Because this field is static, one value is shared by every instance of the form and
        /// outlives any single form, so a value set by one form is still seen by the next.
        /// </summary>
        static string VouchNoForOpen = "";
        /// <summary>
        /// Each table is created when the form instance is constructed, starting with no columns or
        /// rows. Code that reads a table before it is filled therefore finds an empty table rather
        /// than null.
        /// </summary>
        DataTable dtPurDueDates = new DataTable();
        DataTable dtSalDueDates = new DataTable();
        DataTable dtLedgDet = new DataTable();
        DataTable dtVouEntTypes = new DataTable();

        string LdgBalForSMS = "";

        /// <summary>
        /// When disposing is true the call comes from an explicit Dispose, so managed components
        /// are released. The null check covers a form whose components container was never created.
        /// The base call runs in both cases so the form's own resources are always released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
