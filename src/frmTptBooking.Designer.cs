namespace DRATAVIO
{
    public partial class frmTptBooking : System.Windows.Forms.Form, ICommon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label lblAdvRecvType;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.Label lblExtraTypeTpt;
        private System.Windows.Forms.Label lblVehType;
        private System.Windows.Forms.Label lblExtraTypeVeh;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblLsSno;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.TextBox txtTransporter;
        private System.Windows.Forms.Label lblTransporter;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalanceTpt;
        private System.Windows.Forms.Label lblLabourTpt;
        private System.Windows.Forms.Label lblMamulPaid;
        private System.Windows.Forms.Label lblAdvanceRecvd;
        private System.Windows.Forms.Label lblGrAmount;
        private System.Windows.Forms.TextBox txtLoadingTpt;
        private System.Windows.Forms.TextBox txtMamulPaid;
        private System.Windows.Forms.TextBox txtAdvanceRecvd;
        private System.Windows.Forms.TextBox txtGrossAmount;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.Label lblVehicaleNo;
        private System.Windows.Forms.ComboBox cbCommMode;
        private System.Windows.Forms.Label lblBalanceVeh;
        private System.Windows.Forms.TextBox txtBalanceVeh;
        private System.Windows.Forms.Label lblLabourVeh;
        private System.Windows.Forms.TextBox txtLoadingVeh;
        private System.Windows.Forms.Label lblMamulRecvd;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.Label lblAdvancePaid;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.TextBox txtMamulRecvd;
        private System.Windows.Forms.TextBox txtCommission;
        private System.Windows.Forms.TextBox txtAdvancePaid;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.Label lblRemarksTpt;
        private System.Windows.Forms.TextBox txtRemarksTpt;
        private System.Windows.Forms.Label lblBookingNo;
        private System.Windows.Forms.Label lblCommMode;
        private System.Windows.Forms.Label lblRemarksVeh;
        private System.Windows.Forms.TextBox txtRemarksVeh;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.Label lblGRNo;
        private System.Windows.Forms.DateTimePicker dtpGRDate;
        private System.Windows.Forms.Label lblGRDate;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.Label lblBroker;
        private System.Windows.Forms.DateTimePicker dtpReceivingDate;
        private System.Windows.Forms.ComboBox cbBroker;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpDeleveryDate;
        private System.Windows.Forms.Label lblDeliveryDate;
        private System.Windows.Forms.DateTimePicker dtpReachDate;
        private System.Windows.Forms.Label lblDespatchDate;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.ComboBox cbAdvRecvType;
        private System.Windows.Forms.TextBox txtNoOfCase;
        private System.Windows.Forms.Label lblNoOfCase;
        private System.Windows.Forms.TextBox txtParticulars;
        private System.Windows.Forms.ComboBox cbPayMode;
        private System.Windows.Forms.Label lblParticulars;
        private System.Windows.Forms.Label lblPayMode;
        private System.Windows.Forms.TextBox txtConsignorAddress;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label lblConsigneeAddress;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Label lblPartyBillNo;
        private System.Windows.Forms.DateTimePicker dtpBillDate;
        private System.Windows.Forms.Label lblPartyBillDate;
        private System.Windows.Forms.ComboBox cbExtraTypeTPT;
        private System.Windows.Forms.Label lblExtraAmtTpt;
        private System.Windows.Forms.TextBox txtExtraAmountTpt;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblExtraDays;
        private System.Windows.Forms.TextBox txtExtraDaysTpt;
        private System.Windows.Forms.TextBox txtExtraRateTpt;
        private System.Windows.Forms.ComboBox cbExtraTypeVeh;
        private System.Windows.Forms.Label lblExtraAmtVeh;
        private System.Windows.Forms.TextBox txtExtraAmountVeh;
        private System.Windows.Forms.Label lblXVeh;
        private System.Windows.Forms.Label lblExtraDaysVeh;
        private System.Windows.Forms.TextBox txtExtraDaysVeh;
        private System.Windows.Forms.TextBox txtExtraRateVeh;
        private System.Windows.Forms.TextBox txtShortAmtTpt;
        private System.Windows.Forms.Label lblShortAmtTpt;
        private System.Windows.Forms.TextBox txtShortAmtVeh;
        private System.Windows.Forms.Label lblShortAmtVeh;
        private System.Windows.Forms.TextBox txtLHCNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblBillingOn;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.ComboBox cbBillingOn;
        private System.Windows.Forms.TextBox txtVehType;
        private System.Windows.Forms.TextBox txtLoadingSlipNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbPgGrLrDetail;
        private System.Windows.Forms.TabPage tbPgPOD;
        private System.Windows.Forms.DateTimePicker dtpUnloading;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBehtiCharge;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtEntryTaxVeh;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtEntryTaxTpt;
        private System.Windows.Forms.Label lblEntryTaxTpt;
        private System.Windows.Forms.TextBox txtLoadingSlipSno;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tbPgParty;
        private System.Windows.Forms.TabPage tbPgVehicle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.TabPage tbPgConsignee;
        private System.Windows.Forms.ComboBox cbConsignor;
        private System.Windows.Forms.Label lblConsigneePhone;
        private System.Windows.Forms.TextBox txtConsignorPhoneNo;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblConsignorPhone;
        private System.Windows.Forms.TextBox txtConsigneePhoneNo;
        private System.Windows.Forms.ComboBox cbConsignee;
        private System.Windows.Forms.Label lblConsignorAddress;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.TextBox txtConsigneeAddress;
        private System.Windows.Forms.Label lblConsigneeTin;
        private System.Windows.Forms.TextBox txtConsignorTinNo;
        private System.Windows.Forms.Label lblConsignorTin;
        private System.Windows.Forms.TextBox txtConsigneeTinNo;
        private System.Windows.Forms.TextBox txtNetRecvdTpt;
        private System.Windows.Forms.Label lblNetRecd;
        private System.Windows.Forms.TextBox txtNetPaidVeh;
        private System.Windows.Forms.Label lblNetPaid;
        private System.Windows.Forms.TextBox txtVasuliTpt;
        private System.Windows.Forms.Label lblVasuliTpt;
        private System.Windows.Forms.Label lblVasuliMode;
        private System.Windows.Forms.ComboBox cbVasuliMode;
        private System.Windows.Forms.TextBox txtVasuliVeh;
        private System.Windows.Forms.Label lblVasuliVeh;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.TextBox txtEGPNo;
        private System.Windows.Forms.Label lblEGPNo;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Panel pnlReSave;
        private System.Windows.Forms.TextBox txtReSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUnloadingTpt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtUnloadingVeh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbDeleveryMode;
        private System.Windows.Forms.TextBox txtFeul;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpCheque;
        private System.Windows.Forms.Label lblChequeDate;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label lblAdvance;
        private System.Windows.Forms.ComboBox cbTdsTpt;
        private System.Windows.Forms.TextBox txtTdsTpt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbTdsVeh;
        private System.Windows.Forms.TextBox txtTdsVeh;
        private System.Windows.Forms.Label label13;

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tbPgConsignee = new System.Windows.Forms.TabPage();
            this.tbPgGrLrDetail = new System.Windows.Forms.TabPage();
            this.tbPgParty = new System.Windows.Forms.TabPage();
            this.tbPgPOD = new System.Windows.Forms.TabPage();
            this.tbPgVehicle = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlReSave = new System.Windows.Forms.Panel();
            this.dgvFromStation = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvToStation = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.lblAdvancePaid = new System.Windows.Forms.Label();
            this.lblAdvanceRecvd = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblBalanceVeh = new System.Windows.Forms.Label();
            this.lblBillingOn = new System.Windows.Forms.Label();
            this.lblBookingDate = new System.Windows.Forms.Label();
            this.lblBookingNo = new System.Windows.Forms.Label();
            this.lblBroker = new System.Windows.Forms.Label();
            this.lblChequeDate = new System.Windows.Forms.Label();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblCommMode = new System.Windows.Forms.Label();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.lblConsigneeAddress = new System.Windows.Forms.Label();
            this.lblConsigneePhone = new System.Windows.Forms.Label();
            this.lblConsigneeTin = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.lblConsignorAddress = new System.Windows.Forms.Label();
            this.lblConsignorPhone = new System.Windows.Forms.Label();
            this.lblConsignorTin = new System.Windows.Forms.Label();
            this.lblDeliveryDate = new System.Windows.Forms.Label();
            this.lblDespatchDate = new System.Windows.Forms.Label();
            this.lblEGPNo = new System.Windows.Forms.Label();
            this.lblEntryTaxTpt = new System.Windows.Forms.Label();
            this.lblExtraAmtTpt = new System.Windows.Forms.Label();
            this.lblExtraAmtVeh = new System.Windows.Forms.Label();
            this.lblExtraDays = new System.Windows.Forms.Label();
            this.lblExtraDaysVeh = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.lblGrAmount = new System.Windows.Forms.Label();
            this.lblGRDate = new System.Windows.Forms.Label();
            this.lblGRNo = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblLabourTpt = new System.Windows.Forms.Label();
            this.lblLabourVeh = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblMamulPaid = new System.Windows.Forms.Label();
            this.lblMamulRecvd = new System.Windows.Forms.Label();
            this.lblNetPaid = new System.Windows.Forms.Label();
            this.lblNetRecd = new System.Windows.Forms.Label();
            this.lblNoOfCase = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.lblParticulars = new System.Windows.Forms.Label();
            this.lblPartyBillDate = new System.Windows.Forms.Label();
            this.lblPartyBillNo = new System.Windows.Forms.Label();
            this.lblPayMode = new System.Windows.Forms.Label();
            this.lblRemarksTpt = new System.Windows.Forms.Label();
            this.lblRemarksVeh = new System.Windows.Forms.Label();
            this.lblShortAmtTpt = new System.Windows.Forms.Label();
            this.lblShortAmtVeh = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblToStation = new System.Windows.Forms.Label();
            this.lblTransporter = new System.Windows.Forms.Label();
            this.lblVasuliMode = new System.Windows.Forms.Label();
            this.lblVasuliTpt = new System.Windows.Forms.Label();
            this.lblVasuliVeh = new System.Windows.Forms.Label();
            this.lblVehicaleNo = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lblXVeh = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.txtAdvancePaid = new System.Windows.Forms.TextBox();
            this.txtAdvanceRecvd = new System.Windows.Forms.TextBox();
            this.txtBalanceTpt = new System.Windows.Forms.TextBox();
            this.txtBalanceVeh = new System.Windows.Forms.TextBox();
            this.txtBehtiCharge = new System.Windows.Forms.TextBox();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.txtCommission = new System.Windows.Forms.TextBox();
            this.txtConsigneeAddress = new System.Windows.Forms.TextBox();
            this.txtConsigneePhoneNo = new System.Windows.Forms.TextBox();
            this.txtConsigneeTinNo = new System.Windows.Forms.TextBox();
            this.txtConsignorAddress = new System.Windows.Forms.TextBox();
            this.txtConsignorPhoneNo = new System.Windows.Forms.TextBox();
            this.txtConsignorTinNo = new System.Windows.Forms.TextBox();
            this.txtEGPNo = new System.Windows.Forms.TextBox();
            this.txtEntryTaxTpt = new System.Windows.Forms.TextBox();
            this.txtEntryTaxVeh = new System.Windows.Forms.TextBox();
            this.txtExtraAmountTpt = new System.Windows.Forms.TextBox();
            this.txtExtraAmountVeh = new System.Windows.Forms.TextBox();
            this.txtExtraDaysTpt = new System.Windows.Forms.TextBox();
            this.txtExtraDaysVeh = new System.Windows.Forms.TextBox();
            this.txtExtraRateTpt = new System.Windows.Forms.TextBox();
            this.txtExtraRateVeh = new System.Windows.Forms.TextBox();
            this.txtFeul = new System.Windows.Forms.TextBox();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtFromStation = new System.Windows.Forms.TextBox();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.txtGrossAmount = new System.Windows.Forms.TextBox();
            this.txtLHCNo = new System.Windows.Forms.TextBox();
            this.txtLoadingSlipNo = new System.Windows.Forms.TextBox();
            this.txtLoadingSlipSno = new System.Windows.Forms.TextBox();
            this.txtLoadingTpt = new System.Windows.Forms.TextBox();
            this.txtLoadingVeh = new System.Windows.Forms.TextBox();
            this.txtMamulPaid = new System.Windows.Forms.TextBox();
            this.txtMamulRecvd = new System.Windows.Forms.TextBox();
            this.txtNetPaidVeh = new System.Windows.Forms.TextBox();
            this.txtNetRecvdTpt = new System.Windows.Forms.TextBox();
            this.txtNoOfCase = new System.Windows.Forms.TextBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.txtParticulars = new System.Windows.Forms.TextBox();
            this.txtRemarksTpt = new System.Windows.Forms.TextBox();
            this.txtRemarksVeh = new System.Windows.Forms.TextBox();
            this.txtReSave = new System.Windows.Forms.TextBox();
            this.txtShortAmtTpt = new System.Windows.Forms.TextBox();
            this.txtShortAmtVeh = new System.Windows.Forms.TextBox();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.txtTdsTpt = new System.Windows.Forms.TextBox();
            this.txtTdsVeh = new System.Windows.Forms.TextBox();
            this.txtToStation = new System.Windows.Forms.TextBox();
            this.txtTransporter = new System.Windows.Forms.TextBox();
            this.txtUnloadingTpt = new System.Windows.Forms.TextBox();
            this.txtUnloadingVeh = new System.Windows.Forms.TextBox();
            this.txtVasuliTpt = new System.Windows.Forms.TextBox();
            this.txtVasuliVeh = new System.Windows.Forms.TextBox();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.txtVehType = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.cbAdvRecvType = new System.Windows.Forms.ComboBox();
            this.cbBillingOn = new System.Windows.Forms.ComboBox();
            this.cbBookingNo = new System.Windows.Forms.ComboBox();
            this.cbBroker = new System.Windows.Forms.ComboBox();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.cbCommMode = new System.Windows.Forms.ComboBox();
            this.cbConsignee = new System.Windows.Forms.ComboBox();
            this.cbConsignor = new System.Windows.Forms.ComboBox();
            this.cbDeleveryMode = new System.Windows.Forms.ComboBox();
            this.cbExtraTypeTPT = new System.Windows.Forms.ComboBox();
            this.cbExtraTypeVeh = new System.Windows.Forms.ComboBox();
            this.cbPayMode = new System.Windows.Forms.ComboBox();
            this.cbTdsTpt = new System.Windows.Forms.ComboBox();
            this.cbTdsVeh = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.cbVasuliMode = new System.Windows.Forms.ComboBox();
            this.dtpBillDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBookingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpCheque = new System.Windows.Forms.DateTimePicker();
            this.dtpDeleveryDate = new System.Windows.Forms.DateTimePicker();
            this.dtpGRDate = new System.Windows.Forms.DateTimePicker();
            this.dtpReachDate = new System.Windows.Forms.DateTimePicker();
            this.dtpReceivingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpUnloading = new System.Windows.Forms.DateTimePicker();
            this.lblAdvRecvType = new System.Windows.Forms.Label();
            this.lblCashBank = new System.Windows.Forms.Label();
            this.lblExtraTypeTpt = new System.Windows.Forms.Label();
            this.lblVehType = new System.Windows.Forms.Label();
            this.lblExtraTypeVeh = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblLsSno = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.Controls.Add(this.dgvToStation);
            this.Controls.Add(this.dgvFromStation);
            this.Controls.Add(this.pnlLedger);
            // lblAdvRecvType
            this.lblAdvRecvType.Name = "lblAdvRecvType";
            this.lblAdvRecvType.Text = "Adv. Recd. Type";
            this.lblAdvRecvType.Location = new System.Drawing.Point(458, 39);
            this.lblAdvRecvType.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblAdvRecvType);
            // lblCashBank
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Text = "Cash/Bank";
            this.lblCashBank.Location = new System.Drawing.Point(233, 123);
            this.lblCashBank.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblCashBank);
            // lblExtraTypeTpt
            this.lblExtraTypeTpt.Name = "lblExtraTypeTpt";
            this.lblExtraTypeTpt.Text = "Extra Type";
            this.lblExtraTypeTpt.Location = new System.Drawing.Point(8, 263);
            this.lblExtraTypeTpt.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblExtraTypeTpt);
            // lblVehType
            this.lblVehType.Name = "lblVehType";
            this.lblVehType.Text = "Vehicle Type";
            this.lblVehType.Location = new System.Drawing.Point(233, 11);
            this.lblVehType.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblVehType);
            // lblExtraTypeVeh
            this.lblExtraTypeVeh.Name = "lblExtraTypeVeh";
            this.lblExtraTypeVeh.Text = "Extra Type";
            this.lblExtraTypeVeh.Location = new System.Drawing.Point(8, 263);
            this.lblExtraTypeVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblExtraTypeVeh);
            // lblUnit
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "Unit";
            this.lblUnit.Location = new System.Drawing.Point(8, 67);
            this.lblUnit.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblUnit);
            // lblLsSno
            this.lblLsSno.Name = "lblLsSno";
            this.lblLsSno.Text = "L.S. S.No.";
            this.lblLsSno.Location = new System.Drawing.Point(232, 179);
            this.lblLsSno.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblLsSno);
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Location = new System.Drawing.Point(706, 96);
            this.tabControl1.Size = new System.Drawing.Size(466, 340);
            this.Controls.Add(this.tabControl1);
            // tabControl2
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Location = new System.Drawing.Point(10, 96);
            this.tabControl2.Size = new System.Drawing.Size(690, 340);
            this.Controls.Add(this.tabControl2);
            // tbPgConsignee
            this.tbPgConsignee.Name = "tbPgConsignee";
            this.tbPgConsignee.Text = "Consignee";
            this.tbPgConsignee.Location = new System.Drawing.Point(0, 0);
            this.tbPgConsignee.Size = new System.Drawing.Size(466, 314);
            // tbPgGrLrDetail
            this.tbPgGrLrDetail.Name = "tbPgGrLrDetail";
            this.tbPgGrLrDetail.Text = "GR/LR Detail";
            this.tbPgGrLrDetail.Location = new System.Drawing.Point(0, 0);
            this.tbPgGrLrDetail.Size = new System.Drawing.Size(466, 314);
            // tbPgParty
            this.tbPgParty.Name = "tbPgParty";
            this.tbPgParty.Text = "Party";
            this.tbPgParty.Location = new System.Drawing.Point(0, 0);
            this.tbPgParty.Size = new System.Drawing.Size(692, 314);
            // tbPgPOD
            this.tbPgPOD.Name = "tbPgPOD";
            this.tbPgPOD.Text = "POD";
            this.tbPgPOD.Location = new System.Drawing.Point(0, 0);
            this.tbPgPOD.Size = new System.Drawing.Size(466, 314);
            // tbPgVehicle
            this.tbPgVehicle.Name = "tbPgVehicle";
            this.tbPgVehicle.Text = "Vehicle";
            this.tbPgVehicle.Location = new System.Drawing.Point(0, 0);
            this.tbPgVehicle.Size = new System.Drawing.Size(692, 314);
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Location = new System.Drawing.Point(10, 450);
            this.panel1.Size = new System.Drawing.Size(10, 10);
            this.panel1.Visible = false;
            this.Controls.Add(this.panel1);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(10, 152);
            this.pnlLedger.Size = new System.Drawing.Size(829, 296);
            this.pnlLedger.Visible = false;
            // pnlMain
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Location = new System.Drawing.Point(10, 450);
            this.pnlMain.Size = new System.Drawing.Size(10, 10);
            this.pnlMain.Visible = false;
            this.Controls.Add(this.pnlMain);
            // pnlReSave
            this.pnlReSave.Name = "pnlReSave";
            this.pnlReSave.Location = new System.Drawing.Point(10, 450);
            this.pnlReSave.Size = new System.Drawing.Size(300, 40);
            this.pnlReSave.Visible = false;
            this.Controls.Add(this.pnlReSave);
            // dgvFromStation
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.Location = new System.Drawing.Point(113, 60);
            this.dgvFromStation.Size = new System.Drawing.Size(350, 250);
            this.dgvFromStation.Visible = false;
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.Location = new System.Drawing.Point(5, 5);
            this.dgvPartyDetails.Size = new System.Drawing.Size(817, 236);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // dgvToStation
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.Location = new System.Drawing.Point(408, 60);
            this.dgvToStation.Size = new System.Drawing.Size(350, 250);
            this.dgvToStation.Visible = false;
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "";
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.pnlReSave.Controls.Add(this.label1);
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "Loading Slip No.";
            this.label10.Location = new System.Drawing.Point(8, 179);
            this.label10.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.label10);
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "Unloading Date";
            this.label11.Location = new System.Drawing.Point(8, 39);
            this.label11.Size = new System.Drawing.Size(92, 18);
            this.tbPgPOD.Controls.Add(this.label11);
            // label12
            this.label12.Name = "label12";
            this.label12.Text = "TDS";
            this.label12.Location = new System.Drawing.Point(458, 95);
            this.label12.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.label12);
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "TDS";
            this.label13.Location = new System.Drawing.Point(8, 151);
            this.label13.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.label13);
            // label14
            this.label14.Name = "label14";
            this.label14.Text = "LHC No.";
            this.label14.Location = new System.Drawing.Point(8, 151);
            this.label14.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.label14);
            // label15
            this.label15.Name = "label15";
            this.label15.Text = "Behti Charge";
            this.label15.Location = new System.Drawing.Point(458, 95);
            this.label15.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.label15);
            // label16
            this.label16.Name = "label16";
            this.label16.Text = "Entry Tax";
            this.label16.Location = new System.Drawing.Point(233, 95);
            this.label16.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.label16);
            // label18
            this.label18.Name = "label18";
            this.label18.Text = "Type";
            this.label18.Location = new System.Drawing.Point(886, 41);
            this.label18.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.label18);
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "Address";
            this.label2.Location = new System.Drawing.Point(5, 250);
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.pnlLedger.Controls.Add(this.label2);
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "Mobile";
            this.label3.Location = new System.Drawing.Point(530, 250);
            this.label3.Size = new System.Drawing.Size(55, 18);
            this.pnlLedger.Controls.Add(this.label3);
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "Unloading Chg.";
            this.label4.Location = new System.Drawing.Point(458, 67);
            this.label4.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.label4);
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "";
            this.label5.Location = new System.Drawing.Point(5, 272);
            this.label5.Size = new System.Drawing.Size(10, 18);
            this.label5.Visible = false;
            this.pnlLedger.Controls.Add(this.label5);
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "Receiving Date";
            this.label6.Location = new System.Drawing.Point(8, 11);
            this.label6.Size = new System.Drawing.Size(92, 18);
            this.tbPgPOD.Controls.Add(this.label6);
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "Unloading Chg.";
            this.label7.Location = new System.Drawing.Point(8, 95);
            this.label7.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.label7);
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "Delivery Mode";
            this.label8.Location = new System.Drawing.Point(232, 151);
            this.label8.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.label8);
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "Feul";
            this.label9.Location = new System.Drawing.Point(8, 123);
            this.label9.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.label9);
            // lblAdvance
            this.lblAdvance.Name = "lblAdvance";
            this.lblAdvance.Text = "Advance (Bank)";
            this.lblAdvance.Location = new System.Drawing.Point(8, 123);
            this.lblAdvance.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblAdvance);
            // lblAdvancePaid
            this.lblAdvancePaid.Name = "lblAdvancePaid";
            this.lblAdvancePaid.Text = "Advance Paid";
            this.lblAdvancePaid.Location = new System.Drawing.Point(233, 39);
            this.lblAdvancePaid.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblAdvancePaid);
            // lblAdvanceRecvd
            this.lblAdvanceRecvd.Name = "lblAdvanceRecvd";
            this.lblAdvanceRecvd.Text = "Advance Recd.";
            this.lblAdvanceRecvd.Location = new System.Drawing.Point(233, 39);
            this.lblAdvanceRecvd.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblAdvanceRecvd);
            // lblBalance
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Text = "Balance";
            this.lblBalance.Location = new System.Drawing.Point(8, 179);
            this.lblBalance.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblBalance);
            // lblBalanceVeh
            this.lblBalanceVeh.Name = "lblBalanceVeh";
            this.lblBalanceVeh.Text = "Balance";
            this.lblBalanceVeh.Location = new System.Drawing.Point(8, 179);
            this.lblBalanceVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblBalanceVeh);
            // lblBillingOn
            this.lblBillingOn.Name = "lblBillingOn";
            this.lblBillingOn.Text = "Billing On";
            this.lblBillingOn.Location = new System.Drawing.Point(232, 67);
            this.lblBillingOn.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblBillingOn);
            // lblBookingDate
            this.lblBookingDate.Name = "lblBookingDate";
            this.lblBookingDate.Text = "Booking Date";
            this.lblBookingDate.Location = new System.Drawing.Point(302, 13);
            this.lblBookingDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblBookingDate);
            // lblBookingNo
            this.lblBookingNo.Name = "lblBookingNo";
            this.lblBookingNo.Text = "Booking No.";
            this.lblBookingNo.Location = new System.Drawing.Point(10, 13);
            this.lblBookingNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblBookingNo);
            // lblBroker
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Text = "Broker";
            this.lblBroker.Location = new System.Drawing.Point(594, 41);
            this.lblBroker.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblBroker);
            // lblChequeDate
            this.lblChequeDate.Name = "lblChequeDate";
            this.lblChequeDate.Text = "Cheque Date";
            this.lblChequeDate.Location = new System.Drawing.Point(233, 151);
            this.lblChequeDate.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblChequeDate);
            // lblChequeNo
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No.";
            this.lblChequeNo.Location = new System.Drawing.Point(8, 151);
            this.lblChequeNo.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblChequeNo);
            // lblCommission
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Text = "Commission";
            this.lblCommission.Location = new System.Drawing.Point(458, 39);
            this.lblCommission.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblCommission);
            // lblCommMode
            this.lblCommMode.Name = "lblCommMode";
            this.lblCommMode.Text = "Comm. Mode";
            this.lblCommMode.Location = new System.Drawing.Point(8, 67);
            this.lblCommMode.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblCommMode);
            // lblConsignee
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Text = "Consignee";
            this.lblConsignee.Location = new System.Drawing.Point(8, 123);
            this.lblConsignee.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsignee);
            // lblConsigneeAddress
            this.lblConsigneeAddress.Name = "lblConsigneeAddress";
            this.lblConsigneeAddress.Text = "Address";
            this.lblConsigneeAddress.Location = new System.Drawing.Point(8, 151);
            this.lblConsigneeAddress.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsigneeAddress);
            // lblConsigneePhone
            this.lblConsigneePhone.Name = "lblConsigneePhone";
            this.lblConsigneePhone.Text = "Phone No.";
            this.lblConsigneePhone.Location = new System.Drawing.Point(8, 179);
            this.lblConsigneePhone.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsigneePhone);
            // lblConsigneeTin
            this.lblConsigneeTin.Name = "lblConsigneeTin";
            this.lblConsigneeTin.Text = "TIN No.";
            this.lblConsigneeTin.Location = new System.Drawing.Point(232, 179);
            this.lblConsigneeTin.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsigneeTin);
            // lblConsignor
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Text = "Consignor";
            this.lblConsignor.Location = new System.Drawing.Point(8, 11);
            this.lblConsignor.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsignor);
            // lblConsignorAddress
            this.lblConsignorAddress.Name = "lblConsignorAddress";
            this.lblConsignorAddress.Text = "Address";
            this.lblConsignorAddress.Location = new System.Drawing.Point(8, 39);
            this.lblConsignorAddress.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsignorAddress);
            // lblConsignorPhone
            this.lblConsignorPhone.Name = "lblConsignorPhone";
            this.lblConsignorPhone.Text = "Phone No.";
            this.lblConsignorPhone.Location = new System.Drawing.Point(8, 67);
            this.lblConsignorPhone.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsignorPhone);
            // lblConsignorTin
            this.lblConsignorTin.Name = "lblConsignorTin";
            this.lblConsignorTin.Text = "TIN No.";
            this.lblConsignorTin.Location = new System.Drawing.Point(232, 67);
            this.lblConsignorTin.Size = new System.Drawing.Size(92, 18);
            this.tbPgConsignee.Controls.Add(this.lblConsignorTin);
            // lblDeliveryDate
            this.lblDeliveryDate.Name = "lblDeliveryDate";
            this.lblDeliveryDate.Text = "Delivery Date";
            this.lblDeliveryDate.Location = new System.Drawing.Point(458, 151);
            this.lblDeliveryDate.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblDeliveryDate);
            // lblDespatchDate
            this.lblDespatchDate.Name = "lblDespatchDate";
            this.lblDespatchDate.Text = "Reach Date";
            this.lblDespatchDate.Location = new System.Drawing.Point(232, 11);
            this.lblDespatchDate.Size = new System.Drawing.Size(92, 18);
            this.tbPgPOD.Controls.Add(this.lblDespatchDate);
            // lblEGPNo
            this.lblEGPNo.Name = "lblEGPNo";
            this.lblEGPNo.Text = "EGP No.";
            this.lblEGPNo.Location = new System.Drawing.Point(232, 123);
            this.lblEGPNo.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblEGPNo);
            // lblEntryTaxTpt
            this.lblEntryTaxTpt.Name = "lblEntryTaxTpt";
            this.lblEntryTaxTpt.Text = "Entry Tax";
            this.lblEntryTaxTpt.Location = new System.Drawing.Point(8, 95);
            this.lblEntryTaxTpt.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblEntryTaxTpt);
            // lblExtraAmtTpt
            this.lblExtraAmtTpt.Name = "lblExtraAmtTpt";
            this.lblExtraAmtTpt.Text = "Extra Amount";
            this.lblExtraAmtTpt.Location = new System.Drawing.Point(458, 235);
            this.lblExtraAmtTpt.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblExtraAmtTpt);
            // lblExtraAmtVeh
            this.lblExtraAmtVeh.Name = "lblExtraAmtVeh";
            this.lblExtraAmtVeh.Text = "Extra Amount";
            this.lblExtraAmtVeh.Location = new System.Drawing.Point(458, 235);
            this.lblExtraAmtVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblExtraAmtVeh);
            // lblExtraDays
            this.lblExtraDays.Name = "lblExtraDays";
            this.lblExtraDays.Text = "Extra Days";
            this.lblExtraDays.Location = new System.Drawing.Point(8, 235);
            this.lblExtraDays.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblExtraDays);
            // lblExtraDaysVeh
            this.lblExtraDaysVeh.Name = "lblExtraDaysVeh";
            this.lblExtraDaysVeh.Text = "Extra Days";
            this.lblExtraDaysVeh.Location = new System.Drawing.Point(8, 235);
            this.lblExtraDaysVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblExtraDaysVeh);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.lblFreight.Location = new System.Drawing.Point(8, 39);
            this.lblFreight.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblFreight);
            // lblFromStation
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Text = "From Station";
            this.lblFromStation.Location = new System.Drawing.Point(10, 41);
            this.lblFromStation.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFromStation);
            // lblGrAmount
            this.lblGrAmount.Name = "lblGrAmount";
            this.lblGrAmount.Text = "Gross Amount";
            this.lblGrAmount.Location = new System.Drawing.Point(8, 39);
            this.lblGrAmount.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblGrAmount);
            // lblGRDate
            this.lblGRDate.Name = "lblGRDate";
            this.lblGRDate.Text = "G.R. Date";
            this.lblGRDate.Location = new System.Drawing.Point(886, 13);
            this.lblGRDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGRDate);
            // lblGRNo
            this.lblGRNo.Name = "lblGRNo";
            this.lblGRNo.Text = "G.R. No.";
            this.lblGRNo.Location = new System.Drawing.Point(594, 13);
            this.lblGRNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGRNo);
            // lblHeader
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "";
            this.lblHeader.Location = new System.Drawing.Point(10, 450);
            this.lblHeader.Size = new System.Drawing.Size(10, 18);
            this.lblHeader.Visible = false;
            this.Controls.Add(this.lblHeader);
            // lblLabourTpt
            this.lblLabourTpt.Name = "lblLabourTpt";
            this.lblLabourTpt.Text = "Loading Chg.";
            this.lblLabourTpt.Location = new System.Drawing.Point(233, 67);
            this.lblLabourTpt.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblLabourTpt);
            // lblLabourVeh
            this.lblLabourVeh.Name = "lblLabourVeh";
            this.lblLabourVeh.Text = "Loading Chg.";
            this.lblLabourVeh.Location = new System.Drawing.Point(458, 67);
            this.lblLabourVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblLabourVeh);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "";
            this.lblLedgAddress.Location = new System.Drawing.Point(70, 250);
            this.lblLedgAddress.Size = new System.Drawing.Size(450, 18);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "";
            this.lblLedgMobile.Location = new System.Drawing.Point(590, 250);
            this.lblLedgMobile.Size = new System.Drawing.Size(230, 18);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblMamulPaid
            this.lblMamulPaid.Name = "lblMamulPaid";
            this.lblMamulPaid.Text = "Mamul Paid";
            this.lblMamulPaid.Location = new System.Drawing.Point(8, 67);
            this.lblMamulPaid.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblMamulPaid);
            // lblMamulRecvd
            this.lblMamulRecvd.Name = "lblMamulRecvd";
            this.lblMamulRecvd.Text = "Mamul Recd.";
            this.lblMamulRecvd.Location = new System.Drawing.Point(233, 67);
            this.lblMamulRecvd.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblMamulRecvd);
            // lblNetPaid
            this.lblNetPaid.Name = "lblNetPaid";
            this.lblNetPaid.Text = "Net Paid";
            this.lblNetPaid.Location = new System.Drawing.Point(233, 179);
            this.lblNetPaid.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblNetPaid);
            // lblNetRecd
            this.lblNetRecd.Name = "lblNetRecd";
            this.lblNetRecd.Text = "Net Recd.";
            this.lblNetRecd.Location = new System.Drawing.Point(233, 179);
            this.lblNetRecd.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblNetRecd);
            // lblNoOfCase
            this.lblNoOfCase.Name = "lblNoOfCase";
            this.lblNoOfCase.Text = "No. of Case";
            this.lblNoOfCase.Location = new System.Drawing.Point(8, 39);
            this.lblNoOfCase.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblNoOfCase);
            // lblOrderNo
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Text = "Order No.";
            this.lblOrderNo.Location = new System.Drawing.Point(8, 123);
            this.lblOrderNo.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblOrderNo);
            // lblParticulars
            this.lblParticulars.Name = "lblParticulars";
            this.lblParticulars.Text = "Particulars";
            this.lblParticulars.Location = new System.Drawing.Point(8, 11);
            this.lblParticulars.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblParticulars);
            // lblPartyBillDate
            this.lblPartyBillDate.Name = "lblPartyBillDate";
            this.lblPartyBillDate.Text = "Party Bill Date";
            this.lblPartyBillDate.Location = new System.Drawing.Point(232, 95);
            this.lblPartyBillDate.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblPartyBillDate);
            // lblPartyBillNo
            this.lblPartyBillNo.Name = "lblPartyBillNo";
            this.lblPartyBillNo.Text = "Party Bill No.";
            this.lblPartyBillNo.Location = new System.Drawing.Point(8, 95);
            this.lblPartyBillNo.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblPartyBillNo);
            // lblPayMode
            this.lblPayMode.Name = "lblPayMode";
            this.lblPayMode.Text = "Pay Mode";
            this.lblPayMode.Location = new System.Drawing.Point(10, 69);
            this.lblPayMode.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblPayMode);
            // lblRemarksTpt
            this.lblRemarksTpt.Name = "lblRemarksTpt";
            this.lblRemarksTpt.Text = "Remarks";
            this.lblRemarksTpt.Location = new System.Drawing.Point(8, 207);
            this.lblRemarksTpt.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblRemarksTpt);
            // lblRemarksVeh
            this.lblRemarksVeh.Name = "lblRemarksVeh";
            this.lblRemarksVeh.Text = "Remarks";
            this.lblRemarksVeh.Location = new System.Drawing.Point(8, 207);
            this.lblRemarksVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblRemarksVeh);
            // lblShortAmtTpt
            this.lblShortAmtTpt.Name = "lblShortAmtTpt";
            this.lblShortAmtTpt.Text = "Short Amount";
            this.lblShortAmtTpt.Location = new System.Drawing.Point(233, 263);
            this.lblShortAmtTpt.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblShortAmtTpt);
            // lblShortAmtVeh
            this.lblShortAmtVeh.Name = "lblShortAmtVeh";
            this.lblShortAmtVeh.Text = "Short Amount";
            this.lblShortAmtVeh.Location = new System.Drawing.Point(233, 263);
            this.lblShortAmtVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblShortAmtVeh);
            // lblSize
            this.lblSize.Name = "lblSize";
            this.lblSize.Text = "Size";
            this.lblSize.Location = new System.Drawing.Point(458, 11);
            this.lblSize.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblSize);
            // lblToStation
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Text = "To Station";
            this.lblToStation.Location = new System.Drawing.Point(302, 41);
            this.lblToStation.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblToStation);
            // lblTransporter
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Text = "Party";
            this.lblTransporter.Location = new System.Drawing.Point(8, 11);
            this.lblTransporter.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblTransporter);
            // lblVasuliMode
            this.lblVasuliMode.Name = "lblVasuliMode";
            this.lblVasuliMode.Text = "Vasuli Mode";
            this.lblVasuliMode.Location = new System.Drawing.Point(458, 123);
            this.lblVasuliMode.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblVasuliMode);
            // lblVasuliTpt
            this.lblVasuliTpt.Name = "lblVasuliTpt";
            this.lblVasuliTpt.Text = "Vasuli";
            this.lblVasuliTpt.Location = new System.Drawing.Point(233, 95);
            this.lblVasuliTpt.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblVasuliTpt);
            // lblVasuliVeh
            this.lblVasuliVeh.Name = "lblVasuliVeh";
            this.lblVasuliVeh.Text = "Vasuli";
            this.lblVasuliVeh.Location = new System.Drawing.Point(233, 123);
            this.lblVasuliVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblVasuliVeh);
            // lblVehicaleNo
            this.lblVehicaleNo.Name = "lblVehicaleNo";
            this.lblVehicaleNo.Text = "Vehicle No.";
            this.lblVehicaleNo.Location = new System.Drawing.Point(8, 11);
            this.lblVehicaleNo.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblVehicaleNo);
            // lblWeight
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Text = "Weight";
            this.lblWeight.Location = new System.Drawing.Point(232, 39);
            this.lblWeight.Size = new System.Drawing.Size(92, 18);
            this.tbPgGrLrDetail.Controls.Add(this.lblWeight);
            // lblX
            this.lblX.Name = "lblX";
            this.lblX.Text = "x Rate";
            this.lblX.Location = new System.Drawing.Point(233, 235);
            this.lblX.Size = new System.Drawing.Size(92, 18);
            this.tbPgParty.Controls.Add(this.lblX);
            // lblXVeh
            this.lblXVeh.Name = "lblXVeh";
            this.lblXVeh.Text = "x Rate";
            this.lblXVeh.Location = new System.Drawing.Point(233, 235);
            this.lblXVeh.Size = new System.Drawing.Size(92, 18);
            this.tbPgVehicle.Controls.Add(this.lblXVeh);
            // txtAdvance
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Location = new System.Drawing.Point(103, 120);
            this.txtAdvance.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtAdvance);
            // txtAdvancePaid
            this.txtAdvancePaid.Name = "txtAdvancePaid";
            this.txtAdvancePaid.Location = new System.Drawing.Point(328, 36);
            this.txtAdvancePaid.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtAdvancePaid);
            // txtAdvanceRecvd
            this.txtAdvanceRecvd.Name = "txtAdvanceRecvd";
            this.txtAdvanceRecvd.Location = new System.Drawing.Point(328, 36);
            this.txtAdvanceRecvd.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtAdvanceRecvd);
            // txtBalanceTpt
            this.txtBalanceTpt.Name = "txtBalanceTpt";
            this.txtBalanceTpt.Location = new System.Drawing.Point(103, 176);
            this.txtBalanceTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtBalanceTpt);
            // txtBalanceVeh
            this.txtBalanceVeh.Name = "txtBalanceVeh";
            this.txtBalanceVeh.Location = new System.Drawing.Point(103, 176);
            this.txtBalanceVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtBalanceVeh);
            // txtBehtiCharge
            this.txtBehtiCharge.Name = "txtBehtiCharge";
            this.txtBehtiCharge.Location = new System.Drawing.Point(553, 92);
            this.txtBehtiCharge.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtBehtiCharge);
            // txtBillNo
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Location = new System.Drawing.Point(103, 92);
            this.txtBillNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtBillNo);
            // txtChequeNo
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Location = new System.Drawing.Point(103, 148);
            this.txtChequeNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtChequeNo);
            // txtCommission
            this.txtCommission.Name = "txtCommission";
            this.txtCommission.Location = new System.Drawing.Point(553, 36);
            this.txtCommission.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtCommission);
            // txtConsigneeAddress
            this.txtConsigneeAddress.Name = "txtConsigneeAddress";
            this.txtConsigneeAddress.Location = new System.Drawing.Point(103, 148);
            this.txtConsigneeAddress.Size = new System.Drawing.Size(349, 22);
            this.tbPgConsignee.Controls.Add(this.txtConsigneeAddress);
            // txtConsigneePhoneNo
            this.txtConsigneePhoneNo.Name = "txtConsigneePhoneNo";
            this.txtConsigneePhoneNo.Location = new System.Drawing.Point(103, 176);
            this.txtConsigneePhoneNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgConsignee.Controls.Add(this.txtConsigneePhoneNo);
            // txtConsigneeTinNo
            this.txtConsigneeTinNo.Name = "txtConsigneeTinNo";
            this.txtConsigneeTinNo.Location = new System.Drawing.Point(327, 176);
            this.txtConsigneeTinNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgConsignee.Controls.Add(this.txtConsigneeTinNo);
            // txtConsignorAddress
            this.txtConsignorAddress.Name = "txtConsignorAddress";
            this.txtConsignorAddress.Location = new System.Drawing.Point(103, 36);
            this.txtConsignorAddress.Size = new System.Drawing.Size(349, 22);
            this.tbPgConsignee.Controls.Add(this.txtConsignorAddress);
            // txtConsignorPhoneNo
            this.txtConsignorPhoneNo.Name = "txtConsignorPhoneNo";
            this.txtConsignorPhoneNo.Location = new System.Drawing.Point(103, 64);
            this.txtConsignorPhoneNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgConsignee.Controls.Add(this.txtConsignorPhoneNo);
            // txtConsignorTinNo
            this.txtConsignorTinNo.Name = "txtConsignorTinNo";
            this.txtConsignorTinNo.Location = new System.Drawing.Point(327, 64);
            this.txtConsignorTinNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgConsignee.Controls.Add(this.txtConsignorTinNo);
            // txtEGPNo
            this.txtEGPNo.Name = "txtEGPNo";
            this.txtEGPNo.Location = new System.Drawing.Point(327, 120);
            this.txtEGPNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtEGPNo);
            // txtEntryTaxTpt
            this.txtEntryTaxTpt.Name = "txtEntryTaxTpt";
            this.txtEntryTaxTpt.Location = new System.Drawing.Point(103, 92);
            this.txtEntryTaxTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtEntryTaxTpt);
            // txtEntryTaxVeh
            this.txtEntryTaxVeh.Name = "txtEntryTaxVeh";
            this.txtEntryTaxVeh.Location = new System.Drawing.Point(328, 92);
            this.txtEntryTaxVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtEntryTaxVeh);
            // txtExtraAmountTpt
            this.txtExtraAmountTpt.Name = "txtExtraAmountTpt";
            this.txtExtraAmountTpt.Location = new System.Drawing.Point(553, 232);
            this.txtExtraAmountTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtExtraAmountTpt);
            // txtExtraAmountVeh
            this.txtExtraAmountVeh.Name = "txtExtraAmountVeh";
            this.txtExtraAmountVeh.Location = new System.Drawing.Point(553, 232);
            this.txtExtraAmountVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtExtraAmountVeh);
            // txtExtraDaysTpt
            this.txtExtraDaysTpt.Name = "txtExtraDaysTpt";
            this.txtExtraDaysTpt.Location = new System.Drawing.Point(103, 232);
            this.txtExtraDaysTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtExtraDaysTpt);
            // txtExtraDaysVeh
            this.txtExtraDaysVeh.Name = "txtExtraDaysVeh";
            this.txtExtraDaysVeh.Location = new System.Drawing.Point(103, 232);
            this.txtExtraDaysVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtExtraDaysVeh);
            // txtExtraRateTpt
            this.txtExtraRateTpt.Name = "txtExtraRateTpt";
            this.txtExtraRateTpt.Location = new System.Drawing.Point(328, 232);
            this.txtExtraRateTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtExtraRateTpt);
            // txtExtraRateVeh
            this.txtExtraRateVeh.Name = "txtExtraRateVeh";
            this.txtExtraRateVeh.Location = new System.Drawing.Point(328, 232);
            this.txtExtraRateVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtExtraRateVeh);
            // txtFeul
            this.txtFeul.Name = "txtFeul";
            this.txtFeul.Location = new System.Drawing.Point(103, 120);
            this.txtFeul.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtFeul);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(103, 36);
            this.txtFreight.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtFreight);
            // txtFromStation
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Location = new System.Drawing.Point(108, 38);
            this.txtFromStation.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtFromStation);
            // txtGRNo
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Location = new System.Drawing.Point(692, 10);
            this.txtGRNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtGRNo);
            // txtGrossAmount
            this.txtGrossAmount.Name = "txtGrossAmount";
            this.txtGrossAmount.Location = new System.Drawing.Point(103, 36);
            this.txtGrossAmount.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtGrossAmount);
            // txtLHCNo
            this.txtLHCNo.Name = "txtLHCNo";
            this.txtLHCNo.Location = new System.Drawing.Point(103, 148);
            this.txtLHCNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtLHCNo);
            // txtLoadingSlipNo
            this.txtLoadingSlipNo.Name = "txtLoadingSlipNo";
            this.txtLoadingSlipNo.Location = new System.Drawing.Point(103, 176);
            this.txtLoadingSlipNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtLoadingSlipNo);
            // txtLoadingSlipSno
            this.txtLoadingSlipSno.Name = "txtLoadingSlipSno";
            this.txtLoadingSlipSno.Location = new System.Drawing.Point(327, 176);
            this.txtLoadingSlipSno.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtLoadingSlipSno);
            // txtLoadingTpt
            this.txtLoadingTpt.Name = "txtLoadingTpt";
            this.txtLoadingTpt.Location = new System.Drawing.Point(328, 64);
            this.txtLoadingTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtLoadingTpt);
            // txtLoadingVeh
            this.txtLoadingVeh.Name = "txtLoadingVeh";
            this.txtLoadingVeh.Location = new System.Drawing.Point(553, 64);
            this.txtLoadingVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtLoadingVeh);
            // txtMamulPaid
            this.txtMamulPaid.Name = "txtMamulPaid";
            this.txtMamulPaid.Location = new System.Drawing.Point(103, 64);
            this.txtMamulPaid.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtMamulPaid);
            // txtMamulRecvd
            this.txtMamulRecvd.Name = "txtMamulRecvd";
            this.txtMamulRecvd.Location = new System.Drawing.Point(328, 64);
            this.txtMamulRecvd.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtMamulRecvd);
            // txtNetPaidVeh
            this.txtNetPaidVeh.Name = "txtNetPaidVeh";
            this.txtNetPaidVeh.Location = new System.Drawing.Point(328, 176);
            this.txtNetPaidVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtNetPaidVeh);
            // txtNetRecvdTpt
            this.txtNetRecvdTpt.Name = "txtNetRecvdTpt";
            this.txtNetRecvdTpt.Location = new System.Drawing.Point(328, 176);
            this.txtNetRecvdTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtNetRecvdTpt);
            // txtNoOfCase
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Location = new System.Drawing.Point(103, 36);
            this.txtNoOfCase.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtNoOfCase);
            // txtOrderNo
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Location = new System.Drawing.Point(103, 120);
            this.txtOrderNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtOrderNo);
            // txtParticulars
            this.txtParticulars.Name = "txtParticulars";
            this.txtParticulars.Location = new System.Drawing.Point(103, 8);
            this.txtParticulars.Size = new System.Drawing.Size(349, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtParticulars);
            // txtRemarksTpt
            this.txtRemarksTpt.Name = "txtRemarksTpt";
            this.txtRemarksTpt.Location = new System.Drawing.Point(103, 204);
            this.txtRemarksTpt.Size = new System.Drawing.Size(575, 22);
            this.tbPgParty.Controls.Add(this.txtRemarksTpt);
            // txtRemarksVeh
            this.txtRemarksVeh.Name = "txtRemarksVeh";
            this.txtRemarksVeh.Location = new System.Drawing.Point(103, 204);
            this.txtRemarksVeh.Size = new System.Drawing.Size(575, 22);
            this.tbPgVehicle.Controls.Add(this.txtRemarksVeh);
            // txtReSave
            this.txtReSave.Name = "txtReSave";
            this.txtReSave.Location = new System.Drawing.Point(90, 8);
            this.txtReSave.Size = new System.Drawing.Size(200, 22);
            this.pnlReSave.Controls.Add(this.txtReSave);
            // txtShortAmtTpt
            this.txtShortAmtTpt.Name = "txtShortAmtTpt";
            this.txtShortAmtTpt.Location = new System.Drawing.Point(328, 260);
            this.txtShortAmtTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtShortAmtTpt);
            // txtShortAmtVeh
            this.txtShortAmtVeh.Name = "txtShortAmtVeh";
            this.txtShortAmtVeh.Location = new System.Drawing.Point(328, 260);
            this.txtShortAmtVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtShortAmtVeh);
            // txtSize
            this.txtSize.Name = "txtSize";
            this.txtSize.Location = new System.Drawing.Point(553, 8);
            this.txtSize.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtSize);
            // txtTdsTpt
            this.txtTdsTpt.Name = "txtTdsTpt";
            this.txtTdsTpt.Location = new System.Drawing.Point(553, 92);
            this.txtTdsTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtTdsTpt);
            // txtTdsVeh
            this.txtTdsVeh.Name = "txtTdsVeh";
            this.txtTdsVeh.Location = new System.Drawing.Point(103, 148);
            this.txtTdsVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtTdsVeh);
            // txtToStation
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Location = new System.Drawing.Point(400, 38);
            this.txtToStation.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtToStation);
            // txtTransporter
            this.txtTransporter.Name = "txtTransporter";
            this.txtTransporter.Location = new System.Drawing.Point(103, 8);
            this.txtTransporter.Size = new System.Drawing.Size(575, 22);
            this.tbPgParty.Controls.Add(this.txtTransporter);
            // txtUnloadingTpt
            this.txtUnloadingTpt.Name = "txtUnloadingTpt";
            this.txtUnloadingTpt.Location = new System.Drawing.Point(553, 64);
            this.txtUnloadingTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtUnloadingTpt);
            // txtUnloadingVeh
            this.txtUnloadingVeh.Name = "txtUnloadingVeh";
            this.txtUnloadingVeh.Location = new System.Drawing.Point(103, 92);
            this.txtUnloadingVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtUnloadingVeh);
            // txtVasuliTpt
            this.txtVasuliTpt.Name = "txtVasuliTpt";
            this.txtVasuliTpt.Location = new System.Drawing.Point(328, 92);
            this.txtVasuliTpt.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.txtVasuliTpt);
            // txtVasuliVeh
            this.txtVasuliVeh.Name = "txtVasuliVeh";
            this.txtVasuliVeh.Location = new System.Drawing.Point(328, 120);
            this.txtVasuliVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtVasuliVeh);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(103, 8);
            this.txtVehicleNo.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtVehicleNo);
            // txtVehType
            this.txtVehType.Name = "txtVehType";
            this.txtVehType.Location = new System.Drawing.Point(328, 8);
            this.txtVehType.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.txtVehType);
            // txtWeight
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Location = new System.Drawing.Point(327, 36);
            this.txtWeight.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.txtWeight);
            // cbAdvRecvType
            this.cbAdvRecvType.Name = "cbAdvRecvType";
            this.cbAdvRecvType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbAdvRecvType.Location = new System.Drawing.Point(553, 36);
            this.cbAdvRecvType.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.cbAdvRecvType);
            // cbBillingOn
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Items.AddRange(new object[] { "Weight", "Size", "Fix" });
            this.cbBillingOn.Location = new System.Drawing.Point(327, 64);
            this.cbBillingOn.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.cbBillingOn);
            // cbBookingNo
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Location = new System.Drawing.Point(108, 10);
            this.cbBookingNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbBookingNo);
            // cbBroker
            this.cbBroker.Name = "cbBroker";
            this.cbBroker.Location = new System.Drawing.Point(692, 38);
            this.cbBroker.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbBroker);
            // cbCashBank
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Location = new System.Drawing.Point(328, 120);
            this.cbCashBank.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.cbCashBank);
            // cbCommMode
            this.cbCommMode.Name = "cbCommMode";
            this.cbCommMode.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbCommMode.Location = new System.Drawing.Point(103, 64);
            this.cbCommMode.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.cbCommMode);
            // cbConsignee
            this.cbConsignee.Name = "cbConsignee";
            this.cbConsignee.Location = new System.Drawing.Point(103, 120);
            this.cbConsignee.Size = new System.Drawing.Size(349, 22);
            this.tbPgConsignee.Controls.Add(this.cbConsignee);
            // cbConsignor
            this.cbConsignor.Name = "cbConsignor";
            this.cbConsignor.Location = new System.Drawing.Point(103, 8);
            this.cbConsignor.Size = new System.Drawing.Size(349, 22);
            this.tbPgConsignee.Controls.Add(this.cbConsignor);
            // cbDeleveryMode
            this.cbDeleveryMode.Name = "cbDeleveryMode";
            this.cbDeleveryMode.Items.AddRange(new object[] { "DOOR", "GODOWN" });
            this.cbDeleveryMode.Location = new System.Drawing.Point(327, 148);
            this.cbDeleveryMode.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.cbDeleveryMode);
            // cbExtraTypeTPT
            this.cbExtraTypeTPT.Name = "cbExtraTypeTPT";
            this.cbExtraTypeTPT.Items.AddRange(new object[] { "Detention", "Late Delivery" });
            this.cbExtraTypeTPT.Location = new System.Drawing.Point(103, 260);
            this.cbExtraTypeTPT.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.cbExtraTypeTPT);
            // cbExtraTypeVeh
            this.cbExtraTypeVeh.Name = "cbExtraTypeVeh";
            this.cbExtraTypeVeh.Items.AddRange(new object[] { "Detention", "Late Delivery" });
            this.cbExtraTypeVeh.Location = new System.Drawing.Point(103, 260);
            this.cbExtraTypeVeh.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.cbExtraTypeVeh);
            // cbPayMode
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Items.AddRange(new object[] { "To Be Billed", "To Pay", "Paid" });
            this.cbPayMode.Location = new System.Drawing.Point(108, 66);
            this.cbPayMode.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbPayMode);
            // cbTdsTpt
            this.cbTdsTpt.Name = "cbTdsTpt";
            this.cbTdsTpt.Location = new System.Drawing.Point(553, 120);
            this.cbTdsTpt.Size = new System.Drawing.Size(125, 22);
            this.cbTdsTpt.Visible = false;
            this.tbPgParty.Controls.Add(this.cbTdsTpt);
            // cbTdsVeh
            this.cbTdsVeh.Name = "cbTdsVeh";
            this.cbTdsVeh.Location = new System.Drawing.Point(232, 148);
            this.cbTdsVeh.Size = new System.Drawing.Size(120, 22);
            this.cbTdsVeh.Visible = false;
            this.tbPgVehicle.Controls.Add(this.cbTdsVeh);
            // cbType
            this.cbType.Name = "cbType";
            this.cbType.Items.AddRange(new object[] { "Full", "Partial" });
            this.cbType.Location = new System.Drawing.Point(984, 38);
            this.cbType.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbType);
            // cbUnit
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Location = new System.Drawing.Point(103, 64);
            this.cbUnit.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.cbUnit);
            // cbVasuliMode
            this.cbVasuliMode.Name = "cbVasuliMode";
            this.cbVasuliMode.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbVasuliMode.Location = new System.Drawing.Point(553, 120);
            this.cbVasuliMode.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.cbVasuliMode);
            // dtpBillDate
            this.dtpBillDate.Name = "dtpBillDate";
            this.dtpBillDate.Location = new System.Drawing.Point(327, 92);
            this.dtpBillDate.Size = new System.Drawing.Size(125, 22);
            this.tbPgGrLrDetail.Controls.Add(this.dtpBillDate);
            // dtpBookingDate
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Location = new System.Drawing.Point(400, 10);
            this.dtpBookingDate.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpBookingDate);
            // dtpCheque
            this.dtpCheque.Name = "dtpCheque";
            this.dtpCheque.Location = new System.Drawing.Point(328, 148);
            this.dtpCheque.Size = new System.Drawing.Size(125, 22);
            this.tbPgParty.Controls.Add(this.dtpCheque);
            // dtpDeleveryDate
            this.dtpDeleveryDate.Name = "dtpDeleveryDate";
            this.dtpDeleveryDate.Location = new System.Drawing.Point(553, 148);
            this.dtpDeleveryDate.Size = new System.Drawing.Size(125, 22);
            this.tbPgVehicle.Controls.Add(this.dtpDeleveryDate);
            // dtpGRDate
            this.dtpGRDate.Name = "dtpGRDate";
            this.dtpGRDate.Location = new System.Drawing.Point(984, 10);
            this.dtpGRDate.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpGRDate);
            // dtpReachDate
            this.dtpReachDate.Name = "dtpReachDate";
            this.dtpReachDate.Location = new System.Drawing.Point(327, 8);
            this.dtpReachDate.Size = new System.Drawing.Size(125, 22);
            this.tbPgPOD.Controls.Add(this.dtpReachDate);
            // dtpReceivingDate
            this.dtpReceivingDate.Name = "dtpReceivingDate";
            this.dtpReceivingDate.Location = new System.Drawing.Point(103, 8);
            this.dtpReceivingDate.Size = new System.Drawing.Size(125, 22);
            this.tbPgPOD.Controls.Add(this.dtpReceivingDate);
            // dtpUnloading
            this.dtpUnloading.Name = "dtpUnloading";
            this.dtpUnloading.Location = new System.Drawing.Point(103, 36);
            this.dtpUnloading.Size = new System.Drawing.Size(125, 22);
            this.tbPgPOD.Controls.Add(this.dtpUnloading);
            this.tabControl1.TabPages.Add(this.tbPgConsignee);
            this.tabControl1.TabPages.Add(this.tbPgGrLrDetail);
            this.tabControl1.TabPages.Add(this.tbPgPOD);
            this.tabControl2.TabPages.Add(this.tbPgParty);
            this.tabControl2.TabPages.Add(this.tbPgVehicle);
            this.dtpBookingDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBookingDate_KeyPress);
            this.txtGRNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGRNo_KeyPress);
            this.dtpGRDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpGRDate_KeyPress);
            this.txtTransporter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransporter_KeyPress);
            this.txtGrossAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrossAmount_KeyPress);
            this.txtAdvanceRecvd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdvanceRecvd_KeyPress);
            this.txtMamulPaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMamulPaid_KeyPress);
            this.txtRemarksTpt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarksTpt_KeyPress);
            this.txtVehicleNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVehicleNo_KeyPress);
            this.txtFreight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFreight_KeyPress);
            this.txtAdvancePaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdvancePaid_KeyPress);
            this.txtCommission.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommission_KeyPress);
            this.cbCommMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCommMode_KeyPress);
            this.txtMamulRecvd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMamulRecvd_KeyPress);
            this.txtRemarksVeh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarksVeh_KeyPress);
            this.Load += new System.EventHandler(this.frmTptBooking_Load);
            this.txtTransporter.TextChanged += new System.EventHandler(this.txtTransporter_TextChanged);
            this.txtVehicleNo.TextChanged += new System.EventHandler(this.txtVehicleNo_TextChanged);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.txtTransporter.Enter += new System.EventHandler(this.txtTransporter_Enter);
            this.txtTransporter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransporter_KeyDown);
            this.txtVehicleNo.Enter += new System.EventHandler(this.txtVehicleNo_Enter);
            this.txtVehicleNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVehicleNo_KeyDown);
            this.txtGrossAmount.Leave += new System.EventHandler(this.txtGrossAmount_Leave);
            this.txtAdvanceRecvd.Leave += new System.EventHandler(this.txtAdvanceRecvd_Leave);
            this.txtMamulPaid.Leave += new System.EventHandler(this.txtMamulPaid_Leave);
            this.txtFreight.Leave += new System.EventHandler(this.txtFreight_Leave);
            this.txtAdvancePaid.Leave += new System.EventHandler(this.txtAdvancePaid_Leave);
            this.txtCommission.Leave += new System.EventHandler(this.txtCommission_Leave);
            this.txtMamulRecvd.Leave += new System.EventHandler(this.txtMamulRecvd_Leave);
            this.dtpReceivingDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpReceivingDate_KeyPress);
            this.dtpDeleveryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpDeleveryDate_KeyPress);
            this.cbBroker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBroker_KeyPress);
            this.cbBookingNo.Leave += new System.EventHandler(this.cbBookingNo_Leave);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.txtNoOfCase.Leave += new System.EventHandler(this.txtNoOfCase_Leave);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1180, 675);
            this.Name = "frmTptBooking";
            this.Text = "Booking Entry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private string AcTranType;
        private System.Data.DataTable dtUnits;
        private System.Data.DataTable dtConsignee;
    }
}
