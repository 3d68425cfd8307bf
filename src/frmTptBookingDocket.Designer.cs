namespace DRATAVIO
{
    // The form's controls and their InitializeComponent, which lays them out and wires their
    // events to the form's handlers.
    partial class frmTptBookingDocket
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblBookingNo;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.Label lblGRNo;
        private System.Windows.Forms.Label lblGRDate;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.Label lblDeliveryMode;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblBillingOn;
        private System.Windows.Forms.Label lblActualWeight;
        private System.Windows.Forms.Label lblChargedWeight;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.Label lblLrCharges;
        private System.Windows.Forms.Label lblDoorDelivery;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblTypeImpExpReg;
        private System.Windows.Forms.Label lblContainerNo;
        private System.Windows.Forms.Label lblSealNo;
        private System.Windows.Forms.Label lblBillDate;
        private System.Windows.Forms.Label lblPartyRefNo;
        private System.Windows.Forms.Label lblPartyBillValue;
        private System.Windows.Forms.Label lblChallanNo;
        private System.Windows.Forms.Label lblVehicleNo;
        private System.Windows.Forms.Label lblVehicle;
        private System.Windows.Forms.Label lblBroker;
        private System.Windows.Forms.Label lblAdvancePaid;
        private System.Windows.Forms.Label lblAdvInCashOnly;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.Label lblFeul;
        private System.Windows.Forms.Label lblBalanceVeh;
        private System.Windows.Forms.Label lblBaseOnVeh;
        private System.Windows.Forms.Label lblWeightVeh;
        private System.Windows.Forms.Label lblRateVeh;
        private System.Windows.Forms.Label lblCashBankParty;
        private System.Windows.Forms.GroupBox GrpBoxChallan;
        private System.Windows.Forms.Button btnAddForBankOrCashForPartyAdvRecd;
        private System.Windows.Forms.Button btnAddForCategories;
        private System.Windows.Forms.Button btnAddForChallanDetails;
        private System.Windows.Forms.Button btnAddImportDetaails;
        private System.Windows.Forms.ComboBox cbBaseOnVeh;
        private System.Windows.Forms.ComboBox cbBillingOn;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.ComboBox cbCashBankPartyAdvRecd;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.ComboBox cbDeliveryMode;
        private System.Windows.Forms.ComboBox cbModeOfTransport;
        private System.Windows.Forms.ComboBox cbPhoneDirectory;
        private System.Windows.Forms.ComboBox cbReverseCharge;
        private System.Windows.Forms.ComboBox cbServiceTaxPaidBy;
        private System.Windows.Forms.ComboBox cbTDS;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.ComboBox cbTypeImpExpReg;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.ComboBox cbVasuliRecdType;
        private System.Windows.Forms.ComboBox cbVehicle;
        private System.Windows.Forms.CheckBox chbFromPurcchaseNotEffectInLedger;
        private System.Windows.Forms.CheckBox chkCCAttached;
        private System.Windows.Forms.DataGridView dgvConsignee;
        private System.Windows.Forms.DataGridView dgvConsignor;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.DataGridView dgvToStation2;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.DateTimePicker dtpBillDate;
        private System.Windows.Forms.DateTimePicker dtpChallan;
        private System.Windows.Forms.DateTimePicker dtpCheque;
        private System.Windows.Forms.DateTimePicker dtpChequeParty;
        private System.Windows.Forms.DateTimePicker dtpDelevery;
        private System.Windows.Forms.GroupBox grpCashBankForPartyAdvRecd;
        private System.Windows.Forms.GroupBox grpFreightDetailsVeh;
        private System.Windows.Forms.GroupBox grpParty;
        private System.Windows.Forms.Label lblAddressVeh;
        private System.Windows.Forms.Label lblAdvancePartyToBeDebit;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.Label lblChequeDate;
        private System.Windows.Forms.Label lblChequeDateParty;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.Label lblChequeNoParty;
        private System.Windows.Forms.Label lblCod;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.Label lblDeduction;
        private System.Windows.Forms.Label lblEwayBillNo;
        private System.Windows.Forms.Label lblExpectedDelivery;
        private System.Windows.Forms.Label lblFreightVeh;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Label lblGstPaidBy;
        private System.Windows.Forms.Label lblHamali;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.Label lblMobileVeh;
        private System.Windows.Forms.Label lblModeOfTransport;
        private System.Windows.Forms.Label lblNoOfCase;
        private System.Windows.Forms.Label lblPackAndForw;
        private System.Windows.Forms.Label lblPartyBillNo;
        private System.Windows.Forms.Label lblPartyComp;
        private System.Windows.Forms.Label lblPayMode;
        private System.Windows.Forms.Label lblPhoneDirectory;
        private System.Windows.Forms.Label lblRemarks1;
        private System.Windows.Forms.Label lblRemarks2;
        private System.Windows.Forms.Label lblReverseCharge;
        private System.Windows.Forms.Label lblTds;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblToStation2;
        private System.Windows.Forms.Label lblVasuli;
        private System.Windows.Forms.Label lblVasuliRecdType;
        private System.Windows.Forms.Label lblVehicleRate;
        private System.Windows.Forms.Panel pnlBroker;
        private System.Windows.Forms.Panel pnlConsignee;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Panel pnlVehicle;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShapeVeh;
        private System.Windows.Forms.RichTextBox rtbBrokerDetails;
        private System.Windows.Forms.RichTextBox rtbConsigneeDetails;
        private System.Windows.Forms.RichTextBox rtbConsignorDetails;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.TextBox txtActualWeight;
        private System.Windows.Forms.TextBox txtAdvInCashOnly;
        private System.Windows.Forms.TextBox txtAdvancePaid;
        private System.Windows.Forms.TextBox txtBalanceVeh;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.TextBox txtBroker;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtChargedWeight;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.TextBox txtCod;
        private System.Windows.Forms.TextBox txtConsignee;
        private System.Windows.Forms.TextBox txtConsignor;
        private System.Windows.Forms.TextBox txtContainerNo;
        private System.Windows.Forms.TextBox txtDeduction;
        private System.Windows.Forms.TextBox txtDoorDelivery;
        private System.Windows.Forms.TextBox txtEWayBillNo;
        private System.Windows.Forms.TextBox txtFeul;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.TextBox txtFreightVeh;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.TextBox txtHamali;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.TextBox txtLrCharges;
        private System.Windows.Forms.TextBox txtNoOfCase;
        private System.Windows.Forms.TextBox txtPackAndForwrd;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtPartyBillValue;
        private System.Windows.Forms.TextBox txtPartyRefNo;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtRateVeh;
        private System.Windows.Forms.TextBox txtRemark1;
        private System.Windows.Forms.TextBox txtRemark2;
        private System.Windows.Forms.TextBox txtSealNo;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtToStation2;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.TextBox txtVasuli;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.TextBox txtVehicleRate;
        private System.Windows.Forms.TextBox txtWeightVeh;

        private void InitializeComponent()
        {
            this.pnlBroker = new System.Windows.Forms.Panel();
            this.pnlConsignee = new System.Windows.Forms.Panel();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.pnlVehicle = new System.Windows.Forms.Panel();
            this.GrpBoxChallan = new System.Windows.Forms.GroupBox();
            this.grpCashBankForPartyAdvRecd = new System.Windows.Forms.GroupBox();
            this.grpFreightDetailsVeh = new System.Windows.Forms.GroupBox();
            this.grpParty = new System.Windows.Forms.GroupBox();
            this.dgvConsignee = new System.Windows.Forms.DataGridView();
            this.dgvConsignor = new System.Windows.Forms.DataGridView();
            this.dgvFromStation = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvToStation = new System.Windows.Forms.DataGridView();
            this.dgvToStation2 = new System.Windows.Forms.DataGridView();
            this.dgvVehicle = new System.Windows.Forms.DataGridView();
            this.lblAddressVeh = new System.Windows.Forms.Label();
            this.lblAdvancePartyToBeDebit = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.lblChequeDate = new System.Windows.Forms.Label();
            this.lblChequeDateParty = new System.Windows.Forms.Label();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.lblChequeNoParty = new System.Windows.Forms.Label();
            this.lblCod = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.lblDeduction = new System.Windows.Forms.Label();
            this.lblEwayBillNo = new System.Windows.Forms.Label();
            this.lblExpectedDelivery = new System.Windows.Forms.Label();
            this.lblFreightVeh = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.lblGstPaidBy = new System.Windows.Forms.Label();
            this.lblHamali = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLocal = new System.Windows.Forms.Label();
            this.lblMobileVeh = new System.Windows.Forms.Label();
            this.lblModeOfTransport = new System.Windows.Forms.Label();
            this.lblNoOfCase = new System.Windows.Forms.Label();
            this.lblPackAndForw = new System.Windows.Forms.Label();
            this.lblPartyBillNo = new System.Windows.Forms.Label();
            this.lblPartyComp = new System.Windows.Forms.Label();
            this.lblPayMode = new System.Windows.Forms.Label();
            this.lblPhoneDirectory = new System.Windows.Forms.Label();
            this.lblRemarks1 = new System.Windows.Forms.Label();
            this.lblRemarks2 = new System.Windows.Forms.Label();
            this.lblReverseCharge = new System.Windows.Forms.Label();
            this.lblTds = new System.Windows.Forms.Label();
            this.lblToStation = new System.Windows.Forms.Label();
            this.lblToStation2 = new System.Windows.Forms.Label();
            this.lblVasuli = new System.Windows.Forms.Label();
            this.lblVasuliRecdType = new System.Windows.Forms.Label();
            this.lblVehicleRate = new System.Windows.Forms.Label();
            this.txtActualWeight = new System.Windows.Forms.TextBox();
            this.txtAdvancePaid = new System.Windows.Forms.TextBox();
            this.txtAdvancePartyToBeDebit = new System.Windows.Forms.TextBox();
            this.txtAdvInCashOnly = new System.Windows.Forms.TextBox();
            this.txtBalanceVeh = new System.Windows.Forms.TextBox();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.txtBroker = new System.Windows.Forms.TextBox();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtChargedWeight = new System.Windows.Forms.TextBox();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.txtChequeNoParty = new System.Windows.Forms.TextBox();
            this.txtCod = new System.Windows.Forms.TextBox();
            this.txtConsignee = new System.Windows.Forms.TextBox();
            this.txtConsignor = new System.Windows.Forms.TextBox();
            this.txtContainerNo = new System.Windows.Forms.TextBox();
            this.txtDeduction = new System.Windows.Forms.TextBox();
            this.txtDoorDelivery = new System.Windows.Forms.TextBox();
            this.txtEWayBillNo = new System.Windows.Forms.TextBox();
            this.txtFeul = new System.Windows.Forms.TextBox();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtFreightVeh = new System.Windows.Forms.TextBox();
            this.txtFromStation = new System.Windows.Forms.TextBox();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.txtHamali = new System.Windows.Forms.TextBox();
            this.txtLocal = new System.Windows.Forms.TextBox();
            this.txtLrCharges = new System.Windows.Forms.TextBox();
            this.txtNoOfCase = new System.Windows.Forms.TextBox();
            this.txtPackAndForwrd = new System.Windows.Forms.TextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtPartyBillValue = new System.Windows.Forms.TextBox();
            this.txtPartyRefNo = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtRateVeh = new System.Windows.Forms.TextBox();
            this.txtRemark1 = new System.Windows.Forms.TextBox();
            this.txtRemark2 = new System.Windows.Forms.TextBox();
            this.txtSealNo = new System.Windows.Forms.TextBox();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.txtTDS = new System.Windows.Forms.TextBox();
            this.txtToStation = new System.Windows.Forms.TextBox();
            this.txtToStation2 = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.txtVasuli = new System.Windows.Forms.TextBox();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.txtVehicleRate = new System.Windows.Forms.TextBox();
            this.txtWeightVeh = new System.Windows.Forms.TextBox();
            this.cbBaseOnVeh = new System.Windows.Forms.ComboBox();
            this.cbBillingOn = new System.Windows.Forms.ComboBox();
            this.cbBookingNo = new System.Windows.Forms.ComboBox();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.cbCashBankPartyAdvRecd = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.cbDeliveryMode = new System.Windows.Forms.ComboBox();
            this.cbModeOfTransport = new System.Windows.Forms.ComboBox();
            this.cbPayMode = new System.Windows.Forms.ComboBox();
            this.cbPhoneDirectory = new System.Windows.Forms.ComboBox();
            this.cbReverseCharge = new System.Windows.Forms.ComboBox();
            this.cbServiceTaxPaidBy = new System.Windows.Forms.ComboBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.cbTDS = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbTypeImpExpReg = new System.Windows.Forms.ComboBox();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.cbVasuliRecdType = new System.Windows.Forms.ComboBox();
            this.cbVehicle = new System.Windows.Forms.ComboBox();
            this.dtpBillDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBookingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpChallan = new System.Windows.Forms.DateTimePicker();
            this.dtpCheque = new System.Windows.Forms.DateTimePicker();
            this.dtpChequeParty = new System.Windows.Forms.DateTimePicker();
            this.dtpDelevery = new System.Windows.Forms.DateTimePicker();
            this.dtpGRDate = new System.Windows.Forms.DateTimePicker();
            this.chbFromPurcchaseNotEffectInLedger = new System.Windows.Forms.CheckBox();
            this.chkCCAttached = new System.Windows.Forms.CheckBox();
            this.rtbBrokerDetails = new System.Windows.Forms.RichTextBox();
            this.rtbConsigneeDetails = new System.Windows.Forms.RichTextBox();
            this.rtbConsignorDetails = new System.Windows.Forms.RichTextBox();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.btnAddForBankOrCashForPartyAdvRecd = new System.Windows.Forms.Button();
            this.btnAddForCategories = new System.Windows.Forms.Button();
            this.btnAddForChallanDetails = new System.Windows.Forms.Button();
            this.btnAddImportDetaails = new System.Windows.Forms.Button();
            this.rectangleShapeVeh = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.lblType = new System.Windows.Forms.Label();
            this.lblBookingNo = new System.Windows.Forms.Label();
            this.lblBookingDate = new System.Windows.Forms.Label();
            this.lblGRNo = new System.Windows.Forms.Label();
            this.lblGRDate = new System.Windows.Forms.Label();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.lblDeliveryMode = new System.Windows.Forms.Label();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblBillingOn = new System.Windows.Forms.Label();
            this.lblActualWeight = new System.Windows.Forms.Label();
            this.lblChargedWeight = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblLrCharges = new System.Windows.Forms.Label();
            this.lblDoorDelivery = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblTypeImpExpReg = new System.Windows.Forms.Label();
            this.lblContainerNo = new System.Windows.Forms.Label();
            this.lblSealNo = new System.Windows.Forms.Label();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.lblPartyRefNo = new System.Windows.Forms.Label();
            this.lblPartyBillValue = new System.Windows.Forms.Label();
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblVehicleNo = new System.Windows.Forms.Label();
            this.lblVehicle = new System.Windows.Forms.Label();
            this.lblBroker = new System.Windows.Forms.Label();
            this.lblAdvancePaid = new System.Windows.Forms.Label();
            this.lblAdvInCashOnly = new System.Windows.Forms.Label();
            this.lblCashBank = new System.Windows.Forms.Label();
            this.lblFeul = new System.Windows.Forms.Label();
            this.lblBalanceVeh = new System.Windows.Forms.Label();
            this.lblBaseOnVeh = new System.Windows.Forms.Label();
            this.lblWeightVeh = new System.Windows.Forms.Label();
            this.lblRateVeh = new System.Windows.Forms.Label();
            this.lblCashBankParty = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.Controls.Add(this.dgvToStation2);
            this.Controls.Add(this.dgvToStation);
            this.Controls.Add(this.dgvFromStation);
            this.Controls.Add(this.dgvConsignor);
            this.Controls.Add(this.grpFreightDetailsVeh);
            this.Controls.Add(this.grpCashBankForPartyAdvRecd);
            this.Controls.Add(this.pnlVehicle);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.pnlConsignee);
            // lblType
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            this.lblType.Location = new System.Drawing.Point(10, 11);
            this.lblType.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblType);
            // lblBookingNo
            this.lblBookingNo.Name = "lblBookingNo";
            this.lblBookingNo.Text = "Booking No.";
            this.lblBookingNo.Location = new System.Drawing.Point(302, 11);
            this.lblBookingNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblBookingNo);
            // lblBookingDate
            this.lblBookingDate.Name = "lblBookingDate";
            this.lblBookingDate.Text = "Booking Date";
            this.lblBookingDate.Location = new System.Drawing.Point(594, 11);
            this.lblBookingDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblBookingDate);
            // lblGRNo
            this.lblGRNo.Name = "lblGRNo";
            this.lblGRNo.Text = "G.R. No.";
            this.lblGRNo.Location = new System.Drawing.Point(886, 11);
            this.lblGRNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGRNo);
            // lblGRDate
            this.lblGRDate.Name = "lblGRDate";
            this.lblGRDate.Text = "G.R. Date";
            this.lblGRDate.Location = new System.Drawing.Point(10, 37);
            this.lblGRDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGRDate);
            // lblFromStation
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Text = "From Station";
            this.lblFromStation.Location = new System.Drawing.Point(302, 37);
            this.lblFromStation.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFromStation);
            // lblDeliveryMode
            this.lblDeliveryMode.Name = "lblDeliveryMode";
            this.lblDeliveryMode.Text = "Delivery Mode";
            this.lblDeliveryMode.Location = new System.Drawing.Point(302, 63);
            this.lblDeliveryMode.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblDeliveryMode);
            // lblConsignee
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Text = "Consignee";
            this.lblConsignee.Location = new System.Drawing.Point(790, 117);
            this.lblConsignee.Size = new System.Drawing.Size(75, 18);
            this.Controls.Add(this.lblConsignee);
            // lblCategory
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category";
            this.lblCategory.Location = new System.Drawing.Point(10, 193);
            this.lblCategory.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblCategory);
            // lblUnit
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "Unit";
            this.lblUnit.Location = new System.Drawing.Point(302, 193);
            this.lblUnit.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblUnit);
            // lblBillingOn
            this.lblBillingOn.Name = "lblBillingOn";
            this.lblBillingOn.Text = "Billing On";
            this.lblBillingOn.Location = new System.Drawing.Point(886, 193);
            this.lblBillingOn.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblBillingOn);
            // lblActualWeight
            this.lblActualWeight.Name = "lblActualWeight";
            this.lblActualWeight.Text = "Actual Weight";
            this.lblActualWeight.Location = new System.Drawing.Point(10, 219);
            this.lblActualWeight.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblActualWeight);
            // lblChargedWeight
            this.lblChargedWeight.Name = "lblChargedWeight";
            this.lblChargedWeight.Text = "Charged Weight";
            this.lblChargedWeight.Location = new System.Drawing.Point(302, 219);
            this.lblChargedWeight.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChargedWeight);
            // lblRate
            this.lblRate.Name = "lblRate";
            this.lblRate.Text = "Rate";
            this.lblRate.Location = new System.Drawing.Point(594, 219);
            this.lblRate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblRate);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.lblFreight.Location = new System.Drawing.Point(886, 219);
            this.lblFreight.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFreight);
            // lblLrCharges
            this.lblLrCharges.Name = "lblLrCharges";
            this.lblLrCharges.Text = "G.R. Charges";
            this.lblLrCharges.Location = new System.Drawing.Point(594, 245);
            this.lblLrCharges.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblLrCharges);
            // lblDoorDelivery
            this.lblDoorDelivery.Name = "lblDoorDelivery";
            this.lblDoorDelivery.Text = "Door Delivery";
            this.lblDoorDelivery.Location = new System.Drawing.Point(886, 245);
            this.lblDoorDelivery.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblDoorDelivery);
            // lblTotal
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            this.lblTotal.Location = new System.Drawing.Point(594, 271);
            this.lblTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTotal);
            // lblTax
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax";
            this.lblTax.Location = new System.Drawing.Point(886, 271);
            this.lblTax.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTax);
            // lblTypeImpExpReg
            this.lblTypeImpExpReg.Name = "lblTypeImpExpReg";
            this.lblTypeImpExpReg.Text = "Imp./Exp.";
            this.lblTypeImpExpReg.Location = new System.Drawing.Point(594, 297);
            this.lblTypeImpExpReg.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTypeImpExpReg);
            // lblContainerNo
            this.lblContainerNo.Name = "lblContainerNo";
            this.lblContainerNo.Text = "Container No.";
            this.lblContainerNo.Location = new System.Drawing.Point(886, 323);
            this.lblContainerNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblContainerNo);
            // lblSealNo
            this.lblSealNo.Name = "lblSealNo";
            this.lblSealNo.Text = "Seal No.";
            this.lblSealNo.Location = new System.Drawing.Point(886, 349);
            this.lblSealNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblSealNo);
            // lblBillDate
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Text = "Bill Date";
            this.lblBillDate.Location = new System.Drawing.Point(222, 21);
            this.lblBillDate.Size = new System.Drawing.Size(70, 18);
            this.grpParty.Controls.Add(this.lblBillDate);
            // lblPartyRefNo
            this.lblPartyRefNo.Name = "lblPartyRefNo";
            this.lblPartyRefNo.Text = "Ref. No.";
            this.lblPartyRefNo.Location = new System.Drawing.Point(438, 21);
            this.lblPartyRefNo.Size = new System.Drawing.Size(70, 18);
            this.grpParty.Controls.Add(this.lblPartyRefNo);
            // lblPartyBillValue
            this.lblPartyBillValue.Name = "lblPartyBillValue";
            this.lblPartyBillValue.Text = "Bill Value";
            this.lblPartyBillValue.Location = new System.Drawing.Point(654, 21);
            this.lblPartyBillValue.Size = new System.Drawing.Size(70, 18);
            this.grpParty.Controls.Add(this.lblPartyBillValue);
            // lblChallanNo
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Text = "Challan No.";
            this.lblChallanNo.Location = new System.Drawing.Point(6, 21);
            this.lblChallanNo.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblChallanNo);
            // lblVehicleNo
            this.lblVehicleNo.Name = "lblVehicleNo";
            this.lblVehicleNo.Text = "Vehicle No.";
            this.lblVehicleNo.Location = new System.Drawing.Point(582, 21);
            this.lblVehicleNo.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblVehicleNo);
            // lblVehicle
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.Text = "Vehicle";
            this.lblVehicle.Location = new System.Drawing.Point(870, 21);
            this.lblVehicle.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblVehicle);
            // lblBroker
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Text = "Broker";
            this.lblBroker.Location = new System.Drawing.Point(6, 47);
            this.lblBroker.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblBroker);
            // lblAdvancePaid
            this.lblAdvancePaid.Name = "lblAdvancePaid";
            this.lblAdvancePaid.Text = "Advance Paid";
            this.lblAdvancePaid.Location = new System.Drawing.Point(294, 73);
            this.lblAdvancePaid.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblAdvancePaid);
            // lblAdvInCashOnly
            this.lblAdvInCashOnly.Name = "lblAdvInCashOnly";
            this.lblAdvInCashOnly.Text = "Adv. in Cash";
            this.lblAdvInCashOnly.Location = new System.Drawing.Point(582, 73);
            this.lblAdvInCashOnly.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblAdvInCashOnly);
            // lblCashBank
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Text = "Cash/Bank";
            this.lblCashBank.Location = new System.Drawing.Point(870, 73);
            this.lblCashBank.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblCashBank);
            // lblFeul
            this.lblFeul.Name = "lblFeul";
            this.lblFeul.Text = "Feul";
            this.lblFeul.Location = new System.Drawing.Point(582, 99);
            this.lblFeul.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblFeul);
            // lblBalanceVeh
            this.lblBalanceVeh.Name = "lblBalanceVeh";
            this.lblBalanceVeh.Text = "Balance";
            this.lblBalanceVeh.Location = new System.Drawing.Point(294, 125);
            this.lblBalanceVeh.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblBalanceVeh);
            // lblBaseOnVeh
            this.lblBaseOnVeh.Name = "lblBaseOnVeh";
            this.lblBaseOnVeh.Text = "Base On";
            this.lblBaseOnVeh.Location = new System.Drawing.Point(8, 21);
            this.lblBaseOnVeh.Size = new System.Drawing.Size(90, 18);
            this.grpFreightDetailsVeh.Controls.Add(this.lblBaseOnVeh);
            // lblWeightVeh
            this.lblWeightVeh.Name = "lblWeightVeh";
            this.lblWeightVeh.Text = "Weight";
            this.lblWeightVeh.Location = new System.Drawing.Point(8, 47);
            this.lblWeightVeh.Size = new System.Drawing.Size(90, 18);
            this.grpFreightDetailsVeh.Controls.Add(this.lblWeightVeh);
            // lblRateVeh
            this.lblRateVeh.Name = "lblRateVeh";
            this.lblRateVeh.Text = "Rate";
            this.lblRateVeh.Location = new System.Drawing.Point(8, 73);
            this.lblRateVeh.Size = new System.Drawing.Size(90, 18);
            this.grpFreightDetailsVeh.Controls.Add(this.lblRateVeh);
            // lblCashBankParty
            this.lblCashBankParty.Name = "lblCashBankParty";
            this.lblCashBankParty.Text = "Cash/Bank";
            this.lblCashBankParty.Location = new System.Drawing.Point(8, 21);
            this.lblCashBankParty.Size = new System.Drawing.Size(90, 18);
            this.grpCashBankForPartyAdvRecd.Controls.Add(this.lblCashBankParty);
            // pnlBroker
            this.pnlBroker.Name = "pnlBroker";
            this.pnlBroker.Location = new System.Drawing.Point(10, 200);
            this.pnlBroker.Size = new System.Drawing.Size(10, 10);
            this.pnlBroker.Visible = false;
            this.Controls.Add(this.pnlBroker);
            // pnlConsignee
            this.pnlConsignee.Name = "pnlConsignee";
            this.pnlConsignee.Location = new System.Drawing.Point(450, 137);
            this.pnlConsignee.Size = new System.Drawing.Size(720, 230);
            this.pnlConsignee.Visible = false;
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(10, 137);
            this.pnlLedger.Size = new System.Drawing.Size(720, 255);
            this.pnlLedger.Visible = false;
            // pnlVehicle
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Location = new System.Drawing.Point(10, 190);
            this.pnlVehicle.Size = new System.Drawing.Size(760, 255);
            this.pnlVehicle.Visible = false;
            // GrpBoxChallan
            this.GrpBoxChallan.Name = "GrpBoxChallan";
            this.GrpBoxChallan.Text = "Challan";
            this.GrpBoxChallan.Location = new System.Drawing.Point(10, 400);
            this.GrpBoxChallan.Size = new System.Drawing.Size(1160, 178);
            this.Controls.Add(this.GrpBoxChallan);
            // grpCashBankForPartyAdvRecd
            this.grpCashBankForPartyAdvRecd.Name = "grpCashBankForPartyAdvRecd";
            this.grpCashBankForPartyAdvRecd.Text = "Advance from Party";
            this.grpCashBankForPartyAdvRecd.Location = new System.Drawing.Point(400, 320);
            this.grpCashBankForPartyAdvRecd.Size = new System.Drawing.Size(330, 100);
            this.grpCashBankForPartyAdvRecd.Visible = false;
            // grpFreightDetailsVeh
            this.grpFreightDetailsVeh.Name = "grpFreightDetailsVeh";
            this.grpFreightDetailsVeh.Text = "Freight Details";
            this.grpFreightDetailsVeh.Location = new System.Drawing.Point(560, 470);
            this.grpFreightDetailsVeh.Size = new System.Drawing.Size(300, 100);
            this.grpFreightDetailsVeh.Visible = false;
            // grpParty
            this.grpParty.Name = "grpParty";
            this.grpParty.Text = "Party Bill Details";
            this.grpParty.Location = new System.Drawing.Point(10, 348);
            this.grpParty.Size = new System.Drawing.Size(868, 48);
            this.Controls.Add(this.grpParty);
            // dgvConsignee
            this.dgvConsignee.Name = "dgvConsignee";
            this.dgvConsignee.Location = new System.Drawing.Point(5, 5);
            this.dgvConsignee.Size = new System.Drawing.Size(710, 220);
            this.pnlConsignee.Controls.Add(this.dgvConsignee);
            // dgvConsignor
            this.dgvConsignor.Name = "dgvConsignor";
            this.dgvConsignor.Location = new System.Drawing.Point(403, 137);
            this.dgvConsignor.Size = new System.Drawing.Size(380, 200);
            this.dgvConsignor.Visible = false;
            // dgvFromStation
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.Location = new System.Drawing.Point(400, 56);
            this.dgvFromStation.Size = new System.Drawing.Size(380, 250);
            this.dgvFromStation.Visible = false;
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.Location = new System.Drawing.Point(5, 5);
            this.dgvPartyDetails.Size = new System.Drawing.Size(710, 220);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // dgvToStation
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.Location = new System.Drawing.Point(692, 56);
            this.dgvToStation.Size = new System.Drawing.Size(380, 250);
            this.dgvToStation.Visible = false;
            // dgvToStation2
            this.dgvToStation2.Name = "dgvToStation2";
            this.dgvToStation2.Location = new System.Drawing.Point(790, 56);
            this.dgvToStation2.Size = new System.Drawing.Size(380, 250);
            this.dgvToStation2.Visible = false;
            // dgvVehicle
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.Location = new System.Drawing.Point(5, 5);
            this.dgvVehicle.Size = new System.Drawing.Size(750, 220);
            this.pnlVehicle.Controls.Add(this.dgvVehicle);
            // lblAddressVeh
            this.lblAddressVeh.Name = "lblAddressVeh";
            this.lblAddressVeh.Text = "";
            this.lblAddressVeh.Location = new System.Drawing.Point(5, 230);
            this.lblAddressVeh.Size = new System.Drawing.Size(400, 18);
            this.pnlVehicle.Controls.Add(this.lblAddressVeh);
            // lblAdvancePartyToBeDebit
            this.lblAdvancePartyToBeDebit.Name = "lblAdvancePartyToBeDebit";
            this.lblAdvancePartyToBeDebit.Text = "Adv. from Party";
            this.lblAdvancePartyToBeDebit.Location = new System.Drawing.Point(302, 297);
            this.lblAdvancePartyToBeDebit.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblAdvancePartyToBeDebit);
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.lblChallanDate.Location = new System.Drawing.Point(294, 21);
            this.lblChallanDate.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblChallanDate);
            // lblChequeDate
            this.lblChequeDate.Name = "lblChequeDate";
            this.lblChequeDate.Text = "Cheque Date";
            this.lblChequeDate.Location = new System.Drawing.Point(294, 99);
            this.lblChequeDate.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblChequeDate);
            // lblChequeDateParty
            this.lblChequeDateParty.Name = "lblChequeDateParty";
            this.lblChequeDateParty.Text = "Cheque Date";
            this.lblChequeDateParty.Location = new System.Drawing.Point(8, 73);
            this.lblChequeDateParty.Size = new System.Drawing.Size(90, 18);
            this.grpCashBankForPartyAdvRecd.Controls.Add(this.lblChequeDateParty);
            // lblChequeNo
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No.";
            this.lblChequeNo.Location = new System.Drawing.Point(6, 99);
            this.lblChequeNo.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblChequeNo);
            // lblChequeNoParty
            this.lblChequeNoParty.Name = "lblChequeNoParty";
            this.lblChequeNoParty.Text = "Cheque No.";
            this.lblChequeNoParty.Location = new System.Drawing.Point(8, 47);
            this.lblChequeNoParty.Size = new System.Drawing.Size(90, 18);
            this.grpCashBankForPartyAdvRecd.Controls.Add(this.lblChequeNoParty);
            // lblCod
            this.lblCod.Name = "lblCod";
            this.lblCod.Text = "Barrier";
            this.lblCod.Location = new System.Drawing.Point(302, 271);
            this.lblCod.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblCod);
            // lblConsignor
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Text = "Consignor";
            this.lblConsignor.Location = new System.Drawing.Point(400, 117);
            this.lblConsignor.Size = new System.Drawing.Size(75, 18);
            this.Controls.Add(this.lblConsignor);
            // lblDeduction
            this.lblDeduction.Name = "lblDeduction";
            this.lblDeduction.Text = "Deduction";
            this.lblDeduction.Location = new System.Drawing.Point(870, 99);
            this.lblDeduction.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblDeduction);
            // lblEwayBillNo
            this.lblEwayBillNo.Name = "lblEwayBillNo";
            this.lblEwayBillNo.Text = "E-Way Bill No.";
            this.lblEwayBillNo.Location = new System.Drawing.Point(594, 323);
            this.lblEwayBillNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblEwayBillNo);
            // lblExpectedDelivery
            this.lblExpectedDelivery.Name = "lblExpectedDelivery";
            this.lblExpectedDelivery.Text = "Exp. Delivery";
            this.lblExpectedDelivery.Location = new System.Drawing.Point(886, 63);
            this.lblExpectedDelivery.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblExpectedDelivery);
            // lblFreightVeh
            this.lblFreightVeh.Name = "lblFreightVeh";
            this.lblFreightVeh.Text = "Freight";
            this.lblFreightVeh.Location = new System.Drawing.Point(6, 73);
            this.lblFreightVeh.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblFreightVeh);
            // lblGrandTotal
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            this.lblGrandTotal.Location = new System.Drawing.Point(10, 297);
            this.lblGrandTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGrandTotal);
            // lblGstPaidBy
            this.lblGstPaidBy.Name = "lblGstPaidBy";
            this.lblGstPaidBy.Text = "GST Paid By";
            this.lblGstPaidBy.Location = new System.Drawing.Point(594, 63);
            this.lblGstPaidBy.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGstPaidBy);
            // lblHamali
            this.lblHamali.Name = "lblHamali";
            this.lblHamali.Text = "Hamali (Labour)";
            this.lblHamali.Location = new System.Drawing.Point(10, 245);
            this.lblHamali.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblHamali);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "";
            this.lblLedgAddress.Location = new System.Drawing.Point(5, 230);
            this.lblLedgAddress.Size = new System.Drawing.Size(400, 18);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "";
            this.lblLedgMobile.Location = new System.Drawing.Point(410, 230);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 18);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblLocal
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Text = "Local";
            this.lblLocal.Location = new System.Drawing.Point(302, 245);
            this.lblLocal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblLocal);
            // lblMobileVeh
            this.lblMobileVeh.Name = "lblMobileVeh";
            this.lblMobileVeh.Text = "";
            this.lblMobileVeh.Location = new System.Drawing.Point(410, 230);
            this.lblMobileVeh.Size = new System.Drawing.Size(300, 18);
            this.pnlVehicle.Controls.Add(this.lblMobileVeh);
            // lblModeOfTransport
            this.lblModeOfTransport.Name = "lblModeOfTransport";
            this.lblModeOfTransport.Text = "Mode of Transport";
            this.lblModeOfTransport.Location = new System.Drawing.Point(10, 89);
            this.lblModeOfTransport.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblModeOfTransport);
            // lblNoOfCase
            this.lblNoOfCase.Name = "lblNoOfCase";
            this.lblNoOfCase.Text = "No. of Case";
            this.lblNoOfCase.Location = new System.Drawing.Point(594, 193);
            this.lblNoOfCase.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblNoOfCase);
            // lblPackAndForw
            this.lblPackAndForw.Name = "lblPackAndForw";
            this.lblPackAndForw.Text = "Pack. & Forw.";
            this.lblPackAndForw.Location = new System.Drawing.Point(10, 271);
            this.lblPackAndForw.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblPackAndForw);
            // lblPartyBillNo
            this.lblPartyBillNo.Name = "lblPartyBillNo";
            this.lblPartyBillNo.Text = "Bill No.";
            this.lblPartyBillNo.Location = new System.Drawing.Point(6, 21);
            this.lblPartyBillNo.Size = new System.Drawing.Size(70, 18);
            this.grpParty.Controls.Add(this.lblPartyBillNo);
            // lblPartyComp
            this.lblPartyComp.Name = "lblPartyComp";
            this.lblPartyComp.Text = "Party";
            this.lblPartyComp.Location = new System.Drawing.Point(10, 117);
            this.lblPartyComp.Size = new System.Drawing.Size(75, 18);
            this.Controls.Add(this.lblPartyComp);
            // lblPayMode
            this.lblPayMode.Name = "lblPayMode";
            this.lblPayMode.Text = "Pay Mode";
            this.lblPayMode.Location = new System.Drawing.Point(10, 63);
            this.lblPayMode.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblPayMode);
            // lblPhoneDirectory
            this.lblPhoneDirectory.Name = "lblPhoneDirectory";
            this.lblPhoneDirectory.Text = "Phone Directory";
            this.lblPhoneDirectory.Location = new System.Drawing.Point(594, 89);
            this.lblPhoneDirectory.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblPhoneDirectory);
            // lblRemarks1
            this.lblRemarks1.Name = "lblRemarks1";
            this.lblRemarks1.Text = "Remarks 1";
            this.lblRemarks1.Location = new System.Drawing.Point(10, 323);
            this.lblRemarks1.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblRemarks1);
            // lblRemarks2
            this.lblRemarks2.Name = "lblRemarks2";
            this.lblRemarks2.Text = "Remarks 2";
            this.lblRemarks2.Location = new System.Drawing.Point(302, 323);
            this.lblRemarks2.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblRemarks2);
            // lblReverseCharge
            this.lblReverseCharge.Name = "lblReverseCharge";
            this.lblReverseCharge.Text = "Reverse Charge";
            this.lblReverseCharge.Location = new System.Drawing.Point(302, 89);
            this.lblReverseCharge.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblReverseCharge);
            // lblTds
            this.lblTds.Name = "lblTds";
            this.lblTds.Text = "TDS";
            this.lblTds.Location = new System.Drawing.Point(6, 125);
            this.lblTds.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblTds);
            // lblToStation
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Text = "To Station";
            this.lblToStation.Location = new System.Drawing.Point(594, 37);
            this.lblToStation.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblToStation);
            // lblToStation2
            this.lblToStation2.Name = "lblToStation2";
            this.lblToStation2.Text = "To Station 2";
            this.lblToStation2.Location = new System.Drawing.Point(886, 37);
            this.lblToStation2.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblToStation2);
            // lblVasuli
            this.lblVasuli.Name = "lblVasuli";
            this.lblVasuli.Text = "Vasuli";
            this.lblVasuli.Location = new System.Drawing.Point(582, 125);
            this.lblVasuli.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblVasuli);
            // lblVasuliRecdType
            this.lblVasuliRecdType.Name = "lblVasuliRecdType";
            this.lblVasuliRecdType.Text = "Vasuli Recd.";
            this.lblVasuliRecdType.Location = new System.Drawing.Point(870, 125);
            this.lblVasuliRecdType.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblVasuliRecdType);
            // lblVehicleRate
            this.lblVehicleRate.Name = "lblVehicleRate";
            this.lblVehicleRate.Text = "Vehicle Rate";
            this.lblVehicleRate.Location = new System.Drawing.Point(6, 151);
            this.lblVehicleRate.Size = new System.Drawing.Size(95, 18);
            this.GrpBoxChallan.Controls.Add(this.lblVehicleRate);
            // txtActualWeight
            this.txtActualWeight.Name = "txtActualWeight";
            this.txtActualWeight.Location = new System.Drawing.Point(108, 216);
            this.txtActualWeight.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtActualWeight);
            // txtAdvancePaid
            this.txtAdvancePaid.Name = "txtAdvancePaid";
            this.txtAdvancePaid.Location = new System.Drawing.Point(392, 70);
            this.txtAdvancePaid.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtAdvancePaid);
            // txtAdvancePartyToBeDebit
            this.txtAdvancePartyToBeDebit.Name = "txtAdvancePartyToBeDebit";
            this.txtAdvancePartyToBeDebit.Location = new System.Drawing.Point(400, 294);
            this.txtAdvancePartyToBeDebit.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.txtAdvancePartyToBeDebit);
            // txtAdvInCashOnly
            this.txtAdvInCashOnly.Name = "txtAdvInCashOnly";
            this.txtAdvInCashOnly.Location = new System.Drawing.Point(680, 70);
            this.txtAdvInCashOnly.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtAdvInCashOnly);
            // txtBalanceVeh
            this.txtBalanceVeh.Name = "txtBalanceVeh";
            this.txtBalanceVeh.Location = new System.Drawing.Point(392, 122);
            this.txtBalanceVeh.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtBalanceVeh);
            // txtBillNo
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Location = new System.Drawing.Point(79, 18);
            this.txtBillNo.Size = new System.Drawing.Size(140, 22);
            this.grpParty.Controls.Add(this.txtBillNo);
            // txtBroker
            this.txtBroker.Name = "txtBroker";
            this.txtBroker.Location = new System.Drawing.Point(104, 44);
            this.txtBroker.Size = new System.Drawing.Size(539, 22);
            this.GrpBoxChallan.Controls.Add(this.txtBroker);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(104, 18);
            this.txtChallanNo.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtChallanNo);
            // txtChargedWeight
            this.txtChargedWeight.Name = "txtChargedWeight";
            this.txtChargedWeight.Location = new System.Drawing.Point(400, 216);
            this.txtChargedWeight.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtChargedWeight);
            // txtChequeNo
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Location = new System.Drawing.Point(104, 96);
            this.txtChequeNo.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtChequeNo);
            // txtChequeNoParty
            this.txtChequeNoParty.Name = "txtChequeNoParty";
            this.txtChequeNoParty.Location = new System.Drawing.Point(101, 44);
            this.txtChequeNoParty.Size = new System.Drawing.Size(220, 22);
            this.grpCashBankForPartyAdvRecd.Controls.Add(this.txtChequeNoParty);
            // txtCod
            this.txtCod.Name = "txtCod";
            this.txtCod.Location = new System.Drawing.Point(400, 268);
            this.txtCod.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtCod);
            // txtConsignee
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Location = new System.Drawing.Point(868, 114);
            this.txtConsignee.Size = new System.Drawing.Size(300, 22);
            this.Controls.Add(this.txtConsignee);
            // txtConsignor
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.Location = new System.Drawing.Point(478, 114);
            this.txtConsignor.Size = new System.Drawing.Size(300, 22);
            this.Controls.Add(this.txtConsignor);
            // txtContainerNo
            this.txtContainerNo.Name = "txtContainerNo";
            this.txtContainerNo.Location = new System.Drawing.Point(984, 320);
            this.txtContainerNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtContainerNo);
            // txtDeduction
            this.txtDeduction.Name = "txtDeduction";
            this.txtDeduction.Location = new System.Drawing.Point(968, 96);
            this.txtDeduction.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtDeduction);
            // txtDoorDelivery
            this.txtDoorDelivery.Name = "txtDoorDelivery";
            this.txtDoorDelivery.Location = new System.Drawing.Point(984, 242);
            this.txtDoorDelivery.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtDoorDelivery);
            // txtEWayBillNo
            this.txtEWayBillNo.Name = "txtEWayBillNo";
            this.txtEWayBillNo.Location = new System.Drawing.Point(692, 320);
            this.txtEWayBillNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtEWayBillNo);
            // txtFeul
            this.txtFeul.Name = "txtFeul";
            this.txtFeul.Location = new System.Drawing.Point(680, 96);
            this.txtFeul.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtFeul);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(984, 216);
            this.txtFreight.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtFreight);
            // txtFreightVeh
            this.txtFreightVeh.Name = "txtFreightVeh";
            this.txtFreightVeh.Location = new System.Drawing.Point(104, 70);
            this.txtFreightVeh.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtFreightVeh);
            // txtFromStation
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Location = new System.Drawing.Point(400, 34);
            this.txtFromStation.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtFromStation);
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(108, 294);
            this.txtGrandTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtGrandTotal);
            // txtGRNo
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Location = new System.Drawing.Point(984, 8);
            this.txtGRNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtGRNo);
            // txtHamali
            this.txtHamali.Name = "txtHamali";
            this.txtHamali.Location = new System.Drawing.Point(108, 242);
            this.txtHamali.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtHamali);
            // txtLocal
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Location = new System.Drawing.Point(400, 242);
            this.txtLocal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtLocal);
            // txtLrCharges
            this.txtLrCharges.Name = "txtLrCharges";
            this.txtLrCharges.Location = new System.Drawing.Point(692, 242);
            this.txtLrCharges.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtLrCharges);
            // txtNoOfCase
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Location = new System.Drawing.Point(692, 190);
            this.txtNoOfCase.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtNoOfCase);
            // txtPackAndForwrd
            this.txtPackAndForwrd.Name = "txtPackAndForwrd";
            this.txtPackAndForwrd.Location = new System.Drawing.Point(108, 268);
            this.txtPackAndForwrd.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtPackAndForwrd);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(88, 114);
            this.txtParty.Size = new System.Drawing.Size(300, 22);
            this.Controls.Add(this.txtParty);
            // txtPartyBillValue
            this.txtPartyBillValue.Name = "txtPartyBillValue";
            this.txtPartyBillValue.Location = new System.Drawing.Point(727, 18);
            this.txtPartyBillValue.Size = new System.Drawing.Size(140, 22);
            this.grpParty.Controls.Add(this.txtPartyBillValue);
            // txtPartyRefNo
            this.txtPartyRefNo.Name = "txtPartyRefNo";
            this.txtPartyRefNo.Location = new System.Drawing.Point(511, 18);
            this.txtPartyRefNo.Size = new System.Drawing.Size(140, 22);
            this.grpParty.Controls.Add(this.txtPartyRefNo);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(692, 216);
            this.txtRate.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtRate);
            // txtRateVeh
            this.txtRateVeh.Name = "txtRateVeh";
            this.txtRateVeh.Location = new System.Drawing.Point(101, 70);
            this.txtRateVeh.Size = new System.Drawing.Size(180, 22);
            this.grpFreightDetailsVeh.Controls.Add(this.txtRateVeh);
            // txtRemark1
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Location = new System.Drawing.Point(108, 320);
            this.txtRemark1.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtRemark1);
            // txtRemark2
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Location = new System.Drawing.Point(400, 320);
            this.txtRemark2.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtRemark2);
            // txtSealNo
            this.txtSealNo.Name = "txtSealNo";
            this.txtSealNo.Location = new System.Drawing.Point(984, 346);
            this.txtSealNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtSealNo);
            // txtSerial
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Location = new System.Drawing.Point(10, 8);
            this.txtSerial.Size = new System.Drawing.Size(40, 22);
            this.txtSerial.Visible = false;
            this.Controls.Add(this.txtSerial);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(6, 18);
            this.txtSno.Size = new System.Drawing.Size(40, 22);
            this.txtSno.Visible = false;
            this.GrpBoxChallan.Controls.Add(this.txtSno);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(1087, 268);
            this.txtTax.Size = new System.Drawing.Size(82, 22);
            this.Controls.Add(this.txtTax);
            // txtTDS
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Location = new System.Drawing.Point(207, 122);
            this.txtTDS.Size = new System.Drawing.Size(82, 22);
            this.GrpBoxChallan.Controls.Add(this.txtTDS);
            // txtToStation
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Location = new System.Drawing.Point(692, 34);
            this.txtToStation.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtToStation);
            // txtToStation2
            this.txtToStation2.Name = "txtToStation2";
            this.txtToStation2.Location = new System.Drawing.Point(984, 34);
            this.txtToStation2.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtToStation2);
            // txtTotal
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Location = new System.Drawing.Point(692, 268);
            this.txtTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtTotal);
            // txtVasuli
            this.txtVasuli.Name = "txtVasuli";
            this.txtVasuli.Location = new System.Drawing.Point(680, 122);
            this.txtVasuli.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtVasuli);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(680, 18);
            this.txtVehicleNo.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtVehicleNo);
            // txtVehicleRate
            this.txtVehicleRate.Name = "txtVehicleRate";
            this.txtVehicleRate.Location = new System.Drawing.Point(104, 148);
            this.txtVehicleRate.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.txtVehicleRate);
            // txtWeightVeh
            this.txtWeightVeh.Name = "txtWeightVeh";
            this.txtWeightVeh.Location = new System.Drawing.Point(101, 44);
            this.txtWeightVeh.Size = new System.Drawing.Size(180, 22);
            this.grpFreightDetailsVeh.Controls.Add(this.txtWeightVeh);
            // cbBaseOnVeh
            this.cbBaseOnVeh.Name = "cbBaseOnVeh";
            this.cbBaseOnVeh.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBaseOnVeh.Location = new System.Drawing.Point(101, 18);
            this.cbBaseOnVeh.Size = new System.Drawing.Size(180, 22);
            this.grpFreightDetailsVeh.Controls.Add(this.cbBaseOnVeh);
            // cbBillingOn
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBillingOn.Location = new System.Drawing.Point(984, 190);
            this.cbBillingOn.Size = new System.Drawing.Size(102, 22);
            this.Controls.Add(this.cbBillingOn);
            // cbBookingNo
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Location = new System.Drawing.Point(400, 8);
            this.cbBookingNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbBookingNo);
            // cbCashBank
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Location = new System.Drawing.Point(968, 70);
            this.cbCashBank.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.cbCashBank);
            // cbCashBankPartyAdvRecd
            this.cbCashBankPartyAdvRecd.Name = "cbCashBankPartyAdvRecd";
            this.cbCashBankPartyAdvRecd.Location = new System.Drawing.Point(101, 18);
            this.cbCashBankPartyAdvRecd.Size = new System.Drawing.Size(220, 22);
            this.grpCashBankForPartyAdvRecd.Controls.Add(this.cbCashBankPartyAdvRecd);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(108, 190);
            this.cbCategory.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbCategory);
            // cbDeliveryMode
            this.cbDeliveryMode.Name = "cbDeliveryMode";
            this.cbDeliveryMode.Items.AddRange(new object[] { "Godown", "Door" });
            this.cbDeliveryMode.Location = new System.Drawing.Point(400, 60);
            this.cbDeliveryMode.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbDeliveryMode);
            // cbModeOfTransport
            this.cbModeOfTransport.Name = "cbModeOfTransport";
            this.cbModeOfTransport.Location = new System.Drawing.Point(108, 86);
            this.cbModeOfTransport.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbModeOfTransport);
            // cbPayMode
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Items.AddRange(new object[] { "To Be Billed", "To Pay", "Paid" });
            this.cbPayMode.Location = new System.Drawing.Point(108, 60);
            this.cbPayMode.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbPayMode);
            // cbPhoneDirectory
            this.cbPhoneDirectory.Name = "cbPhoneDirectory";
            this.cbPhoneDirectory.Location = new System.Drawing.Point(692, 86);
            this.cbPhoneDirectory.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbPhoneDirectory);
            // cbReverseCharge
            this.cbReverseCharge.Name = "cbReverseCharge";
            this.cbReverseCharge.Items.AddRange(new object[] { "No", "Yes" });
            this.cbReverseCharge.Location = new System.Drawing.Point(400, 86);
            this.cbReverseCharge.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbReverseCharge);
            // cbServiceTaxPaidBy
            this.cbServiceTaxPaidBy.Name = "cbServiceTaxPaidBy";
            this.cbServiceTaxPaidBy.Items.AddRange(new object[] { "Consignor", "Consignee", "Transporter" });
            this.cbServiceTaxPaidBy.Location = new System.Drawing.Point(692, 60);
            this.cbServiceTaxPaidBy.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbServiceTaxPaidBy);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(984, 268);
            this.cbTax.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.cbTax);
            // cbTDS
            this.cbTDS.Name = "cbTDS";
            this.cbTDS.Location = new System.Drawing.Point(104, 122);
            this.cbTDS.Size = new System.Drawing.Size(100, 22);
            this.GrpBoxChallan.Controls.Add(this.cbTDS);
            // cbType
            this.cbType.Name = "cbType";
            this.cbType.Items.AddRange(new object[] { "Full", "Partial" });
            this.cbType.Location = new System.Drawing.Point(108, 8);
            this.cbType.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbType);
            // cbTypeImpExpReg
            this.cbTypeImpExpReg.Name = "cbTypeImpExpReg";
            this.cbTypeImpExpReg.Items.AddRange(new object[] { "Import", "Export", "Regular" });
            this.cbTypeImpExpReg.Location = new System.Drawing.Point(692, 294);
            this.cbTypeImpExpReg.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbTypeImpExpReg);
            // cbUnit
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Location = new System.Drawing.Point(400, 190);
            this.cbUnit.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbUnit);
            // cbVasuliRecdType
            this.cbVasuliRecdType.Name = "cbVasuliRecdType";
            this.cbVasuliRecdType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbVasuliRecdType.Location = new System.Drawing.Point(968, 122);
            this.cbVasuliRecdType.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.cbVasuliRecdType);
            // cbVehicle
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Location = new System.Drawing.Point(968, 18);
            this.cbVehicle.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.cbVehicle);
            // dtpBillDate
            this.dtpBillDate.Name = "dtpBillDate";
            this.dtpBillDate.Location = new System.Drawing.Point(295, 18);
            this.dtpBillDate.Size = new System.Drawing.Size(140, 22);
            this.grpParty.Controls.Add(this.dtpBillDate);
            // dtpBookingDate
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Location = new System.Drawing.Point(692, 8);
            this.dtpBookingDate.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpBookingDate);
            // dtpChallan
            this.dtpChallan.Name = "dtpChallan";
            this.dtpChallan.Location = new System.Drawing.Point(392, 18);
            this.dtpChallan.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.dtpChallan);
            // dtpCheque
            this.dtpCheque.Name = "dtpCheque";
            this.dtpCheque.Location = new System.Drawing.Point(392, 96);
            this.dtpCheque.Size = new System.Drawing.Size(185, 22);
            this.GrpBoxChallan.Controls.Add(this.dtpCheque);
            // dtpChequeParty
            this.dtpChequeParty.Name = "dtpChequeParty";
            this.dtpChequeParty.Location = new System.Drawing.Point(101, 70);
            this.dtpChequeParty.Size = new System.Drawing.Size(220, 22);
            this.grpCashBankForPartyAdvRecd.Controls.Add(this.dtpChequeParty);
            // dtpDelevery
            this.dtpDelevery.Name = "dtpDelevery";
            this.dtpDelevery.Location = new System.Drawing.Point(984, 60);
            this.dtpDelevery.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpDelevery);
            // dtpGRDate
            this.dtpGRDate.Name = "dtpGRDate";
            this.dtpGRDate.Location = new System.Drawing.Point(108, 34);
            this.dtpGRDate.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpGRDate);
            // chbFromPurcchaseNotEffectInLedger
            this.chbFromPurcchaseNotEffectInLedger.Name = "chbFromPurcchaseNotEffectInLedger";
            this.chbFromPurcchaseNotEffectInLedger.Text = "From Purchase (No Ledger Effect)";
            this.chbFromPurcchaseNotEffectInLedger.Location = new System.Drawing.Point(392, 148);
            this.chbFromPurcchaseNotEffectInLedger.Size = new System.Drawing.Size(400, 22);
            this.GrpBoxChallan.Controls.Add(this.chbFromPurcchaseNotEffectInLedger);
            // chkCCAttached
            this.chkCCAttached.Name = "chkCCAttached";
            this.chkCCAttached.Text = "C.C. Attached";
            this.chkCCAttached.Location = new System.Drawing.Point(984, 86);
            this.chkCCAttached.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.chkCCAttached);
            // rtbBrokerDetails
            this.rtbBrokerDetails.Name = "rtbBrokerDetails";
            this.rtbBrokerDetails.Location = new System.Drawing.Point(680, 44);
            this.rtbBrokerDetails.Size = new System.Drawing.Size(473, 22);
            this.GrpBoxChallan.Controls.Add(this.rtbBrokerDetails);
            // rtbConsigneeDetails
            this.rtbConsigneeDetails.Name = "rtbConsigneeDetails";
            this.rtbConsigneeDetails.Location = new System.Drawing.Point(868, 139);
            this.rtbConsigneeDetails.Size = new System.Drawing.Size(300, 44);
            this.Controls.Add(this.rtbConsigneeDetails);
            // rtbConsignorDetails
            this.rtbConsignorDetails.Name = "rtbConsignorDetails";
            this.rtbConsignorDetails.Location = new System.Drawing.Point(478, 139);
            this.rtbConsignorDetails.Size = new System.Drawing.Size(300, 44);
            this.Controls.Add(this.rtbConsignorDetails);
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(88, 139);
            this.rtbPartyDetails.Size = new System.Drawing.Size(300, 44);
            this.Controls.Add(this.rtbPartyDetails);
            // btnAddForBankOrCashForPartyAdvRecd
            this.btnAddForBankOrCashForPartyAdvRecd.Name = "btnAddForBankOrCashForPartyAdvRecd";
            this.btnAddForBankOrCashForPartyAdvRecd.Text = "Cash/Bank";
            this.btnAddForBankOrCashForPartyAdvRecd.Location = new System.Drawing.Point(503, 294);
            this.btnAddForBankOrCashForPartyAdvRecd.Size = new System.Drawing.Size(82, 22);
            this.Controls.Add(this.btnAddForBankOrCashForPartyAdvRecd);
            // btnAddForCategories
            this.btnAddForCategories.Name = "btnAddForCategories";
            this.btnAddForCategories.Text = "Categories";
            this.btnAddForCategories.Location = new System.Drawing.Point(1064, 190);
            this.btnAddForCategories.Size = new System.Drawing.Size(105, 22);
            this.Controls.Add(this.btnAddForCategories);
            // btnAddForChallanDetails
            this.btnAddForChallanDetails.Name = "btnAddForChallanDetails";
            this.btnAddForChallanDetails.Text = "Freight";
            this.btnAddForChallanDetails.Location = new System.Drawing.Point(618, 44);
            this.btnAddForChallanDetails.Size = new System.Drawing.Size(60, 22);
            this.GrpBoxChallan.Controls.Add(this.btnAddForChallanDetails);
            // btnAddImportDetaails
            this.btnAddImportDetaails.Name = "btnAddImportDetaails";
            this.btnAddImportDetaails.Text = "Import Details";
            this.btnAddImportDetaails.Location = new System.Drawing.Point(984, 294);
            this.btnAddImportDetaails.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.btnAddImportDetaails);
            // rectangleShapeVeh
            this.rectangleShapeVeh.Name = "rectangleShapeVeh";
            this.rectangleShapeVeh.Location = new System.Drawing.Point(6, 172);
            this.rectangleShapeVeh.Size = new System.Drawing.Size(283, 2);
            this.GrpBoxChallan.Controls.Add(this.rectangleShapeVeh);
            this.txtFromStation.Enter += new System.EventHandler(this.txtFromStation_Enter);
            this.txtFromStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromStation_KeyDown);
            this.txtFromStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFromStation_KeyPress);
            this.txtFromStation.TextChanged += new System.EventHandler(this.txtFromStation_TextChanged);
            this.dgvFromStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFromStation_KeyDown);
            this.dgvFromStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvFromStation_KeyPress);
            this.dgvFromStation.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFromStation_RowEnter);
            this.txtToStation.Enter += new System.EventHandler(this.txtToStation_Enter);
            this.txtToStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToStation_KeyDown);
            this.txtToStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtToStation_KeyPress);
            this.txtToStation.TextChanged += new System.EventHandler(this.txtToStation_TextChanged);
            this.dgvToStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvToStation_KeyDown);
            this.dgvToStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvToStation_KeyPress);
            this.dgvToStation.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvToStation_RowEnter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmTptBookingDocket_KeyPress);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.dgvPartyDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyDetails_KeyDown);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.cbUnit.Leave += new System.EventHandler(this.cbUnit_Leave);
            this.btnAddForChallanDetails.Click += new System.EventHandler(this.btnAddForChallanDetails_Click);
            this.txtRateVeh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRateVeh_KeyDown);
            this.cbTDS.SelectedIndexChanged += new System.EventHandler(this.cbTDS_SelectedIndexChanged);
            this.cbTDS.Leave += new System.EventHandler(this.cbTDS_Leave);
            this.cbCategory.Leave += new System.EventHandler(this.cbCategory_Leave);
            this.cbCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCategory_KeyDown);
            this.btnAddForCategories.Click += new System.EventHandler(this.btnAddForCategories_Click);
            this.btnAddForBankOrCashForPartyAdvRecd.Click += new System.EventHandler(this.btnAddForBankOrCashForPartyAdvRecd_Click);
            this.cbCashBankPartyAdvRecd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCashBankPartyAdvRecd_KeyDown);
            this.cbCashBankPartyAdvRecd.SelectedIndexChanged += new System.EventHandler(this.cbCashBankPartyAdvRecd_SelectedIndexChanged);
            this.dtpChequeParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpChequeParty_KeyDown);
            this.Load += new System.EventHandler(this.frmTptBookingDocket_Load);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.cbBillingOn.SelectedIndexChanged += new System.EventHandler(this.cbBillingOn_SelectedIndexChanged);
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRate_KeyDown);
            this.cbTax.SelectedIndexChanged += new System.EventHandler(this.cbTax_SelectedIndexChanged);
            this.cbTax.Leave += new System.EventHandler(this.cbTax_Leave);
            this.cbBookingNo.Leave += new System.EventHandler(this.cbBookingNo_Leave);
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.txtVehicleNo.Enter += new System.EventHandler(this.txtVehicleNo_Enter);
            this.txtVehicleNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVehicleNo_KeyDown);
            this.txtVehicleNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVehicleNo_KeyPress);
            this.txtVehicleNo.TextChanged += new System.EventHandler(this.txtVehicleNo_TextChanged);
            this.dgvVehicle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvVehicle_KeyPress);
            this.dgvVehicle.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVehicle_RowEnter);
            this.cbCashBank.SelectedIndexChanged += new System.EventHandler(this.cbCashBank_SelectedIndexChanged);
            this.dtpBookingDate.Leave += new System.EventHandler(this.dtpBookingDate_Leave);
            this.txtGRNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGRNo_KeyPress);
            this.dgvVehicle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehicle_KeyDown);
            this.txtConsignee.Enter += new System.EventHandler(this.txtConsignee_Enter);
            this.txtConsignee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsignee_KeyDown);
            this.txtConsignee.TextChanged += new System.EventHandler(this.txtConsignee_TextChanged);
            this.txtConsignee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbConsignee_KeyPress);
            this.txtConsignor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbConsignor_KeyPress);
            this.dgvConsignee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvConsignee_KeyDown);
            this.dgvConsignee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvConsignee_KeyPress);
            this.dgvConsignee.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConsignee_RowEnter);
            this.txtFreight.Leave += new System.EventHandler(this.txt_Leave);
            this.txtFreight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtHamali.Leave += new System.EventHandler(this.txt_Leave);
            this.txtHamali.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtLocal.Leave += new System.EventHandler(this.txt_Leave);
            this.txtLocal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtLrCharges.Leave += new System.EventHandler(this.txt_Leave);
            this.txtLrCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtDoorDelivery.Leave += new System.EventHandler(this.txt_Leave);
            this.txtDoorDelivery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtPackAndForwrd.Leave += new System.EventHandler(this.txt_Leave);
            this.txtPackAndForwrd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtCod.Leave += new System.EventHandler(this.txt_Leave);
            this.txtCod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtActualWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress_WeightType);
            this.txtChargedWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress_WeightType);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress_RateType);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1180, 675);
            this.Name = "frmTptBookingDocket";
            this.Text = "GR Entry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
