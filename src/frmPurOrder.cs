/*
 * Declares the controls of a Windows Forms form that also implements ICommon: labels, text boxes,
 * combo boxes, date pickers, panels, grids with typed text columns, a tab control, and a print
 * dialog with a print document. It also declares two rectangular string arrays and overrides
 * Dispose. None of the fields is created or assigned here, so each holds null until something sets
 * it. Dispose frees the components container before the base Form releases its own resources.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Drawing.Printing;


namespace DRATAVIO 
{
    public partial class frmPurOrder : Form, ICommon
    {
        /// <summary>
        /// Every control field is private to the form, so other types can reach these controls only
        /// through the form's own members; cbSeries near the end is the single exception.
        /// </summary>
        private Label lblTerms;
        private TextBox txtTerms;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private Label lblWayBill;
        private TextBox txtWayBill;
        private ComboBox cbTransporter;
        private Label lblTransporter;
        private Panel panelProduct;
        private Button btnAdd;
        private TextBox txtDisc;
        private TextBox txtMRP;
        private TextBox txtFree;
        private TextBox txtRate;
        private TextBox txtQty;
        private Label label6;
        private TextBox txtProductTax;
        private TextBox txtProductExcise;
        private TextBox txtProdRemark2;
        private TextBox txtProdRemark1;
        private Button btnDel;
        private Panel panelMain;
        private Panel panelParty;
        private TextBox txtSno;
        private DateTimePicker dtpQuotDate;
        private DateTimePicker dtpOrderDate;
        private TextBox txtPlace;
        private TextBox txtQuotNo;
        private TextBox txtOrderNo;
        private Label lblQuotNo;
        private Label lblQuotDate;
        private Label lblOrderDate;
        private Label lblOrderNo;
        private Label lblPlace;
        private Label City;
        private Label lblParty;
        private Label lblPartyAddress;
        private Label lblHeader;
        private ComboBox cbCompany;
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
        private Label lblPackSize;
        private TextBox txtUnit;
        private Label lblUnit;
        private Button btnItemRemarks;
        private DataGridView dgv1;
        private TextBox txtParty;
        private RichTextBox rtbPartyDetails;
        private DataGridView dgvList;
        private TextBox txtProduct;
        private TextBox txtAmount;
        private Label lblAmount;
        private Label lblRate;
        private Label lblMRP;
        private Label lblDisc;
        private Label lblFree;
        private Label lblQty;
        private Label lblProduct;
        private Label lblCompany;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvProductDetails;
        private Panel pnlBillDetails;
        private Button btnBillDetails;
        private Panel pnlLedger;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblLedgTin;
        private Label lblLedgMobile;
        private Label lblLedgAddress;
        private DataGridView dgvPartyDetails;
        private DataGridView dgvLastTranDetails;
        private ComboBox cbMfgBy;
        private Label label10;
        private TextBox txtTerms2;
        private TextBox txtPayDays;
        private Label label12;
        private Label label8;
        private TextBox txtExciseTerms;
        private Label label7;
        private TextBox txtDeleveryTerms;
        private Label label5;
        private TextBox txtFreightTerms;
        private Label label9;
        private TextBox txtValidityTerms;
        private TabControl tabConProdDetails;
        private TabPage tabPage;
        private Label lblDiscInRs;
        private TextBox txtDiscInRs;
        private Label lblProdTax;
        private Label lblProdExcise;
        private Label label1;
        private ComboBox cbExciseMRPType;
        private ComboBox cbExciseOn;
        private Label lblProdRemark;
        private ComboBox cbTaxOn;
        private ComboBox cbProductTax;
        private ComboBox cbTaxMrpType;
        private ComboBox cbProductExcise;
        private DataGridView dgvExciseDetails;
        /// <summary>
        /// These three columns, like the Sr through DcExcOnAmt group further down, are declared as
        /// text-box columns, so the grid cells built from them display and edit their values as
        /// text.
        /// </summary>
        private DataGridViewTextBoxColumn ExcName;
        private DataGridViewTextBoxColumn ExcAmt;
        private DataGridViewTextBoxColumn ExcValue;
        private DataGridView dgvTaxDetails;
        private DataGridViewTextBoxColumn TaxName;
        private DataGridViewTextBoxColumn TaxAmount;
        private DataGridViewTextBoxColumn Value;
        private Panel panelPrint;
        private Button btnClosePnlPrint;
        private Label label13;
        private ComboBox cbPrintFormat;
        private Label label11;
        /// <summary>
        /// A PrintDialog lets the user choose a printer and its settings, while the PrintDocument
        /// raises the events that draw each page; they are two separate objects held in two fields.
        /// </summary>
        private PrintDialog printDialog1;
        /// <summary>
        /// The fully qualified name and the imported System.Drawing.Printing namespace refer to the
        /// same PrintDocument type.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private DataGridViewTextBoxColumn Sr;
        private DataGridViewTextBoxColumn Make;
        private DataGridViewTextBoxColumn Items;
        private DataGridViewTextBoxColumn UOM;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn Fre;
        private DataGridViewTextBoxColumn Dis;
        private DataGridViewTextBoxColumn mr;
        private DataGridViewTextBoxColumn Rates;
        private DataGridViewTextBoxColumn Amt;
        private DataGridViewTextBoxColumn DcTax;
        private DataGridViewTextBoxColumn DcTaxAmt;
        private DataGridViewTextBoxColumn Excise;
        private DataGridViewTextBoxColumn ExciseA;
        private DataGridViewTextBoxColumn ProdCode;
        private DataGridViewTextBoxColumn Remark1;
        private DataGridViewTextBoxColumn Remark2;
        private DataGridViewTextBoxColumn DgvMfgBy;
        private DataGridViewTextBoxColumn DcTaxOnAmt;
        private DataGridViewTextBoxColumn DcExcOnAmt;
        /// <summary>
        /// Public, unlike every other control field here, so code outside the form can read or
        /// change this combo box and its selection directly.
        /// </summary>
        public ComboBox cbSeries;
        private Label lblSeries;
        #region Data Members

        /// <summary>
        /// Rectangular arrays: every row has the same number of columns, fixed when the array is
        /// allocated. Until then the field is null, and indexing it throws NullReferenceException.
        /// </summary>
        private string[,] Taxes;
        /// <summary>
        /// Follows the same shape rules as Taxes; the two arrays are independent of each other.
        /// </summary>
        private string[,] Excises;

        #endregion

        /// <summary>
        /// Receives true when called through Dispose() and false when called from the finalizer,
        /// and the two paths release different things.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit path, because during finalization the
            // managed objects it holds may already have been finalized. The null check covers a
            // form where the container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs last on both paths, so the base Form still frees its window handle and child
            // controls after the container has been released.
            base.Dispose(disposing);
        }
    }
}
