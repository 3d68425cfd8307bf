namespace DRATAVIO
{
public partial class frmSaleReturn : System.Windows.Forms.Form, ICommon
{
	#region Fields
	 private System.Windows.Forms.Label lblHeader;
	 private System.Windows.Forms.DataGridView dgv1;
	 private System.Windows.Forms.Panel pnlParty;
	 private System.Windows.Forms.DateTimePicker dtpSaleRetDate;
	 private System.Windows.Forms.TextBox txtSaleRetNo;
	 private System.Windows.Forms.Label lblSaleRetDate;
	 private System.Windows.Forms.Label lblSaleRetNo;
	 private System.Windows.Forms.ComboBox cbAgainstInvoice;
	 private System.Windows.Forms.Label lblAgainstInvoice;
	 private System.Windows.Forms.Label lblPartyAddress;
	 private System.Windows.Forms.TextBox txtSno;
	 private System.Windows.Forms.TextBox txtPlace;
	 private System.Windows.Forms.Label lblPlace;
	 private System.Windows.Forms.Label City;
	 private System.Windows.Forms.Label lblPartyName;
	 private System.Windows.Forms.Label lblRemarks;
	 private System.Windows.Forms.TextBox txtRemarks;
	 private System.Windows.Forms.Label lblWayBill;
	 private System.Windows.Forms.TextBox txtWayBill;
	 private System.Windows.Forms.DateTimePicker dtpLRDate;
	 private System.Windows.Forms.DateTimePicker dtpChallanDate;
	 private System.Windows.Forms.Label lblChallanNo;
	 private System.Windows.Forms.Label lblChallanDate;
	 private System.Windows.Forms.TextBox txtChallanNo;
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
	 private System.Windows.Forms.Label lblTotalAmount;
	 private System.Windows.Forms.Label lblOther;
	 private System.Windows.Forms.TextBox txtGrand;
	 private System.Windows.Forms.Panel pnlMain;
	 private System.Windows.Forms.TextBox txtParty;
	 private System.Windows.Forms.RichTextBox rtbPartyDetails;
	 private System.Windows.Forms.DataGridView dgvExciseDetails;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExcName;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExcAmt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExcValue;
	 private System.Windows.Forms.DataGridView dgvTaxDetails;
	 private System.Windows.Forms.DataGridViewTextBoxColumn TaxName;
	 private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmount;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Value;
	 private System.Windows.Forms.ComboBox cbInvoiceType;
	 private System.Windows.Forms.Label lblSaleType;
	 private System.Windows.Forms.Label lblPayment;
	 private System.Windows.Forms.ComboBox cbPayType;
	 private System.Windows.Forms.Panel pnlCashDetail;
	 private System.Windows.Forms.TextBox txtCashAddress;
	 private System.Windows.Forms.TextBox txtCashParty;
	 private System.Windows.Forms.DataGridView dgvList;
	 private System.Windows.Forms.TextBox txtInvoiceNo;
	 private System.Windows.Forms.Panel pnlLedger;
	 private System.Windows.Forms.Label label1;
	 private System.Windows.Forms.Label label2;
	 private System.Windows.Forms.Label label3;
	 private System.Windows.Forms.Label lblLedgTin;
	 private System.Windows.Forms.Label lblLedgMobile;
	 private System.Windows.Forms.Label lblLedgAddress;
	 private System.Windows.Forms.DataGridView dgvPartyDetails;
	 private System.Windows.Forms.Panel pnlStoreSelection;
	 private System.Windows.Forms.ComboBox cbStoreSelection;
	 private System.Windows.Forms.Label lblStoreSelect;
	 private System.Windows.Forms.Panel pnlBillDetails;
	 private System.Windows.Forms.Label label4;
	 private System.Windows.Forms.Label label6;
	 private System.Windows.Forms.ComboBox cbMR;
	 private System.Windows.Forms.Label lblMR;
	 private System.Windows.Forms.Panel pnlDuesAdjustment;
	 private System.Windows.Forms.Label label7;
	 private System.Windows.Forms.Button btnSave;
	 private System.Windows.Forms.DataGridView dgvDuesList;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BillNo;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BillRecDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DueDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BillAmt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Bal;
	 private System.Windows.Forms.DataGridViewComboBoxColumn AmtType;
	 private System.Windows.Forms.DataGridViewTextBoxColumn InwardNo;
	 private PMGrid dgvDueAdjustList;
	 private System.Windows.Forms.DataGridViewComboBoxColumn Ref1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Particulars1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DueDate1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Amountt;
	 private System.Windows.Forms.DataGridViewComboBoxColumn Type1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Balance1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Make;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Items;
	 private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BatchNo;
	 private System.Windows.Forms.DataGridViewTextBoxColumn MfgDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExpDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
	 private System.Windows.Forms.DataGridViewTextBoxColumn RetQty;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Fre;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Dis;
	 private System.Windows.Forms.DataGridViewTextBoxColumn mr;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Rates;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Amt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DcExcise;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExciseA;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DcTax;
	 private System.Windows.Forms.DataGridViewTextBoxColumn TaxA;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ProdCode;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Remark1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Remark2;
	 private System.Windows.Forms.DataGridViewTextBoxColumn WoTaxAmt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn WoExcAmt;
	 private System.Windows.Forms.DataGridViewComboBoxColumn SaleRetType;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DcStore;
	 private System.Windows.Forms.DataGridViewTextBoxColumn PurRate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn PurCost;
	 private System.Windows.Forms.DataGridViewTextBoxColumn MfgBy;
	 private System.Windows.Forms.Panel panelPrint;
	 private System.Windows.Forms.Button btnClosePnlPrint;
	 private System.Windows.Forms.Label label13;
	 private System.Windows.Forms.ComboBox cbPrintFormat;
	 private System.Windows.Forms.Label label11;
	 private System.Windows.Forms.PrintDialog printDialog1;
	 private System.Drawing.Printing.PrintDocument printDocument1;
	 private string[,] Taxes;
	 private string[,] Excises;
	 private string CashCode;
	 private System.ComponentModel.IContainer components = null;
	 #endregion

	 #region Methods
	 protected override void Dispose( bool disposing )
	 {
	  if (disposing && components != null)
	  {
	   components.Dispose();
	  }
	  base.Dispose(disposing);
	 }


        /// <summary>Creates, names and lays out the controls the screen's code uses; wires their handlers.</summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.pnlParty = new System.Windows.Forms.Panel();
            this.dtpSaleRetDate = new System.Windows.Forms.DateTimePicker();
            this.txtSaleRetNo = new System.Windows.Forms.TextBox();
            this.lblSaleRetDate = new System.Windows.Forms.Label();
            this.lblSaleRetNo = new System.Windows.Forms.Label();
            this.cbAgainstInvoice = new System.Windows.Forms.ComboBox();
            this.lblAgainstInvoice = new System.Windows.Forms.Label();
            this.lblPartyAddress = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.City = new System.Windows.Forms.Label();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblWayBill = new System.Windows.Forms.Label();
            this.txtWayBill = new System.Windows.Forms.TextBox();
            this.dtpLRDate = new System.Windows.Forms.DateTimePicker();
            this.dtpChallanDate = new System.Windows.Forms.DateTimePicker();
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.lblLRNo = new System.Windows.Forms.Label();
            this.lblLRDate = new System.Windows.Forms.Label();
            this.txtLRNo = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtCase = new System.Windows.Forms.TextBox();
            this.lblCase = new System.Windows.Forms.Label();
            this.cbTransporter = new System.Windows.Forms.ComboBox();
            this.lblTransporter = new System.Windows.Forms.Label();
            this.lblGrand = new System.Windows.Forms.Label();
            this.txtDiscountBill = new System.Windows.Forms.TextBox();
            this.txtDiscountPer = new System.Windows.Forms.TextBox();
            this.txtExcisePer = new System.Windows.Forms.TextBox();
            this.cbExcise = new System.Windows.Forms.ComboBox();
            this.txtExcise = new System.Windows.Forms.TextBox();
            this.cbMisc = new System.Windows.Forms.ComboBox();
            this.cbOther = new System.Windows.Forms.ComboBox();
            this.cbFreight = new System.Windows.Forms.ComboBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.txtMisc = new System.Windows.Forms.TextBox();
            this.lblExcise = new System.Windows.Forms.Label();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            this.lblRound = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.txtGrand = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.dgvExciseDetails = new System.Windows.Forms.DataGridView();
            this.ExcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTaxDetails = new System.Windows.Forms.DataGridView();
            this.TaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbInvoiceType = new System.Windows.Forms.ComboBox();
            this.lblSaleType = new System.Windows.Forms.Label();
            this.lblPayment = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.pnlCashDetail = new System.Windows.Forms.Panel();
            this.txtCashAddress = new System.Windows.Forms.TextBox();
            this.txtCashParty = new System.Windows.Forms.TextBox();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLedgTin = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.pnlStoreSelection = new System.Windows.Forms.Panel();
            this.cbStoreSelection = new System.Windows.Forms.ComboBox();
            this.lblStoreSelect = new System.Windows.Forms.Label();
            this.pnlBillDetails = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbMR = new System.Windows.Forms.ComboBox();
            this.lblMR = new System.Windows.Forms.Label();
            this.pnlDuesAdjustment = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvDuesList = new System.Windows.Forms.DataGridView();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillRecDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmtType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InwardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDueAdjustList = new PMGrid();
            this.Ref1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Particulars1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amountt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Make = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Items = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MfgDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RetQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExcise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExciseA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WoTaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WoExcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleRetType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DcStore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MfgBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuesList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDueAdjustList)).BeginInit();
            this.SuspendLayout();
            // lblHeader
            this.lblHeader.Location = new System.Drawing.Point(10, 6);
            this.lblHeader.Size = new System.Drawing.Size(300, 20);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "SALE RETURN";
            this.Controls.Add(this.lblHeader);
            // dgv1
            this.dgv1.Location = new System.Drawing.Point(10, 175);
            this.dgv1.Size = new System.Drawing.Size(1075, 275);
            this.dgv1.Name = "dgv1";
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Make, this.Items, this.UOM, this.BatchNo, this.MfgDate, this.ExpDate, this.Quantity, this.RetQty, this.Fre, this.Dis, this.mr, this.Rates, this.Amt, this.DcExcise, this.ExciseA, this.DcTax, this.TaxA, this.ProdCode, this.Remark1, this.Remark2, this.WoTaxAmt, this.WoExcAmt, this.SaleRetType, this.DcStore, this.PurRate, this.PurCost, this.MfgBy });
            this.Controls.Add(this.dgv1);
            // pnlParty
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.Location = new System.Drawing.Point(0, 0);
            this.pnlParty.Size = new System.Drawing.Size(10, 10);
            this.pnlParty.Visible = false;
            this.Controls.Add(this.pnlParty);
            // dtpSaleRetDate
            this.dtpSaleRetDate.Location = new System.Drawing.Point(310, 32);
            this.dtpSaleRetDate.Size = new System.Drawing.Size(110, 23);
            this.dtpSaleRetDate.Name = "dtpSaleRetDate";
            this.dtpSaleRetDate.TabIndex = 0;
            this.dtpSaleRetDate.CustomFormat = "dd/MM/yyyy";
            this.dtpSaleRetDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpSaleRetDate);
            // txtSaleRetNo
            this.txtSaleRetNo.Location = new System.Drawing.Point(95, 32);
            this.txtSaleRetNo.Size = new System.Drawing.Size(110, 23);
            this.txtSaleRetNo.Name = "txtSaleRetNo";
            this.txtSaleRetNo.TabIndex = 1;
            this.Controls.Add(this.txtSaleRetNo);
            // lblSaleRetDate
            this.lblSaleRetDate.Location = new System.Drawing.Point(270, 35);
            this.lblSaleRetDate.Size = new System.Drawing.Size(40, 20);
            this.lblSaleRetDate.Name = "lblSaleRetDate";
            this.lblSaleRetDate.Text = "Date";
            this.Controls.Add(this.lblSaleRetDate);
            // lblSaleRetNo
            this.lblSaleRetNo.Location = new System.Drawing.Point(10, 35);
            this.lblSaleRetNo.Size = new System.Drawing.Size(85, 20);
            this.lblSaleRetNo.Name = "lblSaleRetNo";
            this.lblSaleRetNo.Text = "Sale Ret. No";
            this.Controls.Add(this.lblSaleRetNo);
            // cbAgainstInvoice
            this.cbAgainstInvoice.Location = new System.Drawing.Point(540, 32);
            this.cbAgainstInvoice.Size = new System.Drawing.Size(125, 23);
            this.cbAgainstInvoice.Name = "cbAgainstInvoice";
            this.cbAgainstInvoice.TabIndex = 2;
            this.Controls.Add(this.cbAgainstInvoice);
            // lblAgainstInvoice
            this.lblAgainstInvoice.Location = new System.Drawing.Point(430, 35);
            this.lblAgainstInvoice.Size = new System.Drawing.Size(105, 20);
            this.lblAgainstInvoice.Name = "lblAgainstInvoice";
            this.lblAgainstInvoice.Text = "Against Invoice";
            this.Controls.Add(this.lblAgainstInvoice);
            // lblPartyAddress
            this.lblPartyAddress.Location = new System.Drawing.Point(10, 91);
            this.lblPartyAddress.Size = new System.Drawing.Size(85, 20);
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Text = "Address";
            this.Controls.Add(this.lblPartyAddress);
            // txtSno
            this.txtSno.Location = new System.Drawing.Point(210, 32);
            this.txtSno.Size = new System.Drawing.Size(50, 23);
            this.txtSno.Name = "txtSno";
            this.txtSno.TabIndex = 3;
            this.Controls.Add(this.txtSno);
            // txtPlace
            this.txtPlace.Location = new System.Drawing.Point(480, 60);
            this.txtPlace.Size = new System.Drawing.Size(150, 23);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.TabIndex = 4;
            this.Controls.Add(this.txtPlace);
            // lblPlace
            this.lblPlace.Location = new System.Drawing.Point(435, 63);
            this.lblPlace.Size = new System.Drawing.Size(45, 20);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Place";
            this.Controls.Add(this.lblPlace);
            // City
            this.City.Location = new System.Drawing.Point(0, 0);
            this.City.Size = new System.Drawing.Size(10, 10);
            this.City.Name = "City";
            this.City.Visible = false;
            this.City.Text = "City";
            this.Controls.Add(this.City);
            // lblPartyName
            this.lblPartyName.Location = new System.Drawing.Point(10, 63);
            this.lblPartyName.Size = new System.Drawing.Size(85, 20);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Text = "Party";
            this.Controls.Add(this.lblPartyName);
            // lblRemarks
            this.lblRemarks.Location = new System.Drawing.Point(755, 147);
            this.lblRemarks.Size = new System.Drawing.Size(65, 20);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.Controls.Add(this.lblRemarks);
            // txtRemarks
            this.txtRemarks.Location = new System.Drawing.Point(825, 144);
            this.txtRemarks.Size = new System.Drawing.Size(260, 23);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.TabIndex = 5;
            this.Controls.Add(this.txtRemarks);
            // lblWayBill
            this.lblWayBill.Location = new System.Drawing.Point(560, 147);
            this.lblWayBill.Size = new System.Drawing.Size(65, 20);
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Text = "Way Bill";
            this.Controls.Add(this.lblWayBill);
            // txtWayBill
            this.txtWayBill.Location = new System.Drawing.Point(625, 144);
            this.txtWayBill.Size = new System.Drawing.Size(120, 23);
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.TabIndex = 6;
            this.Controls.Add(this.txtWayBill);
            // dtpLRDate
            this.dtpLRDate.Location = new System.Drawing.Point(945, 116);
            this.dtpLRDate.Size = new System.Drawing.Size(110, 23);
            this.dtpLRDate.Name = "dtpLRDate";
            this.dtpLRDate.TabIndex = 7;
            this.dtpLRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpLRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpLRDate);
            // dtpChallanDate
            this.dtpChallanDate.Location = new System.Drawing.Point(945, 88);
            this.dtpChallanDate.Size = new System.Drawing.Size(110, 23);
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.TabIndex = 8;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Controls.Add(this.dtpChallanDate);
            // lblChallanNo
            this.lblChallanNo.Location = new System.Drawing.Point(640, 91);
            this.lblChallanNo.Size = new System.Drawing.Size(85, 20);
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Text = "Challan No";
            this.Controls.Add(this.lblChallanNo);
            // lblChallanDate
            this.lblChallanDate.Location = new System.Drawing.Point(850, 91);
            this.lblChallanDate.Size = new System.Drawing.Size(90, 20);
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.Controls.Add(this.lblChallanDate);
            // txtChallanNo
            this.txtChallanNo.Location = new System.Drawing.Point(730, 88);
            this.txtChallanNo.Size = new System.Drawing.Size(110, 23);
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.TabIndex = 9;
            this.Controls.Add(this.txtChallanNo);
            // lblLRNo
            this.lblLRNo.Location = new System.Drawing.Point(640, 119);
            this.lblLRNo.Size = new System.Drawing.Size(85, 20);
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.Text = "LR No";
            this.Controls.Add(this.lblLRNo);
            // lblLRDate
            this.lblLRDate.Location = new System.Drawing.Point(850, 119);
            this.lblLRDate.Size = new System.Drawing.Size(90, 20);
            this.lblLRDate.Name = "lblLRDate";
            this.lblLRDate.Text = "LR Date";
            this.Controls.Add(this.lblLRDate);
            // txtLRNo
            this.txtLRNo.Location = new System.Drawing.Point(730, 116);
            this.txtLRNo.Size = new System.Drawing.Size(110, 23);
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.TabIndex = 10;
            this.Controls.Add(this.txtLRNo);
            // txtWeight
            this.txtWeight.Location = new System.Drawing.Point(470, 144);
            this.txtWeight.Size = new System.Drawing.Size(80, 23);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.TabIndex = 11;
            this.Controls.Add(this.txtWeight);
            // lblWeight
            this.lblWeight.Location = new System.Drawing.Point(415, 147);
            this.lblWeight.Size = new System.Drawing.Size(55, 20);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Text = "Weight";
            this.Controls.Add(this.lblWeight);
            // txtCase
            this.txtCase.Location = new System.Drawing.Point(345, 144);
            this.txtCase.Size = new System.Drawing.Size(60, 23);
            this.txtCase.Name = "txtCase";
            this.txtCase.TabIndex = 12;
            this.Controls.Add(this.txtCase);
            // lblCase
            this.lblCase.Location = new System.Drawing.Point(305, 147);
            this.lblCase.Size = new System.Drawing.Size(40, 20);
            this.lblCase.Name = "lblCase";
            this.lblCase.Text = "Case";
            this.Controls.Add(this.lblCase);
            // cbTransporter
            this.cbTransporter.Location = new System.Drawing.Point(95, 144);
            this.cbTransporter.Size = new System.Drawing.Size(200, 23);
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.TabIndex = 13;
            this.Controls.Add(this.cbTransporter);
            // lblTransporter
            this.lblTransporter.Location = new System.Drawing.Point(10, 147);
            this.lblTransporter.Size = new System.Drawing.Size(85, 20);
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Text = "Transporter";
            this.Controls.Add(this.lblTransporter);
            // lblGrand
            this.lblGrand.Location = new System.Drawing.Point(735, 637);
            this.lblGrand.Size = new System.Drawing.Size(95, 20);
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Text = "Grand Total";
            this.Controls.Add(this.lblGrand);
            // txtDiscountBill
            this.txtDiscountBill.Location = new System.Drawing.Point(1005, 480);
            this.txtDiscountBill.Size = new System.Drawing.Size(80, 20);
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.TabIndex = 14;
            this.Controls.Add(this.txtDiscountBill);
            // txtDiscountPer
            this.txtDiscountPer.Location = new System.Drawing.Point(955, 480);
            this.txtDiscountPer.Size = new System.Drawing.Size(45, 20);
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.TabIndex = 15;
            this.Controls.Add(this.txtDiscountPer);
            // txtExcisePer
            this.txtExcisePer.Location = new System.Drawing.Point(955, 524);
            this.txtExcisePer.Size = new System.Drawing.Size(45, 20);
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.TabIndex = 16;
            this.Controls.Add(this.txtExcisePer);
            // cbExcise
            this.cbExcise.Location = new System.Drawing.Point(830, 524);
            this.cbExcise.Size = new System.Drawing.Size(120, 21);
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.TabIndex = 17;
            this.Controls.Add(this.cbExcise);
            // txtExcise
            this.txtExcise.Location = new System.Drawing.Point(1005, 524);
            this.txtExcise.Size = new System.Drawing.Size(80, 20);
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.TabIndex = 18;
            this.Controls.Add(this.txtExcise);
            // cbMisc
            this.cbMisc.Location = new System.Drawing.Point(830, 590);
            this.cbMisc.Size = new System.Drawing.Size(170, 21);
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.TabIndex = 19;
            this.Controls.Add(this.cbMisc);
            // cbOther
            this.cbOther.Location = new System.Drawing.Point(830, 568);
            this.cbOther.Size = new System.Drawing.Size(170, 21);
            this.cbOther.Name = "cbOther";
            this.cbOther.TabIndex = 20;
            this.Controls.Add(this.cbOther);
            // cbFreight
            this.cbFreight.Location = new System.Drawing.Point(830, 546);
            this.cbFreight.Size = new System.Drawing.Size(170, 21);
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.TabIndex = 21;
            this.Controls.Add(this.cbFreight);
            // lblDiscount
            this.lblDiscount.Location = new System.Drawing.Point(735, 483);
            this.lblDiscount.Size = new System.Drawing.Size(95, 20);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Text = "Discount %";
            this.Controls.Add(this.lblDiscount);
            // txtRound
            this.txtRound.Location = new System.Drawing.Point(1005, 612);
            this.txtRound.Size = new System.Drawing.Size(80, 20);
            this.txtRound.Name = "txtRound";
            this.txtRound.TabIndex = 22;
            this.Controls.Add(this.txtRound);
            // txtTaxPer
            this.txtTaxPer.Location = new System.Drawing.Point(955, 502);
            this.txtTaxPer.Size = new System.Drawing.Size(45, 20);
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.TabIndex = 23;
            this.Controls.Add(this.txtTaxPer);
            // cbTax
            this.cbTax.Location = new System.Drawing.Point(830, 502);
            this.cbTax.Size = new System.Drawing.Size(120, 21);
            this.cbTax.Name = "cbTax";
            this.cbTax.TabIndex = 24;
            this.Controls.Add(this.cbTax);
            // txtMisc
            this.txtMisc.Location = new System.Drawing.Point(1005, 590);
            this.txtMisc.Size = new System.Drawing.Size(80, 20);
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.TabIndex = 25;
            this.Controls.Add(this.txtMisc);
            // lblExcise
            this.lblExcise.Location = new System.Drawing.Point(735, 527);
            this.lblExcise.Size = new System.Drawing.Size(95, 20);
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Text = "Excise";
            this.Controls.Add(this.lblExcise);
            // txtFreight
            this.txtFreight.Location = new System.Drawing.Point(1005, 546);
            this.txtFreight.Size = new System.Drawing.Size(80, 20);
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.TabIndex = 26;
            this.Controls.Add(this.txtFreight);
            // txtOther
            this.txtOther.Location = new System.Drawing.Point(1005, 568);
            this.txtOther.Size = new System.Drawing.Size(80, 20);
            this.txtOther.Name = "txtOther";
            this.txtOther.TabIndex = 27;
            this.Controls.Add(this.txtOther);
            // txtTax
            this.txtTax.Location = new System.Drawing.Point(1005, 502);
            this.txtTax.Size = new System.Drawing.Size(80, 20);
            this.txtTax.Name = "txtTax";
            this.txtTax.TabIndex = 28;
            this.Controls.Add(this.txtTax);
            // lblTax
            this.lblTax.Location = new System.Drawing.Point(735, 505);
            this.lblTax.Size = new System.Drawing.Size(95, 20);
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax";
            this.Controls.Add(this.lblTax);
            // txtTotalAmount
            this.txtTotalAmount.Location = new System.Drawing.Point(1005, 458);
            this.txtTotalAmount.Size = new System.Drawing.Size(80, 20);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.TabIndex = 29;
            this.Controls.Add(this.txtTotalAmount);
            // lblFreight
            this.lblFreight.Location = new System.Drawing.Point(735, 549);
            this.lblFreight.Size = new System.Drawing.Size(95, 20);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.Controls.Add(this.lblFreight);
            // lblMisc
            this.lblMisc.Location = new System.Drawing.Point(735, 593);
            this.lblMisc.Size = new System.Drawing.Size(95, 20);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Text = "Misc";
            this.Controls.Add(this.lblMisc);
            // lblRound
            this.lblRound.Location = new System.Drawing.Point(735, 615);
            this.lblRound.Size = new System.Drawing.Size(95, 20);
            this.lblRound.Name = "lblRound";
            this.lblRound.Text = "Round Off";
            this.Controls.Add(this.lblRound);
            // lblTotalAmount
            this.lblTotalAmount.Location = new System.Drawing.Point(735, 461);
            this.lblTotalAmount.Size = new System.Drawing.Size(95, 20);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "Total Amount";
            this.Controls.Add(this.lblTotalAmount);
            // lblOther
            this.lblOther.Location = new System.Drawing.Point(735, 571);
            this.lblOther.Size = new System.Drawing.Size(95, 20);
            this.lblOther.Name = "lblOther";
            this.lblOther.Text = "Other";
            this.Controls.Add(this.lblOther);
            // txtGrand
            this.txtGrand.Location = new System.Drawing.Point(1005, 634);
            this.txtGrand.Size = new System.Drawing.Size(80, 20);
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.TabIndex = 30;
            this.Controls.Add(this.txtGrand);
            // pnlMain
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Size = new System.Drawing.Size(10, 10);
            this.pnlMain.Visible = false;
            this.Controls.Add(this.pnlMain);
            // txtParty
            this.txtParty.Location = new System.Drawing.Point(95, 60);
            this.txtParty.Size = new System.Drawing.Size(330, 23);
            this.txtParty.Name = "txtParty";
            this.txtParty.TabIndex = 31;
            this.Controls.Add(this.txtParty);
            // rtbPartyDetails
            this.rtbPartyDetails.Location = new System.Drawing.Point(95, 88);
            this.rtbPartyDetails.Size = new System.Drawing.Size(535, 50);
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.TabIndex = 32;
            this.Controls.Add(this.rtbPartyDetails);
            // dgvExciseDetails
            this.dgvExciseDetails.Location = new System.Drawing.Point(420, 458);
            this.dgvExciseDetails.Size = new System.Drawing.Size(300, 130);
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.Visible = false;
            this.dgvExciseDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ExcName, this.ExcAmt, this.ExcValue });
            this.Controls.Add(this.dgvExciseDetails);
            // dgvTaxDetails
            this.dgvTaxDetails.Location = new System.Drawing.Point(10, 458);
            this.dgvTaxDetails.Size = new System.Drawing.Size(400, 130);
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TaxName, this.TaxAmount, this.Value });
            this.Controls.Add(this.dgvTaxDetails);
            // cbInvoiceType
            this.cbInvoiceType.Location = new System.Drawing.Point(750, 32);
            this.cbInvoiceType.Size = new System.Drawing.Size(100, 23);
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.TabIndex = 33;
            this.cbInvoiceType.Items.AddRange(new object[] { "Retail", "WholeSale" });
            this.Controls.Add(this.cbInvoiceType);
            // lblSaleType
            this.lblSaleType.Location = new System.Drawing.Point(675, 35);
            this.lblSaleType.Size = new System.Drawing.Size(70, 20);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Text = "Sale Type";
            this.Controls.Add(this.lblSaleType);
            // lblPayment
            this.lblPayment.Location = new System.Drawing.Point(860, 35);
            this.lblPayment.Size = new System.Drawing.Size(60, 20);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Text = "Payment";
            this.Controls.Add(this.lblPayment);
            // cbPayType
            this.cbPayType.Location = new System.Drawing.Point(925, 32);
            this.cbPayType.Size = new System.Drawing.Size(100, 23);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.TabIndex = 34;
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.Controls.Add(this.cbPayType);
            // pnlCashDetail
            this.pnlCashDetail.Name = "pnlCashDetail";
            this.pnlCashDetail.Visible = false;
            this.Controls.Add(this.pnlCashDetail);
            // txtCashAddress
            this.txtCashAddress.Location = new System.Drawing.Point(5, 29);
            this.txtCashAddress.Size = new System.Drawing.Size(288, 20);
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.TabIndex = 35;
            this.pnlCashDetail.Controls.Add(this.txtCashAddress);
            // txtCashParty
            this.txtCashParty.Location = new System.Drawing.Point(5, 5);
            this.txtCashParty.Size = new System.Drawing.Size(288, 20);
            this.txtCashParty.Name = "txtCashParty";
            this.txtCashParty.TabIndex = 36;
            this.pnlCashDetail.Controls.Add(this.txtCashParty);
            // dgvList
            this.dgvList.Location = new System.Drawing.Point(5, 18);
            this.dgvList.Size = new System.Drawing.Size(1085, 551);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Visible = false;
            this.Controls.Add(this.dgvList);
            // txtInvoiceNo
            this.txtInvoiceNo.Location = new System.Drawing.Point(540, 32);
            this.txtInvoiceNo.Size = new System.Drawing.Size(125, 23);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Visible = false;
            this.txtInvoiceNo.TabIndex = 37;
            this.Controls.Add(this.txtInvoiceNo);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Visible = false;
            this.Controls.Add(this.pnlLedger);
            // label1
            this.label1.Location = new System.Drawing.Point(5, 342);
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Address :";
            this.pnlLedger.Controls.Add(this.label1);
            // label2
            this.label2.Location = new System.Drawing.Point(5, 364);
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Name = "label2";
            this.label2.Text = "Mobile :";
            this.pnlLedger.Controls.Add(this.label2);
            // label3
            this.label3.Location = new System.Drawing.Point(5, 386);
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.Name = "label3";
            this.label3.Text = "GSTIN :";
            this.pnlLedger.Controls.Add(this.label3);
            // lblLedgTin
            this.lblLedgTin.Location = new System.Drawing.Point(80, 386);
            this.lblLedgTin.Size = new System.Drawing.Size(300, 20);
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            // lblLedgMobile
            this.lblLedgMobile.Location = new System.Drawing.Point(80, 364);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 20);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblLedgAddress
            this.lblLedgAddress.Location = new System.Drawing.Point(80, 342);
            this.lblLedgAddress.Size = new System.Drawing.Size(840, 20);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // dgvPartyDetails
            this.dgvPartyDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvPartyDetails.Size = new System.Drawing.Size(929, 336);
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.ReadOnly = true;
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // pnlStoreSelection
            this.pnlStoreSelection.Name = "pnlStoreSelection";
            this.pnlStoreSelection.Visible = false;
            this.Controls.Add(this.pnlStoreSelection);
            // cbStoreSelection
            this.cbStoreSelection.Location = new System.Drawing.Point(70, 8);
            this.cbStoreSelection.Size = new System.Drawing.Size(260, 21);
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.TabIndex = 38;
            this.pnlStoreSelection.Controls.Add(this.cbStoreSelection);
            // lblStoreSelect
            this.lblStoreSelect.Location = new System.Drawing.Point(8, 11);
            this.lblStoreSelect.Size = new System.Drawing.Size(60, 20);
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.Text = "Store";
            this.pnlStoreSelection.Controls.Add(this.lblStoreSelect);
            // pnlBillDetails
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.pnlBillDetails.Visible = false;
            this.Controls.Add(this.pnlBillDetails);
            // label4
            this.label4.Location = new System.Drawing.Point(2, 2);
            this.label4.Size = new System.Drawing.Size(10, 10);
            this.label4.Name = "label4";
            this.label4.Visible = false;
            this.label4.Text = "Bill Details";
            this.pnlBillDetails.Controls.Add(this.label4);
            // label6
            this.label6.Location = new System.Drawing.Point(2, 2);
            this.label6.Size = new System.Drawing.Size(10, 10);
            this.label6.Name = "label6";
            this.label6.Visible = false;
            this.label6.Text = "Bill Amount";
            this.pnlBillDetails.Controls.Add(this.label6);
            // cbMR
            this.cbMR.Location = new System.Drawing.Point(680, 60);
            this.cbMR.Size = new System.Drawing.Size(200, 23);
            this.cbMR.Name = "cbMR";
            this.cbMR.TabIndex = 39;
            this.Controls.Add(this.cbMR);
            // lblMR
            this.lblMR.Location = new System.Drawing.Point(640, 63);
            this.lblMR.Size = new System.Drawing.Size(40, 20);
            this.lblMR.Name = "lblMR";
            this.lblMR.Text = "MR";
            this.Controls.Add(this.lblMR);
            // pnlDuesAdjustment
            this.pnlDuesAdjustment.Name = "pnlDuesAdjustment";
            this.pnlDuesAdjustment.Visible = false;
            this.Controls.Add(this.pnlDuesAdjustment);
            // label7
            this.label7.Location = new System.Drawing.Point(8, 6);
            this.label7.Size = new System.Drawing.Size(300, 18);
            this.label7.Name = "label7";
            this.label7.Text = "Dues Adjustment";
            this.pnlDuesAdjustment.Controls.Add(this.label7);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(800, 310);
            this.btnSave.Size = new System.Drawing.Size(100, 26);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.pnlDuesAdjustment.Controls.Add(this.btnSave);
            // dgvDuesList
            this.dgvDuesList.Location = new System.Drawing.Point(8, 164);
            this.dgvDuesList.Size = new System.Drawing.Size(892, 140);
            this.dgvDuesList.Name = "dgvDuesList";
            this.dgvDuesList.ReadOnly = true;
            this.dgvDuesList.AllowUserToAddRows = false;
            this.dgvDuesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.BillNo, this.BillRecDate, this.DueDate, this.BillAmt, this.Bal, this.AmtType, this.InwardNo });
            this.pnlDuesAdjustment.Controls.Add(this.dgvDuesList);
            // dgvDueAdjustList
            this.dgvDueAdjustList.Location = new System.Drawing.Point(8, 28);
            this.dgvDueAdjustList.Size = new System.Drawing.Size(892, 130);
            this.dgvDueAdjustList.Name = "dgvDueAdjustList";
            this.dgvDueAdjustList.AllowUserToAddRows = false;
            this.dgvDueAdjustList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Ref1, this.Particulars1, this.DueDate1, this.Amountt, this.Type1, this.dataGridViewTextBoxColumn1, this.Balance1 });
            this.pnlDuesAdjustment.Controls.Add(this.dgvDueAdjustList);
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Visible = false;
            this.Controls.Add(this.panelPrint);
            // btnClosePnlPrint
            this.btnClosePnlPrint.Location = new System.Drawing.Point(240, 68);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(90, 24);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Text = "Close";
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // label13
            this.label13.Location = new System.Drawing.Point(8, 8);
            this.label13.Size = new System.Drawing.Size(320, 20);
            this.label13.Name = "label13";
            this.label13.Text = "Print";
            this.panelPrint.Controls.Add(this.label13);
            // cbPrintFormat
            this.cbPrintFormat.Location = new System.Drawing.Point(100, 35);
            this.cbPrintFormat.Size = new System.Drawing.Size(230, 21);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.TabIndex = 40;
            this.cbPrintFormat.Items.AddRange(new object[] { "Format 1", "Format 2" });
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            // label11
            this.label11.Location = new System.Drawing.Point(8, 38);
            this.label11.Size = new System.Drawing.Size(90, 20);
            this.label11.Name = "label11";
            this.label11.Text = "Print Format";
            this.panelPrint.Controls.Add(this.label11);
            this.pnlLedger.Location = new System.Drawing.Point(95, 84);
            this.pnlLedger.Size = new System.Drawing.Size(934, 437);
            this.pnlLedger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCashDetail.Location = new System.Drawing.Point(420, 595);
            this.pnlCashDetail.Size = new System.Drawing.Size(300, 56);
            this.pnlCashDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStoreSelection.Location = new System.Drawing.Point(380, 200);
            this.pnlStoreSelection.Size = new System.Drawing.Size(340, 40);
            this.pnlStoreSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBillDetails.Location = new System.Drawing.Point(935, 2);
            this.pnlBillDetails.Size = new System.Drawing.Size(150, 28);
            this.pnlBillDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDuesAdjustment.Location = new System.Drawing.Point(90, 110);
            this.pnlDuesAdjustment.Size = new System.Drawing.Size(910, 342);
            this.pnlDuesAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrint.Location = new System.Drawing.Point(380, 200);
            this.panelPrint.Size = new System.Drawing.Size(340, 100);
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Sr
            this.Sr.Name = "Sr";
            this.Sr.HeaderText = "Sr";
            // Make
            this.Make.Name = "Make";
            this.Make.HeaderText = "Make";
            // Items
            this.Items.Name = "Items";
            this.Items.HeaderText = "Items";
            // UOM
            this.UOM.Name = "UOM";
            this.UOM.HeaderText = "UOM";
            // BatchNo
            this.BatchNo.Name = "BatchNo";
            this.BatchNo.HeaderText = "Batch No";
            // MfgDate
            this.MfgDate.Name = "MfgDate";
            this.MfgDate.HeaderText = "Mfg Date";
            // ExpDate
            this.ExpDate.Name = "ExpDate";
            this.ExpDate.HeaderText = "Exp Date";
            // Quantity
            this.Quantity.Name = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            // RetQty
            this.RetQty.Name = "RetQty";
            this.RetQty.HeaderText = "Ret Qty";
            // Fre
            this.Fre.Name = "Fre";
            this.Fre.HeaderText = "Free";
            // Dis
            this.Dis.Name = "Dis";
            this.Dis.HeaderText = "Disc %";
            // mr
            this.mr.Name = "mr";
            this.mr.HeaderText = "MRP";
            // Rates
            this.Rates.Name = "Rates";
            this.Rates.HeaderText = "Rate";
            // Amt
            this.Amt.Name = "Amt";
            this.Amt.HeaderText = "Amount";
            // DcExcise
            this.DcExcise.Name = "DcExcise";
            this.DcExcise.HeaderText = "Excise";
            // ExciseA
            this.ExciseA.Name = "ExciseA";
            this.ExciseA.HeaderText = "Excise Amt";
            // DcTax
            this.DcTax.Name = "DcTax";
            this.DcTax.HeaderText = "Tax";
            // TaxA
            this.TaxA.Name = "TaxA";
            this.TaxA.HeaderText = "Tax Amt";
            // ProdCode
            this.ProdCode.Name = "ProdCode";
            this.ProdCode.HeaderText = "Prod Code";
            // Remark1
            this.Remark1.Name = "Remark1";
            this.Remark1.HeaderText = "Remark 1";
            // Remark2
            this.Remark2.Name = "Remark2";
            this.Remark2.HeaderText = "Remark 2";
            // WoTaxAmt
            this.WoTaxAmt.Name = "WoTaxAmt";
            this.WoTaxAmt.HeaderText = "Wo Tax Amt";
            // WoExcAmt
            this.WoExcAmt.Name = "WoExcAmt";
            this.WoExcAmt.HeaderText = "Wo Exc Amt";
            // SaleRetType
            this.SaleRetType.Name = "SaleRetType";
            this.SaleRetType.HeaderText = "Sale Ret Type";
            this.SaleRetType.Items.AddRange(new object[] { "1.Saleable" });
            // DcStore
            this.DcStore.Name = "DcStore";
            this.DcStore.HeaderText = "Store";
            // PurRate
            this.PurRate.Name = "PurRate";
            this.PurRate.HeaderText = "Pur Rate";
            // PurCost
            this.PurCost.Name = "PurCost";
            this.PurCost.HeaderText = "Pur Cost";
            // MfgBy
            this.MfgBy.Name = "MfgBy";
            this.MfgBy.HeaderText = "Mfg By";
            // ExcName
            this.ExcName.Name = "ExcName";
            this.ExcName.HeaderText = "Exc Name";
            // ExcAmt
            this.ExcAmt.Name = "ExcAmt";
            this.ExcAmt.HeaderText = "Exc Amt";
            // ExcValue
            this.ExcValue.Name = "ExcValue";
            this.ExcValue.HeaderText = "Exc Value";
            // TaxName
            this.TaxName.Name = "TaxName";
            this.TaxName.HeaderText = "Tax Name";
            // TaxAmount
            this.TaxAmount.Name = "TaxAmount";
            this.TaxAmount.HeaderText = "Tax Amount";
            // Value
            this.Value.Name = "Value";
            this.Value.HeaderText = "Value";
            // BillNo
            this.BillNo.Name = "BillNo";
            this.BillNo.HeaderText = "Bill No";
            // BillRecDate
            this.BillRecDate.Name = "BillRecDate";
            this.BillRecDate.HeaderText = "Bill Rec Date";
            // DueDate
            this.DueDate.Name = "DueDate";
            this.DueDate.HeaderText = "Due Date";
            // BillAmt
            this.BillAmt.Name = "BillAmt";
            this.BillAmt.HeaderText = "Bill Amt";
            // Bal
            this.Bal.Name = "Bal";
            this.Bal.HeaderText = "Balance";
            // AmtType
            this.AmtType.Name = "AmtType";
            this.AmtType.HeaderText = "Type";
            this.AmtType.Items.AddRange(new object[] { "Dr", "Cr" });
            // InwardNo
            this.InwardNo.Name = "InwardNo";
            this.InwardNo.HeaderText = "Inward No";
            // Ref1
            this.Ref1.Name = "Ref1";
            this.Ref1.HeaderText = "Ref";
            this.Ref1.Items.AddRange(new object[] { "New Ref", "Adj Ref" });
            // Particulars1
            this.Particulars1.Name = "Particulars1";
            this.Particulars1.HeaderText = "Particulars";
            // DueDate1
            this.DueDate1.Name = "DueDate1";
            this.DueDate1.HeaderText = "Due Date";
            // Amountt
            this.Amountt.Name = "Amountt";
            this.Amountt.HeaderText = "Amount";
            // Type1
            this.Type1.Name = "Type1";
            this.Type1.HeaderText = "Type";
            this.Type1.Items.AddRange(new object[] { "Dr", "Cr" });
            // dataGridViewTextBoxColumn1
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.HeaderText = "Narration";
            // Balance1
            this.Balance1.Name = "Balance1";
            this.Balance1.HeaderText = "Balance";
            // events
            this.Load += new System.EventHandler(this.frmSaleReturn_Load);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.dgvPartyDetails.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_CellDoubleClick);
            this.cbAgainstInvoice.Leave += new System.EventHandler(this.cbAgainstInvoice_Leave);
            this.dgv1.Leave += new System.EventHandler(this.dgv1_Leave);
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvDueAdjustList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDueAdjustList_KeyDown);
            this.dgvDueAdjustList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvDueAdjustList_PreviewKeyDown);
            this.dgvDuesList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDuesList_KeyDown);
            this.dgvDuesList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDuesList_KeyPress);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDueAdjustList)).EndInit();
            this.pnlBillDetails.BringToFront();
            this.pnlLedger.BringToFront();
            this.pnlStoreSelection.BringToFront();
            this.panelPrint.BringToFront();
            this.dgvList.BringToFront();
            this.pnlDuesAdjustment.BringToFront();
            this.ClientSize = new System.Drawing.Size(1095, 660);
            this.AutoScroll = true;
            this.Name = "frmSaleReturn";
            this.Text = "Sale Return";
            this.KeyPreview = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	 #endregion

	}
}
