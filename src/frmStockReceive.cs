/*
 * Declares the fields behind a Windows Forms dialog that implements ICommon, together with its
 * disposal override. The fields cover three kinds of state: the on-screen controls (labels, text
 * boxes, combo boxes, date pickers, panels, grids and their grid columns), two fixed-size string
 * tables allocated per instance, and one static integer shared by every instance. Dispose releases
 * the `components` container only during explicit disposal, then always hands off to the base
 * form.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmStockReceive : Form, ICommon
    {
        /// <summary>
        /// Allocated when each instance is constructed, so the table is never null and holds 36
        /// cells (12 rows by 3 columns, indexed 0 to 11 and 0 to 2); every cell starts as null, and
        /// any index outside those ranges throws IndexOutOfRangeException.
        /// </summary>
        string[,] Taxes = new string[12, 3];
        /// <summary>
        /// Has the same 12-by-3 shape and per-instance lifetime as Taxes, but it is a separate
        /// array, so writes to one table never show up in the other.
        /// </summary>
        string[,] Excises = new string[12, 3];
        /// <summary>
        /// Because it is static, this value is shared by all open instances of the form and keeps
        /// its last value after a form closes. It starts at 0 before any instance assigns it, and
        /// two forms open at once overwrite each other's value.
        /// </summary>
        static int RowNoDtProd;

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.DateTimePicker dtpStRec;
        private System.Windows.Forms.TextBox txtStRecNo;
        private System.Windows.Forms.Label lblStRecDate;
        private System.Windows.Forms.Label lblStRecNo;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.TextBox txtDiscountBill;
        private System.Windows.Forms.TextBox txtDiscountPer;
        private System.Windows.Forms.TextBox txtExcisePer;
        private System.Windows.Forms.ComboBox cbExcise;
        private System.Windows.Forms.TextBox txtExcise;
        private System.Windows.Forms.ComboBox cbMisc;
        private System.Windows.Forms.ComboBox cbOther;
        private System.Windows.Forms.ComboBox cbFreight;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.TextBox txtTaxPer;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.TextBox txtMisc;
        private System.Windows.Forms.Label lblExcise;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.Label lblMisc;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.TextBox txtGrand;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtFree;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.Panel pnlProduct;
        private System.Windows.Forms.TextBox txtExp;
        private System.Windows.Forms.TextBox txtMfg;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.ComboBox cbExciseMRPType;
        private System.Windows.Forms.ComboBox cbExciseOn;
        private System.Windows.Forms.ComboBox cbTaxOn;
        private System.Windows.Forms.ComboBox cbTaxMrpType;
        private System.Windows.Forms.TextBox txtProductTax;
        private System.Windows.Forms.TextBox txtProductExcise;
        private System.Windows.Forms.Label lblProdRemark;
        private System.Windows.Forms.ComboBox cbProductExcise;
        private System.Windows.Forms.Label lblProductExcise;
        private System.Windows.Forms.ComboBox cbProductTax;
        private System.Windows.Forms.Label lblProductTax;
        private System.Windows.Forms.TextBox txtProdRemark2;
        private System.Windows.Forms.TextBox txtProdRemark1;
        private System.Windows.Forms.Label lblTransport;
        private System.Windows.Forms.ComboBox cbTransporter;
        private System.Windows.Forms.Label lblCase;
        private System.Windows.Forms.TextBox txtCase;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.TextBox txtLRNo;
        private System.Windows.Forms.Label lblLRDate;
        private System.Windows.Forms.Label lblLRNo;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.Label lblChallanNo;
        private System.Windows.Forms.DateTimePicker dtpChallanDate;
        private System.Windows.Forms.DateTimePicker dtpLRDate;
        private System.Windows.Forms.TextBox txtWayBill;
        private System.Windows.Forms.Label lblWayBill;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblRemarks;
        /// <summary>
        /// This grid is bound to three text columns (ExcName, ExcAmt, ExcValue), so its cells hold
        /// whatever values are put in them with no numeric typing enforced by the column.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvExciseDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcValue;
        /// <summary>
        /// Mirrors the excise grid with its own three text columns (TaxName, TaxAmount, Value); the
        /// two grids are separate controls and share no rows.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvTaxDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.TextBox txtPlace;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.Panel panel1;
        private ComboBox cbStore;
        private Label lblStore;
        private ComboBox cbMfgBy;
        private Label lblMfgBy;
        private Panel pnlLedger;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblLedgTin;
        private Label lblLedgMobile;
        private Label lblLedgAddress;
        private DataGridView dgvPartyDetails;
        private Label lblTradeRate;
        private Label label6;
        private Label lblCompany;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label lblBatch;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBox1;
        private TextBox txtProduct;
        private DataGridView dgvProductDetails;
        /// <summary>
        /// Declared alongside dgvProductDetails as a second, independent grid; nothing in these
        /// declarations links their rows.
        /// </summary>
        private DataGridView dgvLastTranDetails;
        private Panel pnlBillDetails;
        private Button btnBillDetails;
        private DataGridViewTextBoxColumn Mfg;
        private DataGridViewTextBoxColumn Exp;
        private TabControl tabProductDetails;
        private TabPage tabPage1;
        private Label lblProductWithPack;
        private Label lblExp;
        private Label lblMfg;
        /// <summary>
        /// DcSr through DcMfgBy are 24 DataGridViewTextBoxColumn fields. Their cells are text-box
        /// columns, so any numeric value such as quantity, rate or amount is held as cell content
        /// and must be parsed by whatever code reads it.
        /// </summary>
        private DataGridViewTextBoxColumn DcSr;
        private DataGridViewTextBoxColumn DcMake;
        private DataGridViewTextBoxColumn DcProduct;
        private DataGridViewTextBoxColumn DcUnit;
        private DataGridViewTextBoxColumn DcBatchNo;
        private DataGridViewTextBoxColumn DcMfg;
        private DataGridViewTextBoxColumn DcExp;
        private DataGridViewTextBoxColumn DcQuantity;
        private DataGridViewTextBoxColumn DcDeal;
        private DataGridViewTextBoxColumn DcDisc;
        private DataGridViewTextBoxColumn DcMrp;
        private DataGridViewTextBoxColumn DcRate;
        private DataGridViewTextBoxColumn DcAmount;
        private DataGridViewTextBoxColumn DcTax;
        private DataGridViewTextBoxColumn DcTaxAmt;
        private DataGridViewTextBoxColumn DcExcise;
        private DataGridViewTextBoxColumn DcExciseAmt;
        private DataGridViewTextBoxColumn DcPrdCode;
        private DataGridViewTextBoxColumn DcRemark1;
        private DataGridViewTextBoxColumn DcRemark2;
        private DataGridViewTextBoxColumn DcTaxOnAmt;
        private DataGridViewTextBoxColumn DcExcOnAmt;
        private DataGridViewTextBoxColumn DcStore;
        private DataGridViewTextBoxColumn DcMfgBy;

        /// <summary>
        /// The disposing flag is true on an explicit Dispose call and false when the finalizer
        /// runs. Managed objects are released only in the first case, because during finalization
        /// they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose `components` container was never created. Without
            // it, disposing such a form would throw NullReferenceException before the base cleanup
            // ran.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it in one
                // call, so those components need no individual cleanup here.
                components.Dispose();
            }
            // This call runs on both paths, explicit and finalizer, so the base Form always
            // releases its own window handle and resources. Skipping it, or placing it inside the
            // if block, would leave that cleanup undone whenever disposing is false or
            // `components` is null.
            base.Dispose(disposing);
        }
    }
}
