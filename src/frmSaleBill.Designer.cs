using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmSaleBill : System.Windows.Forms.Form, ICommon
    {
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.TextBox txtInvoice;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.Label lblPartyAddress;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.DataGridView dgvProductDetails;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.TextBox txtLabour;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblLabour;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblExtra;
        private System.Windows.Forms.TextBox txtExtra;
        private System.Windows.Forms.ComboBox cbBillingOn;
        private System.Windows.Forms.Label lblBillingOn;
        private System.Windows.Forms.TextBox txtDetentionAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDetentionDays;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.TextBox txtOtherCharges;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtRoundOff;
        private System.Windows.Forms.ComboBox cbOtherCharges;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRemarksBill;
        private System.Windows.Forms.Label lblGRcharges;
        private System.Windows.Forms.TextBox txtGRCharges;
        private System.Windows.Forms.Label lblDoorDelvCharges;
        private System.Windows.Forms.TextBox txtDoorDelvChargs;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDeductionTotal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtOuterBoxDamage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtShortage;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtDamage;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtLateDelivery;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtOtherDeduction;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDesOtherDeduction;
        private System.Windows.Forms.TextBox txtDesLateDelivery;
        private System.Windows.Forms.TextBox txtDesDamage;
        private System.Windows.Forms.TextBox txtDesShortage;
        private System.Windows.Forms.TextBox txtDesOuterBoxDamage;
        private System.Windows.Forms.ComboBox cbBillSeries;
        private System.Windows.Forms.Label lblBillSeries;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Panel pnlGrManualEntry;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtRemarksM;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtTotalM;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtDoorDelvM;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtGrChargesM;
        private System.Windows.Forms.TextBox txtDetentionAmtM;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtDetentionDaysM;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtLabourM;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtExtraM;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtRateM;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtWeightM;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtCaseM;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtToM;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtFromM;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtVehicleNoM;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtGrNoM;
        private System.Windows.Forms.Button btnAddForManualGR;
        private System.Windows.Forms.DateTimePicker dtpGrDateM;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cbBillingOnM;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtInvoiceNoM;
        private System.Windows.Forms.Label lblOtherCharges2;
        private System.Windows.Forms.TextBox txtOther2;
        private System.Windows.Forms.Label lblOtherCharges;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.Panel pnlEntryType;
        private System.Windows.Forms.ComboBox cbEntryType;
        private System.Windows.Forms.Label lblEntryType;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cbTds;
        private System.Windows.Forms.TextBox txtTds;
        private System.Windows.Forms.TextBox txtOldTotal;
        private System.Windows.Forms.Label lblOldTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcGrDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcGrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcVehicleNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDestination;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcCase;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcLabour;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExtra;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDetention;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcFreightAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcVehCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDestinationCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBillingOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExpcDelevDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcArrivalDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcUnloadingDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDetentionDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcGRCharges;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDoorDeliveryCharges;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoiceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcOther2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcAdvance;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcEntryType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBookingNo;
        private System.Windows.Forms.Label label36;
        private System.Collections.Generic.List<string> LstBookingNoDelByCtrlRModify;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.txtInvoice = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.lblBillSeries = new System.Windows.Forms.Label();
            this.cbBillSeries = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.btnAddForManualGR = new System.Windows.Forms.Button();
            this.lblParty = new System.Windows.Forms.Label();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.lblPartyAddress = new System.Windows.Forms.Label();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.lblBillingOn = new System.Windows.Forms.Label();
            this.cbBillingOn = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblLabour = new System.Windows.Forms.Label();
            this.txtLabour = new System.Windows.Forms.TextBox();
            this.lblExtra = new System.Windows.Forms.Label();
            this.txtExtra = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDetentionDays = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDetentionAmount = new System.Windows.Forms.TextBox();
            this.lblGRcharges = new System.Windows.Forms.Label();
            this.txtGRCharges = new System.Windows.Forms.TextBox();
            this.lblDoorDelvCharges = new System.Windows.Forms.Label();
            this.txtDoorDelvChargs = new System.Windows.Forms.TextBox();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.lblOtherCharges2 = new System.Windows.Forms.Label();
            this.txtOther2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtOuterBoxDamage = new System.Windows.Forms.TextBox();
            this.txtDesOuterBoxDamage = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtShortage = new System.Windows.Forms.TextBox();
            this.txtDesShortage = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDamage = new System.Windows.Forms.TextBox();
            this.txtDesDamage = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLateDelivery = new System.Windows.Forms.TextBox();
            this.txtDesLateDelivery = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtOtherDeduction = new System.Windows.Forms.TextBox();
            this.txtDesOtherDeduction = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDeductionTotal = new System.Windows.Forms.TextBox();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblOther = new System.Windows.Forms.Label();
            this.cbOtherCharges = new System.Windows.Forms.ComboBox();
            this.txtOtherCharges = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbTds = new System.Windows.Forms.ComboBox();
            this.txtTds = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRoundOff = new System.Windows.Forms.TextBox();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.lblOldTotal = new System.Windows.Forms.Label();
            this.txtOldTotal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemarksBill = new System.Windows.Forms.TextBox();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.pnlGrManualEntry = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtGrNoM = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dtpGrDateM = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.txtVehicleNoM = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtFromM = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtToM = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cbBillingOnM = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCaseM = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtWeightM = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtRateM = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtLabourM = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtExtraM = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtDetentionDaysM = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtDetentionAmtM = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtGrChargesM = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtDoorDelvM = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTotalM = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtInvoiceNoM = new System.Windows.Forms.TextBox();
            this.txtRemarksM = new System.Windows.Forms.TextBox();
            this.pnlEntryType = new System.Windows.Forms.Panel();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.cbEntryType = new System.Windows.Forms.ComboBox();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcGrDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcGrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcVehicleNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDestination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLabour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExtra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDetention = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcFreightAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcVehCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDestinationCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBillingOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExpcDelevDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcArrivalDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcUnloadingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDetentionDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcGRCharges = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDoorDeliveryCharges = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOther2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcAdvance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcEntryType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBookingNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.pnlLedger.SuspendLayout();
            this.panelPrint.SuspendLayout();
            this.pnlGrManualEntry.SuspendLayout();
            this.pnlEntryType.SuspendLayout();
            this.SuspendLayout();
            // lblInvoice
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Location = new System.Drawing.Point(10, 13);
            this.lblInvoice.Size = new System.Drawing.Size(75, 20);
            this.lblInvoice.Text = "Invoice No";
            // txtInvoice
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Location = new System.Drawing.Point(90, 10);
            this.txtInvoice.Size = new System.Drawing.Size(120, 22);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(215, 10);
            this.txtSno.Size = new System.Drawing.Size(55, 22);
            this.txtSno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSno_KeyDown);
            // lblInvoiceDate
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Location = new System.Drawing.Point(280, 13);
            this.lblInvoiceDate.Size = new System.Drawing.Size(45, 20);
            this.lblInvoiceDate.Text = "Date";
            // dtpInvoiceDate
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Location = new System.Drawing.Point(330, 10);
            this.dtpInvoiceDate.Size = new System.Drawing.Size(110, 22);
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInvoiceDate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoiceDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpInvoiceDate_KeyPress);
            this.dtpInvoiceDate.Leave += new System.EventHandler(this.dtpInvoiceDate_Leave);
            // lblBillSeries
            this.lblBillSeries.Name = "lblBillSeries";
            this.lblBillSeries.Location = new System.Drawing.Point(455, 13);
            this.lblBillSeries.Size = new System.Drawing.Size(75, 20);
            this.lblBillSeries.Text = "Bill Series";
            this.lblBillSeries.Visible = false;
            // cbBillSeries
            this.cbBillSeries.Name = "cbBillSeries";
            this.cbBillSeries.Location = new System.Drawing.Point(535, 10);
            this.cbBillSeries.Size = new System.Drawing.Size(150, 22);
            this.cbBillSeries.Visible = false;
            this.cbBillSeries.SelectedIndexChanged += new System.EventHandler(this.cbBillSeries_SelectedIndexChanged);
            // lblType
            this.lblType.Name = "lblType";
            this.lblType.Location = new System.Drawing.Point(700, 13);
            this.lblType.Size = new System.Drawing.Size(40, 20);
            this.lblType.Text = "Type";
            // cbType
            this.cbType.Name = "cbType";
            this.cbType.Location = new System.Drawing.Point(745, 10);
            this.cbType.Size = new System.Drawing.Size(110, 22);
            this.cbType.Items.AddRange(new object[] { "General", "Other" });
            this.cbType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbType_KeyDown);
            // btnAddForManualGR
            this.btnAddForManualGR.Name = "btnAddForManualGR";
            this.btnAddForManualGR.Location = new System.Drawing.Point(870, 8);
            this.btnAddForManualGR.Size = new System.Drawing.Size(150, 26);
            this.btnAddForManualGR.Text = "Manual GR Entry";
            this.btnAddForManualGR.Click += new System.EventHandler(this.btnAddForManualGR_Click);
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Location = new System.Drawing.Point(10, 43);
            this.lblParty.Size = new System.Drawing.Size(75, 20);
            this.lblParty.Text = "Party";
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(90, 40);
            this.txtParty.Size = new System.Drawing.Size(350, 22);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            // lblPartyAddress
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Location = new System.Drawing.Point(455, 43);
            this.lblPartyAddress.Size = new System.Drawing.Size(75, 20);
            this.lblPartyAddress.Text = "Details";
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(535, 40);
            this.rtbPartyDetails.Size = new System.Drawing.Size(320, 52);
            // label36
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(10, 100);
            this.label36.Size = new System.Drawing.Size(100, 17);
            this.label36.Text = "LR / GR No";
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(10, 118);
            this.txtProduct.Size = new System.Drawing.Size(100, 22);
            this.txtProduct.Enter += new System.EventHandler(this.txtProduct_Enter);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProduct_KeyPress);
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            // lblBillingOn
            this.lblBillingOn.Name = "lblBillingOn";
            this.lblBillingOn.Location = new System.Drawing.Point(115, 100);
            this.lblBillingOn.Size = new System.Drawing.Size(80, 17);
            this.lblBillingOn.Text = "Billing On";
            // cbBillingOn
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Location = new System.Drawing.Point(115, 118);
            this.cbBillingOn.Size = new System.Drawing.Size(80, 22);
            this.cbBillingOn.Items.AddRange(new object[] { "Weight", "Size", "Fix" });
            // lblWeight
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Location = new System.Drawing.Point(200, 100);
            this.lblWeight.Size = new System.Drawing.Size(70, 17);
            this.lblWeight.Text = "Weight";
            // txtWeight
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Location = new System.Drawing.Point(200, 118);
            this.txtWeight.Size = new System.Drawing.Size(70, 22);
            this.txtWeight.Leave += new System.EventHandler(this.txtWeight_Leave);
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            this.txtWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWeight_KeyDown);
            // lblRate
            this.lblRate.Name = "lblRate";
            this.lblRate.Location = new System.Drawing.Point(275, 100);
            this.lblRate.Size = new System.Drawing.Size(70, 17);
            this.lblRate.Text = "Rate";
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(275, 118);
            this.txtRate.Size = new System.Drawing.Size(70, 22);
            this.txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRate_KeyDown);
            // lblLabour
            this.lblLabour.Name = "lblLabour";
            this.lblLabour.Location = new System.Drawing.Point(350, 100);
            this.lblLabour.Size = new System.Drawing.Size(70, 17);
            this.lblLabour.Text = "Labour";
            // txtLabour
            this.txtLabour.Name = "txtLabour";
            this.txtLabour.Location = new System.Drawing.Point(350, 118);
            this.txtLabour.Size = new System.Drawing.Size(70, 22);
            this.txtLabour.Leave += new System.EventHandler(this.txtLabour_Leave);
            this.txtLabour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLabour_KeyDown);
            // lblExtra
            this.lblExtra.Name = "lblExtra";
            this.lblExtra.Location = new System.Drawing.Point(425, 100);
            this.lblExtra.Size = new System.Drawing.Size(70, 17);
            this.lblExtra.Text = "Extra";
            // txtExtra
            this.txtExtra.Name = "txtExtra";
            this.txtExtra.Location = new System.Drawing.Point(425, 118);
            this.txtExtra.Size = new System.Drawing.Size(70, 22);
            this.txtExtra.Leave += new System.EventHandler(this.txtExtra_Leave);
            this.txtExtra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExtra_KeyPress);
            this.txtExtra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExtra_KeyDown);
            // label4
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(500, 100);
            this.label4.Size = new System.Drawing.Size(60, 17);
            this.label4.Text = "Det. Days";
            // txtDetentionDays
            this.txtDetentionDays.Name = "txtDetentionDays";
            this.txtDetentionDays.Location = new System.Drawing.Point(500, 118);
            this.txtDetentionDays.Size = new System.Drawing.Size(60, 22);
            this.txtDetentionDays.Leave += new System.EventHandler(this.txtDetentionDays_Leave);
            this.txtDetentionDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetentionDays_KeyPress);
            this.txtDetentionDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDetentionDays_KeyDown);
            // label5
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(565, 100);
            this.label5.Size = new System.Drawing.Size(75, 17);
            this.label5.Text = "Det. Amount";
            // txtDetentionAmount
            this.txtDetentionAmount.Name = "txtDetentionAmount";
            this.txtDetentionAmount.Location = new System.Drawing.Point(565, 118);
            this.txtDetentionAmount.Size = new System.Drawing.Size(75, 22);
            this.txtDetentionAmount.Leave += new System.EventHandler(this.txtDetention_Leave);
            this.txtDetentionAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDetention_KeyPress);
            this.txtDetentionAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDetentionAmount_KeyDown);
            // lblGRcharges
            this.lblGRcharges.Name = "lblGRcharges";
            this.lblGRcharges.Location = new System.Drawing.Point(645, 100);
            this.lblGRcharges.Size = new System.Drawing.Size(75, 17);
            this.lblGRcharges.Text = "GR Charges";
            // txtGRCharges
            this.txtGRCharges.Name = "txtGRCharges";
            this.txtGRCharges.Location = new System.Drawing.Point(645, 118);
            this.txtGRCharges.Size = new System.Drawing.Size(75, 22);
            this.txtGRCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGRCharges_KeyPress);
            this.txtGRCharges.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGRCharges_KeyDown);
            this.txtGRCharges.Leave += new System.EventHandler(this.txtGRCharges_Leave);
            // lblDoorDelvCharges
            this.lblDoorDelvCharges.Name = "lblDoorDelvCharges";
            this.lblDoorDelvCharges.Location = new System.Drawing.Point(725, 100);
            this.lblDoorDelvCharges.Size = new System.Drawing.Size(85, 17);
            this.lblDoorDelvCharges.Text = "Door Delivery";
            // txtDoorDelvChargs
            this.txtDoorDelvChargs.Name = "txtDoorDelvChargs";
            this.txtDoorDelvChargs.Location = new System.Drawing.Point(725, 118);
            this.txtDoorDelvChargs.Size = new System.Drawing.Size(85, 22);
            this.txtDoorDelvChargs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDoorDelvChargs_KeyPress);
            this.txtDoorDelvChargs.Leave += new System.EventHandler(this.txtDoorDelvChargs_Leave);
            this.txtDoorDelvChargs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDoorDelvChargs_KeyDown);
            // lblOtherCharges
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Location = new System.Drawing.Point(815, 100);
            this.lblOtherCharges.Size = new System.Drawing.Size(60, 17);
            this.lblOtherCharges.Text = "Other 1";
            // txtOther
            this.txtOther.Name = "txtOther";
            this.txtOther.Location = new System.Drawing.Point(815, 118);
            this.txtOther.Size = new System.Drawing.Size(60, 22);
            this.txtOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOther_KeyPress);
            this.txtOther.Leave += new System.EventHandler(this.txtOther_Leave);
            this.txtOther.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOther_KeyDown);
            // lblOtherCharges2
            this.lblOtherCharges2.Name = "lblOtherCharges2";
            this.lblOtherCharges2.Location = new System.Drawing.Point(880, 100);
            this.lblOtherCharges2.Size = new System.Drawing.Size(60, 17);
            this.lblOtherCharges2.Text = "Other 2";
            // txtOther2
            this.txtOther2.Name = "txtOther2";
            this.txtOther2.Location = new System.Drawing.Point(880, 118);
            this.txtOther2.Size = new System.Drawing.Size(60, 22);
            this.txtOther2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOther2_KeyPress);
            this.txtOther2.Leave += new System.EventHandler(this.txtOther2_Leave);
            this.txtOther2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOther2_KeyDown);
            // label6
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(945, 100);
            this.label6.Size = new System.Drawing.Size(120, 17);
            this.label6.Text = "Remarks";
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(945, 118);
            this.txtRemarks.Size = new System.Drawing.Size(120, 22);
            this.txtRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks_KeyPress);
            this.txtRemarks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarks_KeyDown);
            this.txtRemarks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRemarks_KeyUp);
            this.txtRemarks.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtRemarks_PreviewKeyDown);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.Location = new System.Drawing.Point(10, 148);
            this.dgv1.Size = new System.Drawing.Size(1070, 250);
            this.dgv1.AllowUserToAddRows = true;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcSr, this.DcGrDate, this.DcGrNo, this.DcVehicleNo, this.DcDestination, this.DcCase, this.DcWeight, this.DcRate, this.DcLabour, this.DcExtra, this.DcDetention, this.DcFreightAmt, this.DcVehCode, this.DcDestinationCode, this.DcBillingOn, this.DcExpcDelevDate, this.DcArrivalDate, this.DcUnloadingDate, this.DcDetentionDays, this.DcRemarks, this.DcGRCharges, this.DcDoorDeliveryCharges, this.DcFrom, this.DcInvoiceNo, this.DcOther, this.DcOther2, this.DcAdvance, this.DcEntryType, this.DcBookingNo });
            this.dgv1.DoubleClick += new System.EventHandler(this.dgv1_DoubleClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            // label14
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(10, 408);
            this.label14.Size = new System.Drawing.Size(300, 18);
            this.label14.Text = "Deductions (amount and description)";
            // label8
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(10, 433);
            this.label8.Size = new System.Drawing.Size(115, 20);
            this.label8.Text = "Outer Box Damage";
            // txtOuterBoxDamage
            this.txtOuterBoxDamage.Name = "txtOuterBoxDamage";
            this.txtOuterBoxDamage.Location = new System.Drawing.Point(130, 430);
            this.txtOuterBoxDamage.Size = new System.Drawing.Size(80, 22);
            this.txtOuterBoxDamage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtOuterBoxDamage.Leave += new System.EventHandler(this.txt_Leave);
            this.txtOuterBoxDamage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOuterBoxDamage_KeyDown);
            // txtDesOuterBoxDamage
            this.txtDesOuterBoxDamage.Name = "txtDesOuterBoxDamage";
            this.txtDesOuterBoxDamage.Location = new System.Drawing.Point(215, 430);
            this.txtDesOuterBoxDamage.Size = new System.Drawing.Size(200, 22);
            this.txtDesOuterBoxDamage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesOuterBoxDamage_KeyDown);
            // label10
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(10, 458);
            this.label10.Size = new System.Drawing.Size(115, 20);
            this.label10.Text = "Shortage";
            // txtShortage
            this.txtShortage.Name = "txtShortage";
            this.txtShortage.Location = new System.Drawing.Point(130, 455);
            this.txtShortage.Size = new System.Drawing.Size(80, 22);
            this.txtShortage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtShortage.Leave += new System.EventHandler(this.txt_Leave);
            this.txtShortage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtShortage_KeyDown);
            // txtDesShortage
            this.txtDesShortage.Name = "txtDesShortage";
            this.txtDesShortage.Location = new System.Drawing.Point(215, 455);
            this.txtDesShortage.Size = new System.Drawing.Size(200, 22);
            this.txtDesShortage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesShortage_KeyDown);
            // label11
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(10, 483);
            this.label11.Size = new System.Drawing.Size(115, 20);
            this.label11.Text = "Damage";
            // txtDamage
            this.txtDamage.Name = "txtDamage";
            this.txtDamage.Location = new System.Drawing.Point(130, 480);
            this.txtDamage.Size = new System.Drawing.Size(80, 22);
            this.txtDamage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtDamage.Leave += new System.EventHandler(this.txt_Leave);
            this.txtDamage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDamage_KeyDown);
            // txtDesDamage
            this.txtDesDamage.Name = "txtDesDamage";
            this.txtDesDamage.Location = new System.Drawing.Point(215, 480);
            this.txtDesDamage.Size = new System.Drawing.Size(200, 22);
            this.txtDesDamage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesDamage_KeyDown);
            // label12
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(10, 508);
            this.label12.Size = new System.Drawing.Size(115, 20);
            this.label12.Text = "Late Delivery";
            // txtLateDelivery
            this.txtLateDelivery.Name = "txtLateDelivery";
            this.txtLateDelivery.Location = new System.Drawing.Point(130, 505);
            this.txtLateDelivery.Size = new System.Drawing.Size(80, 22);
            this.txtLateDelivery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtLateDelivery.Leave += new System.EventHandler(this.txt_Leave);
            this.txtLateDelivery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLateDelivery_KeyDown);
            // txtDesLateDelivery
            this.txtDesLateDelivery.Name = "txtDesLateDelivery";
            this.txtDesLateDelivery.Location = new System.Drawing.Point(215, 505);
            this.txtDesLateDelivery.Size = new System.Drawing.Size(200, 22);
            this.txtDesLateDelivery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesLateDelivery_KeyDown);
            // label13
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(10, 533);
            this.label13.Size = new System.Drawing.Size(115, 20);
            this.label13.Text = "Other Deduction";
            // txtOtherDeduction
            this.txtOtherDeduction.Name = "txtOtherDeduction";
            this.txtOtherDeduction.Location = new System.Drawing.Point(130, 530);
            this.txtOtherDeduction.Size = new System.Drawing.Size(80, 22);
            this.txtOtherDeduction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtOtherDeduction.Leave += new System.EventHandler(this.txt_Leave);
            this.txtOtherDeduction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOtherDeduction_KeyDown);
            // txtDesOtherDeduction
            this.txtDesOtherDeduction.Name = "txtDesOtherDeduction";
            this.txtDesOtherDeduction.Location = new System.Drawing.Point(215, 530);
            this.txtDesOtherDeduction.Size = new System.Drawing.Size(200, 22);
            this.txtDesOtherDeduction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesOtherDeduction_KeyDown);
            // label7
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(10, 558);
            this.label7.Size = new System.Drawing.Size(115, 20);
            this.label7.Text = "Total Deduction";
            // txtDeductionTotal
            this.txtDeductionTotal.Name = "txtDeductionTotal";
            this.txtDeductionTotal.Location = new System.Drawing.Point(130, 555);
            this.txtDeductionTotal.Size = new System.Drawing.Size(80, 22);
            this.txtDeductionTotal.ReadOnly = true;
            // lblTotalAmount
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Location = new System.Drawing.Point(440, 411);
            this.lblTotalAmount.Size = new System.Drawing.Size(95, 20);
            this.lblTotalAmount.Text = "Total Amount";
            // txtTotalAmount
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Location = new System.Drawing.Point(715, 408);
            this.txtTotalAmount.Size = new System.Drawing.Size(100, 22);
            // lblOther
            this.lblOther.Name = "lblOther";
            this.lblOther.Location = new System.Drawing.Point(440, 436);
            this.lblOther.Size = new System.Drawing.Size(95, 20);
            this.lblOther.Text = "Other Charges";
            // cbOtherCharges
            this.cbOtherCharges.Name = "cbOtherCharges";
            this.cbOtherCharges.Location = new System.Drawing.Point(540, 433);
            this.cbOtherCharges.Size = new System.Drawing.Size(170, 22);
            this.cbOtherCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOtherCharges_KeyPress);
            // txtOtherCharges
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Location = new System.Drawing.Point(715, 433);
            this.txtOtherCharges.Size = new System.Drawing.Size(100, 22);
            this.txtOtherCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtherCharges_KeyPress);
            this.txtOtherCharges.Leave += new System.EventHandler(this.txtOtherCharges_Leave);
            this.txtOtherCharges.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOtherCharges_KeyDown);
            // label34
            this.label34.Name = "label34";
            this.label34.Location = new System.Drawing.Point(440, 461);
            this.label34.Size = new System.Drawing.Size(95, 20);
            this.label34.Text = "Tax";
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(540, 458);
            this.cbTax.Size = new System.Drawing.Size(170, 22);
            this.cbTax.SelectedIndexChanged += new System.EventHandler(this.cbTax_SelectedIndexChanged);
            this.cbTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTax_KeyDown);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(715, 458);
            this.txtTax.Size = new System.Drawing.Size(100, 22);
            // label35
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(440, 486);
            this.label35.Size = new System.Drawing.Size(95, 20);
            this.label35.Text = "TDS";
            // cbTds
            this.cbTds.Name = "cbTds";
            this.cbTds.Location = new System.Drawing.Point(540, 483);
            this.cbTds.Size = new System.Drawing.Size(170, 22);
            this.cbTds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTds_KeyDown);
            this.cbTds.SelectedIndexChanged += new System.EventHandler(this.cbTds_SelectedIndexChanged);
            // txtTds
            this.txtTds.Name = "txtTds";
            this.txtTds.Location = new System.Drawing.Point(715, 483);
            this.txtTds.Size = new System.Drawing.Size(100, 22);
            // label9
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(440, 511);
            this.label9.Size = new System.Drawing.Size(95, 20);
            this.label9.Text = "Round Off";
            // txtRoundOff
            this.txtRoundOff.Name = "txtRoundOff";
            this.txtRoundOff.Location = new System.Drawing.Point(715, 508);
            this.txtRoundOff.Size = new System.Drawing.Size(100, 22);
            this.txtRoundOff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRoundOff_KeyPress);
            this.txtRoundOff.Leave += new System.EventHandler(this.txtRoundOff_Leave);
            this.txtRoundOff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRoundOff_KeyDown);
            // lblGrandTotal
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Location = new System.Drawing.Point(440, 536);
            this.lblGrandTotal.Size = new System.Drawing.Size(95, 20);
            this.lblGrandTotal.Text = "Grand Total";
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(715, 533);
            this.txtGrandTotal.Size = new System.Drawing.Size(100, 22);
            this.txtGrandTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGrandTotal_KeyDown);
            // lblOldTotal
            this.lblOldTotal.Name = "lblOldTotal";
            this.lblOldTotal.Location = new System.Drawing.Point(440, 561);
            this.lblOldTotal.Size = new System.Drawing.Size(95, 20);
            this.lblOldTotal.Text = "Old Total";
            // txtOldTotal
            this.txtOldTotal.Name = "txtOldTotal";
            this.txtOldTotal.Location = new System.Drawing.Point(715, 558);
            this.txtOldTotal.Size = new System.Drawing.Size(100, 22);
            // label1
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(830, 408);
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.Text = "Bill Remarks";
            // txtRemarksBill
            this.txtRemarksBill.Name = "txtRemarksBill";
            this.txtRemarksBill.Location = new System.Drawing.Point(830, 430);
            this.txtRemarksBill.Size = new System.Drawing.Size(250, 60);
            this.txtRemarksBill.Multiline = true;
            this.txtRemarksBill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarksBill_KeyPress);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(90, 62);
            this.pnlLedger.Size = new System.Drawing.Size(846, 384);
            this.pnlLedger.Visible = false;
            this.pnlLedger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvPartyDetails.Size = new System.Drawing.Size(842, 331);
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.ReadOnly = true;
            this.dgvPartyDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            // label2
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(5, 337);
            this.label2.Size = new System.Drawing.Size(70, 18);
            this.label2.Text = "Address :";
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Location = new System.Drawing.Point(80, 337);
            this.lblLedgAddress.Size = new System.Drawing.Size(700, 18);
            this.lblLedgAddress.Text = "";
            // label3
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(5, 357);
            this.label3.Size = new System.Drawing.Size(70, 18);
            this.label3.Text = "Mobile :";
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Location = new System.Drawing.Point(80, 357);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 18);
            this.lblLedgMobile.Text = "";
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.Location = new System.Drawing.Point(10, 142);
            this.dgvProductDetails.Size = new System.Drawing.Size(1000, 300);
            this.dgvProductDetails.Visible = false;
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.ReadOnly = true;
            this.dgvProductDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProductDetails_KeyPress);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.Location = new System.Drawing.Point(0, 0);
            this.dgvList.Size = new System.Drawing.Size(1085, 560);
            this.dgvList.Visible = false;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.ReadOnly = true;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvList_KeyPress);
            this.dgvList.CurrentCellChanged += new System.EventHandler(this.dgvList_CurrentCellChanged);
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(350, 200);
            this.panelPrint.Size = new System.Drawing.Size(360, 110);
            this.panelPrint.Visible = false;
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // label15
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(10, 15);
            this.label15.Size = new System.Drawing.Size(95, 20);
            this.label15.Text = "Print Format";
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Location = new System.Drawing.Point(110, 12);
            this.cbPrintFormat.Size = new System.Drawing.Size(235, 22);
            this.cbPrintFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintFormat.Items.AddRange(new object[] { "Report Viewer", "Print Original", "Print Original and Duplicate", "Print Original, Duplicate and Triplicate", "Print Preview", "Save as PDF", "E-mail PDF to Party", "Print Preview 2" });
            this.cbPrintFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPrintFormat_KeyDown);
            // label16
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(10, 45);
            this.label16.Size = new System.Drawing.Size(330, 20);
            this.label16.Text = "Choose a format and press Enter";
            // btnClosePnlPrint
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Location = new System.Drawing.Point(260, 72);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(85, 26);
            this.btnClosePnlPrint.Text = "Close";
            this.btnClosePnlPrint.Click += new System.EventHandler(this.btnClosePnlPrint_Click);
            // pnlGrManualEntry
            this.pnlGrManualEntry.Name = "pnlGrManualEntry";
            this.pnlGrManualEntry.Location = new System.Drawing.Point(10, 142);
            this.pnlGrManualEntry.Size = new System.Drawing.Size(994, 110);
            this.pnlGrManualEntry.Visible = false;
            this.pnlGrManualEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // label17
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(5, 5);
            this.label17.Size = new System.Drawing.Size(90, 17);
            this.label17.Text = "GR No";
            // txtGrNoM
            this.txtGrNoM.Name = "txtGrNoM";
            this.txtGrNoM.Location = new System.Drawing.Point(5, 23);
            this.txtGrNoM.Size = new System.Drawing.Size(90, 22);
            this.txtGrNoM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGrNoM_KeyDown);
            // label18
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(100, 5);
            this.label18.Size = new System.Drawing.Size(100, 17);
            this.label18.Text = "GR Date";
            // dtpGrDateM
            this.dtpGrDateM.Name = "dtpGrDateM";
            this.dtpGrDateM.Location = new System.Drawing.Point(100, 23);
            this.dtpGrDateM.Size = new System.Drawing.Size(100, 22);
            this.dtpGrDateM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpGrDateM.CustomFormat = "dd/MM/yyyy";
            this.dtpGrDateM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpGrDateM_KeyDown);
            // label19
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(205, 5);
            this.label19.Size = new System.Drawing.Size(100, 17);
            this.label19.Text = "Vehicle No";
            // txtVehicleNoM
            this.txtVehicleNoM.Name = "txtVehicleNoM";
            this.txtVehicleNoM.Location = new System.Drawing.Point(205, 23);
            this.txtVehicleNoM.Size = new System.Drawing.Size(100, 22);
            this.txtVehicleNoM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVehicleNoM_KeyDown);
            // label20
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(310, 5);
            this.label20.Size = new System.Drawing.Size(100, 17);
            this.label20.Text = "From";
            // txtFromM
            this.txtFromM.Name = "txtFromM";
            this.txtFromM.Location = new System.Drawing.Point(310, 23);
            this.txtFromM.Size = new System.Drawing.Size(100, 22);
            this.txtFromM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromM_KeyDown);
            // label21
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(415, 5);
            this.label21.Size = new System.Drawing.Size(100, 17);
            this.label21.Text = "To";
            // txtToM
            this.txtToM.Name = "txtToM";
            this.txtToM.Location = new System.Drawing.Point(415, 23);
            this.txtToM.Size = new System.Drawing.Size(100, 22);
            this.txtToM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToM_KeyDown);
            // label33
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(520, 5);
            this.label33.Size = new System.Drawing.Size(90, 17);
            this.label33.Text = "Billing On";
            // cbBillingOnM
            this.cbBillingOnM.Name = "cbBillingOnM";
            this.cbBillingOnM.Location = new System.Drawing.Point(520, 23);
            this.cbBillingOnM.Size = new System.Drawing.Size(90, 22);
            this.cbBillingOnM.Items.AddRange(new object[] { "Qty", "Weight", "Fix" });
            this.cbBillingOnM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbBillingOnM_KeyDown);
            this.cbBillingOnM.SelectedIndexChanged += new System.EventHandler(this.cbBillingOnM_SelectedIndexChanged);
            // label22
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(615, 5);
            this.label22.Size = new System.Drawing.Size(60, 17);
            this.label22.Text = "Case";
            // txtCaseM
            this.txtCaseM.Name = "txtCaseM";
            this.txtCaseM.Location = new System.Drawing.Point(615, 23);
            this.txtCaseM.Size = new System.Drawing.Size(60, 22);
            this.txtCaseM.Text = "0";
            this.txtCaseM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCaseM_KeyDown);
            // label23
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(680, 5);
            this.label23.Size = new System.Drawing.Size(70, 17);
            this.label23.Text = "Weight";
            // txtWeightM
            this.txtWeightM.Name = "txtWeightM";
            this.txtWeightM.Location = new System.Drawing.Point(680, 23);
            this.txtWeightM.Size = new System.Drawing.Size(70, 22);
            this.txtWeightM.Text = "0";
            this.txtWeightM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWeightM_KeyDown);
            this.txtWeightM.Leave += new System.EventHandler(this.txt_LeaveM);
            // label24
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(755, 5);
            this.label24.Size = new System.Drawing.Size(70, 17);
            this.label24.Text = "Rate";
            // txtRateM
            this.txtRateM.Name = "txtRateM";
            this.txtRateM.Location = new System.Drawing.Point(755, 23);
            this.txtRateM.Size = new System.Drawing.Size(70, 22);
            this.txtRateM.Text = "0";
            this.txtRateM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRateM_KeyDown);
            this.txtRateM.Leave += new System.EventHandler(this.txt_LeaveM);
            // label25
            this.label25.Name = "label25";
            this.label25.Location = new System.Drawing.Point(5, 55);
            this.label25.Size = new System.Drawing.Size(70, 17);
            this.label25.Text = "Labour";
            // txtLabourM
            this.txtLabourM.Name = "txtLabourM";
            this.txtLabourM.Location = new System.Drawing.Point(5, 73);
            this.txtLabourM.Size = new System.Drawing.Size(70, 22);
            this.txtLabourM.Text = "0";
            this.txtLabourM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLabourM_KeyDown);
            // label26
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(80, 55);
            this.label26.Size = new System.Drawing.Size(70, 17);
            this.label26.Text = "Extra";
            // txtExtraM
            this.txtExtraM.Name = "txtExtraM";
            this.txtExtraM.Location = new System.Drawing.Point(80, 73);
            this.txtExtraM.Size = new System.Drawing.Size(70, 22);
            this.txtExtraM.Text = "0";
            this.txtExtraM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExtraM_KeyDown);
            // label27
            this.label27.Name = "label27";
            this.label27.Location = new System.Drawing.Point(155, 55);
            this.label27.Size = new System.Drawing.Size(70, 17);
            this.label27.Text = "Det. Days";
            // txtDetentionDaysM
            this.txtDetentionDaysM.Name = "txtDetentionDaysM";
            this.txtDetentionDaysM.Location = new System.Drawing.Point(155, 73);
            this.txtDetentionDaysM.Size = new System.Drawing.Size(70, 22);
            this.txtDetentionDaysM.Text = "0";
            this.txtDetentionDaysM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDetentionDaysM_KeyDown);
            // label29
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(230, 55);
            this.label29.Size = new System.Drawing.Size(80, 17);
            this.label29.Text = "Det. Amount";
            // txtDetentionAmtM
            this.txtDetentionAmtM.Name = "txtDetentionAmtM";
            this.txtDetentionAmtM.Location = new System.Drawing.Point(230, 73);
            this.txtDetentionAmtM.Size = new System.Drawing.Size(80, 22);
            this.txtDetentionAmtM.Text = "0";
            this.txtDetentionAmtM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDetentionAmtM_KeyDown);
            // label30
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(315, 55);
            this.label30.Size = new System.Drawing.Size(80, 17);
            this.label30.Text = "GR Charges";
            // txtGrChargesM
            this.txtGrChargesM.Name = "txtGrChargesM";
            this.txtGrChargesM.Location = new System.Drawing.Point(315, 73);
            this.txtGrChargesM.Size = new System.Drawing.Size(80, 22);
            this.txtGrChargesM.Text = "0";
            this.txtGrChargesM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGrChargesM_KeyDown);
            // label31
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(400, 55);
            this.label31.Size = new System.Drawing.Size(85, 17);
            this.label31.Text = "Door Delivery";
            // txtDoorDelvM
            this.txtDoorDelvM.Name = "txtDoorDelvM";
            this.txtDoorDelvM.Location = new System.Drawing.Point(400, 73);
            this.txtDoorDelvM.Size = new System.Drawing.Size(85, 22);
            this.txtDoorDelvM.Text = "0";
            this.txtDoorDelvM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDoorDelvM_KeyDown);
            // label32
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(490, 55);
            this.label32.Size = new System.Drawing.Size(90, 17);
            this.label32.Text = "Total";
            // txtTotalM
            this.txtTotalM.Name = "txtTotalM";
            this.txtTotalM.Location = new System.Drawing.Point(490, 73);
            this.txtTotalM.Size = new System.Drawing.Size(90, 22);
            this.txtTotalM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotalM_KeyDown);
            // label28
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(585, 55);
            this.label28.Size = new System.Drawing.Size(100, 17);
            this.label28.Text = "Invoice No";
            // txtInvoiceNoM
            this.txtInvoiceNoM.Name = "txtInvoiceNoM";
            this.txtInvoiceNoM.Location = new System.Drawing.Point(585, 73);
            this.txtInvoiceNoM.Size = new System.Drawing.Size(100, 22);
            this.txtInvoiceNoM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInvoiceNoM_KeyDown);
            // txtRemarksM
            this.txtRemarksM.Name = "txtRemarksM";
            this.txtRemarksM.Location = new System.Drawing.Point(690, 73);
            this.txtRemarksM.Size = new System.Drawing.Size(150, 22);
            this.txtRemarksM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarksM_KeyDown);
            // pnlEntryType
            this.pnlEntryType.Name = "pnlEntryType";
            this.pnlEntryType.Location = new System.Drawing.Point(870, 40);
            this.pnlEntryType.Size = new System.Drawing.Size(210, 52);
            this.pnlEntryType.Visible = false;
            // lblEntryType
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Location = new System.Drawing.Point(5, 3);
            this.lblEntryType.Size = new System.Drawing.Size(100, 17);
            this.lblEntryType.Text = "Entry Type";
            // cbEntryType
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.Location = new System.Drawing.Point(5, 22);
            this.cbEntryType.Size = new System.Drawing.Size(195, 22);
            this.cbEntryType.Items.AddRange(new object[] { "General", "VehBookSelf", "Purchase" });
            this.cbEntryType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbEntryType_KeyDown);
            this.DcSr.HeaderText = "Sr";
            this.DcSr.Name = "DcSr";
            this.DcSr.Width = 40;
            this.DcGrDate.HeaderText = "GR Date";
            this.DcGrDate.Name = "DcGrDate";
            this.DcGrDate.Width = 80;
            this.DcGrNo.HeaderText = "GR No";
            this.DcGrNo.Name = "DcGrNo";
            this.DcGrNo.Width = 80;
            this.DcVehicleNo.HeaderText = "Vehicle No";
            this.DcVehicleNo.Name = "DcVehicleNo";
            this.DcVehicleNo.Width = 90;
            this.DcDestination.HeaderText = "Destination";
            this.DcDestination.Name = "DcDestination";
            this.DcDestination.Width = 100;
            this.DcCase.HeaderText = "Case";
            this.DcCase.Name = "DcCase";
            this.DcCase.Width = 50;
            this.DcWeight.HeaderText = "Weight";
            this.DcWeight.Name = "DcWeight";
            this.DcWeight.Width = 60;
            this.DcRate.HeaderText = "Rate";
            this.DcRate.Name = "DcRate";
            this.DcRate.Width = 60;
            this.DcLabour.HeaderText = "Labour";
            this.DcLabour.Name = "DcLabour";
            this.DcLabour.Width = 60;
            this.DcExtra.HeaderText = "Extra";
            this.DcExtra.Name = "DcExtra";
            this.DcExtra.Width = 60;
            this.DcDetention.HeaderText = "Detention";
            this.DcDetention.Name = "DcDetention";
            this.DcDetention.Width = 70;
            this.DcFreightAmt.HeaderText = "Freight";
            this.DcFreightAmt.Name = "DcFreightAmt";
            this.DcFreightAmt.Width = 80;
            this.DcVehCode.HeaderText = "Vehicle Code";
            this.DcVehCode.Name = "DcVehCode";
            this.DcVehCode.Width = 80;
            this.DcDestinationCode.HeaderText = "Destination Code";
            this.DcDestinationCode.Name = "DcDestinationCode";
            this.DcDestinationCode.Width = 80;
            this.DcBillingOn.HeaderText = "Billing On";
            this.DcBillingOn.Name = "DcBillingOn";
            this.DcBillingOn.Width = 70;
            this.DcExpcDelevDate.HeaderText = "Exp. Delivery";
            this.DcExpcDelevDate.Name = "DcExpcDelevDate";
            this.DcExpcDelevDate.Width = 80;
            this.DcArrivalDate.HeaderText = "Arrival";
            this.DcArrivalDate.Name = "DcArrivalDate";
            this.DcArrivalDate.Width = 80;
            this.DcUnloadingDate.HeaderText = "Unloading";
            this.DcUnloadingDate.Name = "DcUnloadingDate";
            this.DcUnloadingDate.Width = 80;
            this.DcDetentionDays.HeaderText = "Det. Days";
            this.DcDetentionDays.Name = "DcDetentionDays";
            this.DcDetentionDays.Width = 60;
            this.DcRemarks.HeaderText = "Remarks";
            this.DcRemarks.Name = "DcRemarks";
            this.DcRemarks.Width = 100;
            this.DcGRCharges.HeaderText = "GR Charges";
            this.DcGRCharges.Name = "DcGRCharges";
            this.DcGRCharges.Width = 70;
            this.DcDoorDeliveryCharges.HeaderText = "Door Delivery";
            this.DcDoorDeliveryCharges.Name = "DcDoorDeliveryCharges";
            this.DcDoorDeliveryCharges.Width = 80;
            this.DcFrom.HeaderText = "From";
            this.DcFrom.Name = "DcFrom";
            this.DcFrom.Width = 90;
            this.DcInvoiceNo.HeaderText = "Invoice No";
            this.DcInvoiceNo.Name = "DcInvoiceNo";
            this.DcInvoiceNo.Width = 80;
            this.DcOther.HeaderText = "Other 1";
            this.DcOther.Name = "DcOther";
            this.DcOther.Width = 60;
            this.DcOther2.HeaderText = "Other 2";
            this.DcOther2.Name = "DcOther2";
            this.DcOther2.Width = 60;
            this.DcAdvance.HeaderText = "Advance";
            this.DcAdvance.Name = "DcAdvance";
            this.DcAdvance.Width = 70;
            this.DcEntryType.HeaderText = "Entry Type";
            this.DcEntryType.Name = "DcEntryType";
            this.DcEntryType.Width = 80;
            this.DcBookingNo.HeaderText = "Booking No";
            this.DcBookingNo.Name = "DcBookingNo";
            this.DcBookingNo.Width = 80;
            this.printDialog1.UseEXDialog = true;
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            this.pnlLedger.Controls.Add(this.label2);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            this.pnlLedger.Controls.Add(this.label3);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            this.panelPrint.Controls.Add(this.label15);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            this.panelPrint.Controls.Add(this.label16);
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            this.pnlGrManualEntry.Controls.Add(this.label17);
            this.pnlGrManualEntry.Controls.Add(this.txtGrNoM);
            this.pnlGrManualEntry.Controls.Add(this.label18);
            this.pnlGrManualEntry.Controls.Add(this.dtpGrDateM);
            this.pnlGrManualEntry.Controls.Add(this.label19);
            this.pnlGrManualEntry.Controls.Add(this.txtVehicleNoM);
            this.pnlGrManualEntry.Controls.Add(this.label20);
            this.pnlGrManualEntry.Controls.Add(this.txtFromM);
            this.pnlGrManualEntry.Controls.Add(this.label21);
            this.pnlGrManualEntry.Controls.Add(this.txtToM);
            this.pnlGrManualEntry.Controls.Add(this.label33);
            this.pnlGrManualEntry.Controls.Add(this.cbBillingOnM);
            this.pnlGrManualEntry.Controls.Add(this.label22);
            this.pnlGrManualEntry.Controls.Add(this.txtCaseM);
            this.pnlGrManualEntry.Controls.Add(this.label23);
            this.pnlGrManualEntry.Controls.Add(this.txtWeightM);
            this.pnlGrManualEntry.Controls.Add(this.label24);
            this.pnlGrManualEntry.Controls.Add(this.txtRateM);
            this.pnlGrManualEntry.Controls.Add(this.label25);
            this.pnlGrManualEntry.Controls.Add(this.txtLabourM);
            this.pnlGrManualEntry.Controls.Add(this.label26);
            this.pnlGrManualEntry.Controls.Add(this.txtExtraM);
            this.pnlGrManualEntry.Controls.Add(this.label27);
            this.pnlGrManualEntry.Controls.Add(this.txtDetentionDaysM);
            this.pnlGrManualEntry.Controls.Add(this.label29);
            this.pnlGrManualEntry.Controls.Add(this.txtDetentionAmtM);
            this.pnlGrManualEntry.Controls.Add(this.label30);
            this.pnlGrManualEntry.Controls.Add(this.txtGrChargesM);
            this.pnlGrManualEntry.Controls.Add(this.label31);
            this.pnlGrManualEntry.Controls.Add(this.txtDoorDelvM);
            this.pnlGrManualEntry.Controls.Add(this.label32);
            this.pnlGrManualEntry.Controls.Add(this.txtTotalM);
            this.pnlGrManualEntry.Controls.Add(this.label28);
            this.pnlGrManualEntry.Controls.Add(this.txtInvoiceNoM);
            this.pnlGrManualEntry.Controls.Add(this.txtRemarksM);
            this.pnlEntryType.Controls.Add(this.lblEntryType);
            this.pnlEntryType.Controls.Add(this.cbEntryType);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.pnlEntryType);
            this.Controls.Add(this.dgvProductDetails);
            this.Controls.Add(this.pnlGrManualEntry);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.txtInvoice);
            this.Controls.Add(this.txtSno);
            this.Controls.Add(this.lblInvoiceDate);
            this.Controls.Add(this.dtpInvoiceDate);
            this.Controls.Add(this.lblBillSeries);
            this.Controls.Add(this.cbBillSeries);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btnAddForManualGR);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.lblPartyAddress);
            this.Controls.Add(this.rtbPartyDetails);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblBillingOn);
            this.Controls.Add(this.cbBillingOn);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblLabour);
            this.Controls.Add(this.txtLabour);
            this.Controls.Add(this.lblExtra);
            this.Controls.Add(this.txtExtra);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDetentionDays);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDetentionAmount);
            this.Controls.Add(this.lblGRcharges);
            this.Controls.Add(this.txtGRCharges);
            this.Controls.Add(this.lblDoorDelvCharges);
            this.Controls.Add(this.txtDoorDelvChargs);
            this.Controls.Add(this.lblOtherCharges);
            this.Controls.Add(this.txtOther);
            this.Controls.Add(this.lblOtherCharges2);
            this.Controls.Add(this.txtOther2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtOuterBoxDamage);
            this.Controls.Add(this.txtDesOuterBoxDamage);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtShortage);
            this.Controls.Add(this.txtDesShortage);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtDamage);
            this.Controls.Add(this.txtDesDamage);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtLateDelivery);
            this.Controls.Add(this.txtDesLateDelivery);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtOtherDeduction);
            this.Controls.Add(this.txtDesOtherDeduction);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDeductionTotal);
            this.Controls.Add(this.lblTotalAmount);
            this.Controls.Add(this.txtTotalAmount);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.cbOtherCharges);
            this.Controls.Add(this.txtOtherCharges);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.cbTax);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.cbTds);
            this.Controls.Add(this.txtTds);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtRoundOff);
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.txtGrandTotal);
            this.Controls.Add(this.lblOldTotal);
            this.Controls.Add(this.txtOldTotal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRemarksBill);
            // frmSaleBill
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 600);
            this.KeyPreview = true;
            this.Name = "frmSaleBill";
            this.Text = "Transport Billing";
            this.Load += new System.EventHandler(this.frmSaleBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.pnlLedger.ResumeLayout(false);
            this.pnlLedger.PerformLayout();
            this.panelPrint.ResumeLayout(false);
            this.panelPrint.PerformLayout();
            this.pnlGrManualEntry.ResumeLayout(false);
            this.pnlGrManualEntry.PerformLayout();
            this.pnlEntryType.ResumeLayout(false);
            this.pnlEntryType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
