namespace DRATAVIO
{
    // InitializeComponent written for this form (its designer file was missing): each control the
    // code declares or uses, laid out plainly, events wired to the handlers that exist.
    partial class frmTptBookingDocket
    {
        private System.ComponentModel.IContainer components = null;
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
            this.SuspendLayout();
            // pnlBroker
            this.pnlBroker.Name = "pnlBroker";
            this.pnlBroker.Location = new System.Drawing.Point(10, 696);
            this.pnlBroker.Size = new System.Drawing.Size(190, 24);
            this.Controls.Add(this.pnlBroker);
            // pnlConsignee
            this.pnlConsignee.Name = "pnlConsignee";
            this.pnlConsignee.Location = new System.Drawing.Point(210, 696);
            this.pnlConsignee.Size = new System.Drawing.Size(800, 260);
            this.Controls.Add(this.pnlConsignee);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(410, 696);
            this.pnlLedger.Size = new System.Drawing.Size(800, 260);
            this.Controls.Add(this.pnlLedger);
            // pnlVehicle
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Location = new System.Drawing.Point(610, 696);
            this.pnlVehicle.Size = new System.Drawing.Size(800, 260);
            this.Controls.Add(this.pnlVehicle);
            // GrpBoxChallan
            this.GrpBoxChallan.Name = "GrpBoxChallan";
            this.GrpBoxChallan.Text = "Box Challan";
            this.GrpBoxChallan.Location = new System.Drawing.Point(810, 696);
            this.GrpBoxChallan.Size = new System.Drawing.Size(190, 24);
            this.Controls.Add(this.GrpBoxChallan);
            // grpCashBankForPartyAdvRecd
            this.grpCashBankForPartyAdvRecd.Name = "grpCashBankForPartyAdvRecd";
            this.grpCashBankForPartyAdvRecd.Text = "Cash Bank For Party Adv Recd";
            this.grpCashBankForPartyAdvRecd.Location = new System.Drawing.Point(10, 726);
            this.grpCashBankForPartyAdvRecd.Size = new System.Drawing.Size(190, 24);
            this.Controls.Add(this.grpCashBankForPartyAdvRecd);
            // grpFreightDetailsVeh
            this.grpFreightDetailsVeh.Name = "grpFreightDetailsVeh";
            this.grpFreightDetailsVeh.Text = "Freight Details Veh";
            this.grpFreightDetailsVeh.Location = new System.Drawing.Point(210, 726);
            this.grpFreightDetailsVeh.Size = new System.Drawing.Size(190, 24);
            this.Controls.Add(this.grpFreightDetailsVeh);
            // grpParty
            this.grpParty.Name = "grpParty";
            this.grpParty.Text = "Party";
            this.grpParty.Location = new System.Drawing.Point(410, 726);
            this.grpParty.Size = new System.Drawing.Size(190, 24);
            this.Controls.Add(this.grpParty);
            // dgvConsignee
            this.dgvConsignee.Name = "dgvConsignee";
            this.dgvConsignee.Location = new System.Drawing.Point(5, 5);
            this.dgvConsignee.Size = new System.Drawing.Size(790, 220);
            this.pnlConsignee.Controls.Add(this.dgvConsignee);
            // dgvConsignor
            this.dgvConsignor.Name = "dgvConsignor";
            this.dgvConsignor.Location = new System.Drawing.Point(610, 726);
            this.dgvConsignor.Size = new System.Drawing.Size(190, 120);
            this.Controls.Add(this.dgvConsignor);
            // dgvFromStation
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.Location = new System.Drawing.Point(810, 726);
            this.dgvFromStation.Size = new System.Drawing.Size(190, 120);
            this.Controls.Add(this.dgvFromStation);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.Location = new System.Drawing.Point(5, 5);
            this.dgvPartyDetails.Size = new System.Drawing.Size(790, 220);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // dgvToStation
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.Location = new System.Drawing.Point(10, 756);
            this.dgvToStation.Size = new System.Drawing.Size(190, 120);
            this.Controls.Add(this.dgvToStation);
            // dgvToStation2
            this.dgvToStation2.Name = "dgvToStation2";
            this.dgvToStation2.Location = new System.Drawing.Point(210, 756);
            this.dgvToStation2.Size = new System.Drawing.Size(190, 120);
            this.Controls.Add(this.dgvToStation2);
            // dgvVehicle
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.Location = new System.Drawing.Point(5, 5);
            this.dgvVehicle.Size = new System.Drawing.Size(790, 220);
            this.pnlVehicle.Controls.Add(this.dgvVehicle);
            // lblAddressVeh
            this.lblAddressVeh.Name = "lblAddressVeh";
            this.lblAddressVeh.Text = "Address Veh";
            this.lblAddressVeh.Location = new System.Drawing.Point(5, 232);
            this.lblAddressVeh.Size = new System.Drawing.Size(160, 22);
            this.pnlVehicle.Controls.Add(this.lblAddressVeh);
            // lblAdvancePartyToBeDebit
            this.lblAdvancePartyToBeDebit.Name = "lblAdvancePartyToBeDebit";
            this.lblAdvancePartyToBeDebit.Text = "Advance Party To Be Debit";
            this.lblAdvancePartyToBeDebit.Location = new System.Drawing.Point(370, 221);
            this.lblAdvancePartyToBeDebit.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblAdvancePartyToBeDebit);
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.lblChallanDate.Location = new System.Drawing.Point(10, 65);
            this.lblChallanDate.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChallanDate);
            // lblChequeDate
            this.lblChequeDate.Name = "lblChequeDate";
            this.lblChequeDate.Text = "Cheque Date";
            this.lblChequeDate.Location = new System.Drawing.Point(730, 377);
            this.lblChequeDate.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChequeDate);
            // lblChequeDateParty
            this.lblChequeDateParty.Name = "lblChequeDateParty";
            this.lblChequeDateParty.Text = "Cheque Date Party";
            this.lblChequeDateParty.Location = new System.Drawing.Point(730, 559);
            this.lblChequeDateParty.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChequeDateParty);
            // lblChequeNo
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No";
            this.lblChequeNo.Location = new System.Drawing.Point(730, 351);
            this.lblChequeNo.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChequeNo);
            // lblChequeNoParty
            this.lblChequeNoParty.Name = "lblChequeNoParty";
            this.lblChequeNoParty.Text = "Cheque No Party";
            this.lblChequeNoParty.Location = new System.Drawing.Point(730, 221);
            this.lblChequeNoParty.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChequeNoParty);
            // lblCod
            this.lblCod.Name = "lblCod";
            this.lblCod.Text = "Cod";
            this.lblCod.Location = new System.Drawing.Point(10, 507);
            this.lblCod.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblCod);
            // lblConsignor
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Text = "Consignor";
            this.lblConsignor.Location = new System.Drawing.Point(10, 663);
            this.lblConsignor.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblConsignor);
            // lblDeduction
            this.lblDeduction.Name = "lblDeduction";
            this.lblDeduction.Text = "Deduction";
            this.lblDeduction.Location = new System.Drawing.Point(730, 507);
            this.lblDeduction.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblDeduction);
            // lblEwayBillNo
            this.lblEwayBillNo.Name = "lblEwayBillNo";
            this.lblEwayBillNo.Text = "Eway Bill No";
            this.lblEwayBillNo.Location = new System.Drawing.Point(370, 325);
            this.lblEwayBillNo.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblEwayBillNo);
            // lblExpectedDelivery
            this.lblExpectedDelivery.Name = "lblExpectedDelivery";
            this.lblExpectedDelivery.Text = "Expected Delivery";
            this.lblExpectedDelivery.Location = new System.Drawing.Point(1090, 169);
            this.lblExpectedDelivery.Size = new System.Drawing.Size(340, 22);
            this.Controls.Add(this.lblExpectedDelivery);
            // lblFreightVeh
            this.lblFreightVeh.Name = "lblFreightVeh";
            this.lblFreightVeh.Text = "Freight Veh";
            this.lblFreightVeh.Location = new System.Drawing.Point(10, 351);
            this.lblFreightVeh.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblFreightVeh);
            // lblGrandTotal
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            this.lblGrandTotal.Location = new System.Drawing.Point(10, 585);
            this.lblGrandTotal.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblGrandTotal);
            // lblGstPaidBy
            this.lblGstPaidBy.Name = "lblGstPaidBy";
            this.lblGstPaidBy.Text = "Gst Paid By";
            this.lblGstPaidBy.Location = new System.Drawing.Point(1090, 195);
            this.lblGstPaidBy.Size = new System.Drawing.Size(340, 22);
            this.Controls.Add(this.lblGstPaidBy);
            // lblHamali
            this.lblHamali.Name = "lblHamali";
            this.lblHamali.Text = "Hamali";
            this.lblHamali.Location = new System.Drawing.Point(10, 377);
            this.lblHamali.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblHamali);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "Ledg Address";
            this.lblLedgAddress.Location = new System.Drawing.Point(5, 232);
            this.lblLedgAddress.Size = new System.Drawing.Size(160, 22);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "Ledg Mobile";
            this.lblLedgMobile.Location = new System.Drawing.Point(305, 232);
            this.lblLedgMobile.Size = new System.Drawing.Size(160, 22);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblLocal
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Text = "Local";
            this.lblLocal.Location = new System.Drawing.Point(10, 403);
            this.lblLocal.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblLocal);
            // lblMobileVeh
            this.lblMobileVeh.Name = "lblMobileVeh";
            this.lblMobileVeh.Text = "Mobile Veh";
            this.lblMobileVeh.Location = new System.Drawing.Point(305, 232);
            this.lblMobileVeh.Size = new System.Drawing.Size(160, 22);
            this.pnlVehicle.Controls.Add(this.lblMobileVeh);
            // lblModeOfTransport
            this.lblModeOfTransport.Name = "lblModeOfTransport";
            this.lblModeOfTransport.Text = "Mode Of Transport";
            this.lblModeOfTransport.Location = new System.Drawing.Point(10, 247);
            this.lblModeOfTransport.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblModeOfTransport);
            // lblNoOfCase
            this.lblNoOfCase.Name = "lblNoOfCase";
            this.lblNoOfCase.Text = "No Of Case";
            this.lblNoOfCase.Location = new System.Drawing.Point(370, 429);
            this.lblNoOfCase.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblNoOfCase);
            // lblPackAndForw
            this.lblPackAndForw.Name = "lblPackAndForw";
            this.lblPackAndForw.Text = "Pack And Forw";
            this.lblPackAndForw.Location = new System.Drawing.Point(10, 481);
            this.lblPackAndForw.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblPackAndForw);
            // lblPartyBillNo
            this.lblPartyBillNo.Name = "lblPartyBillNo";
            this.lblPartyBillNo.Text = "Party Bill No";
            this.lblPartyBillNo.Location = new System.Drawing.Point(1090, 221);
            this.lblPartyBillNo.Size = new System.Drawing.Size(340, 22);
            this.Controls.Add(this.lblPartyBillNo);
            // lblPartyComp
            this.lblPartyComp.Name = "lblPartyComp";
            this.lblPartyComp.Text = "Party Comp";
            this.lblPartyComp.Location = new System.Drawing.Point(1090, 247);
            this.lblPartyComp.Size = new System.Drawing.Size(340, 22);
            this.Controls.Add(this.lblPartyComp);
            // lblPayMode
            this.lblPayMode.Name = "lblPayMode";
            this.lblPayMode.Text = "Pay Mode";
            this.lblPayMode.Location = new System.Drawing.Point(370, 403);
            this.lblPayMode.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblPayMode);
            // lblPhoneDirectory
            this.lblPhoneDirectory.Name = "lblPhoneDirectory";
            this.lblPhoneDirectory.Text = "Phone Directory";
            this.lblPhoneDirectory.Location = new System.Drawing.Point(10, 195);
            this.lblPhoneDirectory.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblPhoneDirectory);
            // lblRemarks1
            this.lblRemarks1.Name = "lblRemarks1";
            this.lblRemarks1.Text = "Remarks1";
            this.lblRemarks1.Location = new System.Drawing.Point(1090, 273);
            this.lblRemarks1.Size = new System.Drawing.Size(340, 22);
            this.Controls.Add(this.lblRemarks1);
            // lblRemarks2
            this.lblRemarks2.Name = "lblRemarks2";
            this.lblRemarks2.Text = "Remarks2";
            this.lblRemarks2.Location = new System.Drawing.Point(1090, 299);
            this.lblRemarks2.Size = new System.Drawing.Size(340, 22);
            this.Controls.Add(this.lblRemarks2);
            // lblReverseCharge
            this.lblReverseCharge.Name = "lblReverseCharge";
            this.lblReverseCharge.Text = "Reverse Charge";
            this.lblReverseCharge.Location = new System.Drawing.Point(730, 195);
            this.lblReverseCharge.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblReverseCharge);
            // lblTds
            this.lblTds.Name = "lblTds";
            this.lblTds.Text = "Tds";
            this.lblTds.Location = new System.Drawing.Point(730, 533);
            this.lblTds.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblTds);
            // lblToStation
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Text = "To Station";
            this.lblToStation.Location = new System.Drawing.Point(10, 637);
            this.lblToStation.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblToStation);
            // lblToStation2
            this.lblToStation2.Name = "lblToStation2";
            this.lblToStation2.Text = "To Station2";
            this.lblToStation2.Location = new System.Drawing.Point(730, 637);
            this.lblToStation2.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblToStation2);
            // lblVasuli
            this.lblVasuli.Name = "lblVasuli";
            this.lblVasuli.Text = "Vasuli";
            this.lblVasuli.Location = new System.Drawing.Point(730, 299);
            this.lblVasuli.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblVasuli);
            // lblVasuliRecdType
            this.lblVasuliRecdType.Name = "lblVasuliRecdType";
            this.lblVasuliRecdType.Text = "Vasuli Recd Type";
            this.lblVasuliRecdType.Location = new System.Drawing.Point(370, 247);
            this.lblVasuliRecdType.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblVasuliRecdType);
            // lblVehicleRate
            this.lblVehicleRate.Name = "lblVehicleRate";
            this.lblVehicleRate.Text = "Vehicle Rate";
            this.lblVehicleRate.Location = new System.Drawing.Point(370, 533);
            this.lblVehicleRate.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblVehicleRate);
            // txtActualWeight
            this.txtActualWeight.Name = "txtActualWeight";
            this.txtActualWeight.Location = new System.Drawing.Point(515, 478);
            this.txtActualWeight.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtActualWeight);
            // txtAdvancePaid
            this.txtAdvancePaid.Name = "txtAdvancePaid";
            this.txtAdvancePaid.Location = new System.Drawing.Point(515, 88);
            this.txtAdvancePaid.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtAdvancePaid);
            // txtAdvancePartyToBeDebit
            this.txtAdvancePartyToBeDebit.Name = "txtAdvancePartyToBeDebit";
            this.txtAdvancePartyToBeDebit.Location = new System.Drawing.Point(515, 218);
            this.txtAdvancePartyToBeDebit.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtAdvancePartyToBeDebit);
            // txtAdvInCashOnly
            this.txtAdvInCashOnly.Name = "txtAdvInCashOnly";
            this.txtAdvInCashOnly.Location = new System.Drawing.Point(515, 114);
            this.txtAdvInCashOnly.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtAdvInCashOnly);
            // txtBalanceVeh
            this.txtBalanceVeh.Name = "txtBalanceVeh";
            this.txtBalanceVeh.Location = new System.Drawing.Point(875, 608);
            this.txtBalanceVeh.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtBalanceVeh);
            // txtBillNo
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Location = new System.Drawing.Point(515, 322);
            this.txtBillNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtBillNo);
            // txtBroker
            this.txtBroker.Name = "txtBroker";
            this.txtBroker.Location = new System.Drawing.Point(515, 62);
            this.txtBroker.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtBroker);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(515, 634);
            this.txtChallanNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtChallanNo);
            // txtChargedWeight
            this.txtChargedWeight.Name = "txtChargedWeight";
            this.txtChargedWeight.Location = new System.Drawing.Point(515, 504);
            this.txtChargedWeight.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtChargedWeight);
            // txtChequeNo
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Location = new System.Drawing.Point(875, 348);
            this.txtChequeNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtChequeNo);
            // txtChequeNoParty
            this.txtChequeNoParty.Name = "txtChequeNoParty";
            this.txtChequeNoParty.Location = new System.Drawing.Point(875, 218);
            this.txtChequeNoParty.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtChequeNoParty);
            // txtCod
            this.txtCod.Name = "txtCod";
            this.txtCod.Location = new System.Drawing.Point(155, 504);
            this.txtCod.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtCod);
            // txtConsignee
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Location = new System.Drawing.Point(515, 10);
            this.txtConsignee.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtConsignee);
            // txtConsignor
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.Location = new System.Drawing.Point(155, 660);
            this.txtConsignor.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtConsignor);
            // txtContainerNo
            this.txtContainerNo.Name = "txtContainerNo";
            this.txtContainerNo.Location = new System.Drawing.Point(875, 114);
            this.txtContainerNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtContainerNo);
            // txtDeduction
            this.txtDeduction.Name = "txtDeduction";
            this.txtDeduction.Location = new System.Drawing.Point(875, 504);
            this.txtDeduction.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtDeduction);
            // txtDoorDelivery
            this.txtDoorDelivery.Name = "txtDoorDelivery";
            this.txtDoorDelivery.Location = new System.Drawing.Point(155, 452);
            this.txtDoorDelivery.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtDoorDelivery);
            // txtEWayBillNo
            this.txtEWayBillNo.Name = "txtEWayBillNo";
            this.txtEWayBillNo.Location = new System.Drawing.Point(875, 166);
            this.txtEWayBillNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtEWayBillNo);
            // txtFeul
            this.txtFeul.Name = "txtFeul";
            this.txtFeul.Location = new System.Drawing.Point(515, 140);
            this.txtFeul.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtFeul);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(155, 348);
            this.txtFreight.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtFreight);
            // txtFreightVeh
            this.txtFreightVeh.Name = "txtFreightVeh";
            this.txtFreightVeh.Location = new System.Drawing.Point(515, 166);
            this.txtFreightVeh.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtFreightVeh);
            // txtFromStation
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Location = new System.Drawing.Point(155, 608);
            this.txtFromStation.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtFromStation);
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(155, 582);
            this.txtGrandTotal.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtGrandTotal);
            // txtGRNo
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Location = new System.Drawing.Point(515, 36);
            this.txtGRNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtGRNo);
            // txtHamali
            this.txtHamali.Name = "txtHamali";
            this.txtHamali.Location = new System.Drawing.Point(155, 374);
            this.txtHamali.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtHamali);
            // txtLocal
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Location = new System.Drawing.Point(155, 400);
            this.txtLocal.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtLocal);
            // txtLrCharges
            this.txtLrCharges.Name = "txtLrCharges";
            this.txtLrCharges.Location = new System.Drawing.Point(155, 426);
            this.txtLrCharges.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtLrCharges);
            // txtNoOfCase
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Location = new System.Drawing.Point(515, 426);
            this.txtNoOfCase.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtNoOfCase);
            // txtPackAndForwrd
            this.txtPackAndForwrd.Name = "txtPackAndForwrd";
            this.txtPackAndForwrd.Location = new System.Drawing.Point(155, 478);
            this.txtPackAndForwrd.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtPackAndForwrd);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(875, 556);
            this.txtParty.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtParty);
            // txtPartyBillValue
            this.txtPartyBillValue.Name = "txtPartyBillValue";
            this.txtPartyBillValue.Location = new System.Drawing.Point(515, 608);
            this.txtPartyBillValue.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtPartyBillValue);
            // txtPartyRefNo
            this.txtPartyRefNo.Name = "txtPartyRefNo";
            this.txtPartyRefNo.Location = new System.Drawing.Point(515, 582);
            this.txtPartyRefNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtPartyRefNo);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(515, 530);
            this.txtRate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtRate);
            // txtRateVeh
            this.txtRateVeh.Name = "txtRateVeh";
            this.txtRateVeh.Location = new System.Drawing.Point(875, 478);
            this.txtRateVeh.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtRateVeh);
            // txtRemark1
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Location = new System.Drawing.Point(875, 10);
            this.txtRemark1.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtRemark1);
            // txtRemark2
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Location = new System.Drawing.Point(875, 36);
            this.txtRemark2.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtRemark2);
            // txtSealNo
            this.txtSealNo.Name = "txtSealNo";
            this.txtSealNo.Location = new System.Drawing.Point(875, 140);
            this.txtSealNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtSealNo);
            // txtSerial
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Location = new System.Drawing.Point(875, 270);
            this.txtSerial.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtSerial);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(875, 322);
            this.txtSno.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtSno);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(155, 556);
            this.txtTax.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtTax);
            // txtTDS
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Location = new System.Drawing.Point(875, 530);
            this.txtTDS.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtTDS);
            // txtToStation
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Location = new System.Drawing.Point(155, 634);
            this.txtToStation.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtToStation);
            // txtToStation2
            this.txtToStation2.Name = "txtToStation2";
            this.txtToStation2.Location = new System.Drawing.Point(875, 634);
            this.txtToStation2.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtToStation2);
            // txtTotal
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Location = new System.Drawing.Point(155, 530);
            this.txtTotal.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtTotal);
            // txtVasuli
            this.txtVasuli.Name = "txtVasuli";
            this.txtVasuli.Location = new System.Drawing.Point(875, 296);
            this.txtVasuli.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtVasuli);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(515, 192);
            this.txtVehicleNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtVehicleNo);
            // txtVehicleRate
            this.txtVehicleRate.Name = "txtVehicleRate";
            this.txtVehicleRate.Location = new System.Drawing.Point(875, 62);
            this.txtVehicleRate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtVehicleRate);
            // txtWeightVeh
            this.txtWeightVeh.Name = "txtWeightVeh";
            this.txtWeightVeh.Location = new System.Drawing.Point(875, 452);
            this.txtWeightVeh.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtWeightVeh);
            // cbBaseOnVeh
            this.cbBaseOnVeh.Name = "cbBaseOnVeh";
            this.cbBaseOnVeh.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBaseOnVeh.Location = new System.Drawing.Point(875, 426);
            this.cbBaseOnVeh.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbBaseOnVeh);
            // cbBillingOn
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBillingOn.Location = new System.Drawing.Point(515, 452);
            this.cbBillingOn.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbBillingOn);
            // cbBookingNo
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Location = new System.Drawing.Point(155, 322);
            this.cbBookingNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbBookingNo);
            // cbCashBank
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Location = new System.Drawing.Point(155, 88);
            this.cbCashBank.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbCashBank);
            // cbCashBankPartyAdvRecd
            this.cbCashBankPartyAdvRecd.Name = "cbCashBankPartyAdvRecd";
            this.cbCashBankPartyAdvRecd.Location = new System.Drawing.Point(155, 270);
            this.cbCashBankPartyAdvRecd.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbCashBankPartyAdvRecd);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(155, 114);
            this.cbCategory.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbCategory);
            // cbDeliveryMode
            this.cbDeliveryMode.Name = "cbDeliveryMode";
            this.cbDeliveryMode.Items.AddRange(new object[] { "Godown", "Door" });
            this.cbDeliveryMode.Location = new System.Drawing.Point(515, 374);
            this.cbDeliveryMode.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbDeliveryMode);
            // cbModeOfTransport
            this.cbModeOfTransport.Name = "cbModeOfTransport";
            this.cbModeOfTransport.Location = new System.Drawing.Point(155, 244);
            this.cbModeOfTransport.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbModeOfTransport);
            // cbPayMode
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Items.AddRange(new object[] { "To Be Billed", "To Pay", "Paid" });
            this.cbPayMode.Location = new System.Drawing.Point(515, 400);
            this.cbPayMode.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbPayMode);
            // cbPhoneDirectory
            this.cbPhoneDirectory.Name = "cbPhoneDirectory";
            this.cbPhoneDirectory.Location = new System.Drawing.Point(155, 192);
            this.cbPhoneDirectory.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbPhoneDirectory);
            // cbReverseCharge
            this.cbReverseCharge.Name = "cbReverseCharge";
            this.cbReverseCharge.Items.AddRange(new object[] { "No", "Yes" });
            this.cbReverseCharge.Location = new System.Drawing.Point(875, 192);
            this.cbReverseCharge.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbReverseCharge);
            // cbServiceTaxPaidBy
            this.cbServiceTaxPaidBy.Name = "cbServiceTaxPaidBy";
            this.cbServiceTaxPaidBy.Items.AddRange(new object[] { "Consignor", "Consignee", "Transporter" });
            this.cbServiceTaxPaidBy.Location = new System.Drawing.Point(515, 660);
            this.cbServiceTaxPaidBy.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbServiceTaxPaidBy);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(155, 166);
            this.cbTax.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbTax);
            // cbTDS
            this.cbTDS.Name = "cbTDS";
            this.cbTDS.Location = new System.Drawing.Point(155, 218);
            this.cbTDS.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbTDS);
            // cbType
            this.cbType.Name = "cbType";
            this.cbType.Items.AddRange(new object[] { "Full", "Partial" });
            this.cbType.Location = new System.Drawing.Point(515, 244);
            this.cbType.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbType);
            // cbTypeImpExpReg
            this.cbTypeImpExpReg.Name = "cbTypeImpExpReg";
            this.cbTypeImpExpReg.Items.AddRange(new object[] { "Import", "Export", "Regular" });
            this.cbTypeImpExpReg.Location = new System.Drawing.Point(875, 88);
            this.cbTypeImpExpReg.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbTypeImpExpReg);
            // cbUnit
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Location = new System.Drawing.Point(155, 140);
            this.cbUnit.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbUnit);
            // cbVasuliRecdType
            this.cbVasuliRecdType.Name = "cbVasuliRecdType";
            this.cbVasuliRecdType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbVasuliRecdType.Location = new System.Drawing.Point(875, 400);
            this.cbVasuliRecdType.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbVasuliRecdType);
            // cbVehicle
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Location = new System.Drawing.Point(155, 296);
            this.cbVehicle.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbVehicle);
            // dtpBillDate
            this.dtpBillDate.Name = "dtpBillDate";
            this.dtpBillDate.Location = new System.Drawing.Point(515, 348);
            this.dtpBillDate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpBillDate);
            // dtpBookingDate
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Location = new System.Drawing.Point(155, 10);
            this.dtpBookingDate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpBookingDate);
            // dtpChallan
            this.dtpChallan.Name = "dtpChallan";
            this.dtpChallan.Location = new System.Drawing.Point(155, 62);
            this.dtpChallan.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpChallan);
            // dtpCheque
            this.dtpCheque.Name = "dtpCheque";
            this.dtpCheque.Location = new System.Drawing.Point(875, 374);
            this.dtpCheque.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpCheque);
            // dtpChequeParty
            this.dtpChequeParty.Name = "dtpChequeParty";
            this.dtpChequeParty.Location = new System.Drawing.Point(875, 244);
            this.dtpChequeParty.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpChequeParty);
            // dtpDelevery
            this.dtpDelevery.Name = "dtpDelevery";
            this.dtpDelevery.Location = new System.Drawing.Point(515, 556);
            this.dtpDelevery.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpDelevery);
            // dtpGRDate
            this.dtpGRDate.Name = "dtpGRDate";
            this.dtpGRDate.Location = new System.Drawing.Point(155, 36);
            this.dtpGRDate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpGRDate);
            // chbFromPurcchaseNotEffectInLedger
            this.chbFromPurcchaseNotEffectInLedger.Name = "chbFromPurcchaseNotEffectInLedger";
            this.chbFromPurcchaseNotEffectInLedger.Text = "From Purcchase Not Effect In Ledger";
            this.chbFromPurcchaseNotEffectInLedger.Location = new System.Drawing.Point(515, 296);
            this.chbFromPurcchaseNotEffectInLedger.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.chbFromPurcchaseNotEffectInLedger);
            // chkCCAttached
            this.chkCCAttached.Name = "chkCCAttached";
            this.chkCCAttached.Text = "CCAttached";
            this.chkCCAttached.Location = new System.Drawing.Point(515, 270);
            this.chkCCAttached.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.chkCCAttached);
            // rtbBrokerDetails
            this.rtbBrokerDetails.Name = "rtbBrokerDetails";
            this.rtbBrokerDetails.Location = new System.Drawing.Point(1235, 140);
            this.rtbBrokerDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbBrokerDetails);
            // rtbConsigneeDetails
            this.rtbConsigneeDetails.Name = "rtbConsigneeDetails";
            this.rtbConsigneeDetails.Location = new System.Drawing.Point(1235, 88);
            this.rtbConsigneeDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbConsigneeDetails);
            // rtbConsignorDetails
            this.rtbConsignorDetails.Name = "rtbConsignorDetails";
            this.rtbConsignorDetails.Location = new System.Drawing.Point(1235, 114);
            this.rtbConsignorDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbConsignorDetails);
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(875, 582);
            this.rtbPartyDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbPartyDetails);
            // btnAddForBankOrCashForPartyAdvRecd
            this.btnAddForBankOrCashForPartyAdvRecd.Name = "btnAddForBankOrCashForPartyAdvRecd";
            this.btnAddForBankOrCashForPartyAdvRecd.Text = "Add For Bank Or Cash For Party Adv Recd";
            this.btnAddForBankOrCashForPartyAdvRecd.Location = new System.Drawing.Point(1235, 62);
            this.btnAddForBankOrCashForPartyAdvRecd.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.btnAddForBankOrCashForPartyAdvRecd);
            // btnAddForCategories
            this.btnAddForCategories.Name = "btnAddForCategories";
            this.btnAddForCategories.Text = "Add For Categories";
            this.btnAddForCategories.Location = new System.Drawing.Point(875, 660);
            this.btnAddForCategories.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.btnAddForCategories);
            // btnAddForChallanDetails
            this.btnAddForChallanDetails.Name = "btnAddForChallanDetails";
            this.btnAddForChallanDetails.Text = "Add For Challan Details";
            this.btnAddForChallanDetails.Location = new System.Drawing.Point(1235, 10);
            this.btnAddForChallanDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.btnAddForChallanDetails);
            // btnAddImportDetaails
            this.btnAddImportDetaails.Name = "btnAddImportDetaails";
            this.btnAddImportDetaails.Text = "Add Import Detaails";
            this.btnAddImportDetaails.Location = new System.Drawing.Point(1235, 36);
            this.btnAddImportDetaails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.btnAddImportDetaails);
            // rectangleShapeVeh
            this.rectangleShapeVeh.Name = "rectangleShapeVeh";
            this.rectangleShapeVeh.Location = new System.Drawing.Point(410, 756);
            this.rectangleShapeVeh.Size = new System.Drawing.Size(190, 24);
            this.Controls.Add(this.rectangleShapeVeh);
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
            this.ClientSize = new System.Drawing.Size(1450, 806);
            this.Name = "frmTptBookingDocket";
            this.Text = "GR Entry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
