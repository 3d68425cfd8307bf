namespace DRATAVIO
{
    // The form's controls and their InitializeComponent, which lays them out and wires their
    // events to the form's handlers.
    partial class frmTptBookingDocketOther
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GrpBoxChallan;
        private System.Windows.Forms.ComboBox cbBillingOn;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.ComboBox cbDeliveryMode;
        private System.Windows.Forms.ComboBox cbPayMode;
        private System.Windows.Forms.ComboBox cbPhoneDirectory;
        private System.Windows.Forms.ComboBox cbServiceTaxPaidBy;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.ComboBox cbVehicle;
        private System.Windows.Forms.CheckBox chkCCAttached;
        private System.Windows.Forms.DataGridView dgvConsignor;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.DateTimePicker dtpBillDate;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.DateTimePicker dtpChallan;
        private System.Windows.Forms.DateTimePicker dtpCheque;
        private System.Windows.Forms.DateTimePicker dtpDelevery;
        private System.Windows.Forms.DateTimePicker dtpGRDate;
        private System.Windows.Forms.Label lblAddressVeh;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.Label lblChequeDate;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblMobileVeh;
        private System.Windows.Forms.Label lblPartyBillNo;
        private System.Windows.Forms.Label lblPartyComp;
        private System.Windows.Forms.Label lblPhoneDirectory;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblVehicleRate;
        private System.Windows.Forms.Panel pnlBroker;
        private System.Windows.Forms.Panel pnlConsignee;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Panel pnlVehicle;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShapeVeh;
        private System.Windows.Forms.RichTextBox rtbBrokerDetails;
        private System.Windows.Forms.RichTextBox rtbConsigneeDetails;
        private System.Windows.Forms.RichTextBox rtbConsignorDetails;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.TextBox txtActualWeight;
        private System.Windows.Forms.TextBox txtAdvancePaid;
        private System.Windows.Forms.TextBox txtAdvancePartyToBeDebit;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.TextBox txtBroker;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtChargedWeight;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.TextBox txtCod;
        private System.Windows.Forms.TextBox txtConsignee;
        private System.Windows.Forms.TextBox txtConsignor;
        private System.Windows.Forms.TextBox txtDoorDelivery;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.TextBox txtFreightVeh;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.TextBox txtHamali;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.TextBox txtLrCharges;
        private System.Windows.Forms.TextBox txtNoOfCase;
        private System.Windows.Forms.TextBox txtPackAndForwrd;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtPartyBillValue;
        private System.Windows.Forms.TextBox txtPartyRefNo;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtRemark1;
        private System.Windows.Forms.TextBox txtRemark2;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.TextBox txtVasuli;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.TextBox txtVehicleRate;

        private void InitializeComponent()
        {
            this.pnlBroker = new System.Windows.Forms.Panel();
            this.pnlConsignee = new System.Windows.Forms.Panel();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.pnlVehicle = new System.Windows.Forms.Panel();
            this.GrpBoxChallan = new System.Windows.Forms.GroupBox();
            this.dgvConsignor = new System.Windows.Forms.DataGridView();
            this.dgvFromStation = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvToStation = new System.Windows.Forms.DataGridView();
            this.dgvVehicle = new System.Windows.Forms.DataGridView();
            this.lblAddressVeh = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.lblChequeDate = new System.Windows.Forms.Label();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblMobileVeh = new System.Windows.Forms.Label();
            this.lblPartyBillNo = new System.Windows.Forms.Label();
            this.lblPartyComp = new System.Windows.Forms.Label();
            this.lblPhoneDirectory = new System.Windows.Forms.Label();
            this.lblToStation = new System.Windows.Forms.Label();
            this.lblVehicleRate = new System.Windows.Forms.Label();
            this.txtActualWeight = new System.Windows.Forms.TextBox();
            this.txtAdvancePaid = new System.Windows.Forms.TextBox();
            this.txtAdvancePartyToBeDebit = new System.Windows.Forms.TextBox();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.txtBroker = new System.Windows.Forms.TextBox();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtChargedWeight = new System.Windows.Forms.TextBox();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.txtCod = new System.Windows.Forms.TextBox();
            this.txtConsignee = new System.Windows.Forms.TextBox();
            this.txtConsignor = new System.Windows.Forms.TextBox();
            this.txtDoorDelivery = new System.Windows.Forms.TextBox();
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
            this.txtRemark1 = new System.Windows.Forms.TextBox();
            this.txtRemark2 = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.txtToStation = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.txtVasuli = new System.Windows.Forms.TextBox();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.txtVehicleRate = new System.Windows.Forms.TextBox();
            this.cbBillingOn = new System.Windows.Forms.ComboBox();
            this.cbBookingNo = new System.Windows.Forms.ComboBox();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.cbDeliveryMode = new System.Windows.Forms.ComboBox();
            this.cbPayMode = new System.Windows.Forms.ComboBox();
            this.cbPhoneDirectory = new System.Windows.Forms.ComboBox();
            this.cbServiceTaxPaidBy = new System.Windows.Forms.ComboBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.cbVehicle = new System.Windows.Forms.ComboBox();
            this.dtpBillDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBookingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpChallan = new System.Windows.Forms.DateTimePicker();
            this.dtpCheque = new System.Windows.Forms.DateTimePicker();
            this.dtpDelevery = new System.Windows.Forms.DateTimePicker();
            this.dtpGRDate = new System.Windows.Forms.DateTimePicker();
            this.chkCCAttached = new System.Windows.Forms.CheckBox();
            this.rtbBrokerDetails = new System.Windows.Forms.RichTextBox();
            this.rtbConsigneeDetails = new System.Windows.Forms.RichTextBox();
            this.rtbConsignorDetails = new System.Windows.Forms.RichTextBox();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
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
            // dgvConsignor
            this.dgvConsignor.Name = "dgvConsignor";
            this.dgvConsignor.Location = new System.Drawing.Point(10, 726);
            this.dgvConsignor.Size = new System.Drawing.Size(190, 120);
            this.Controls.Add(this.dgvConsignor);
            // dgvFromStation
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.Location = new System.Drawing.Point(210, 726);
            this.dgvFromStation.Size = new System.Drawing.Size(190, 120);
            this.Controls.Add(this.dgvFromStation);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.Location = new System.Drawing.Point(5, 5);
            this.dgvPartyDetails.Size = new System.Drawing.Size(790, 220);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // dgvToStation
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.Location = new System.Drawing.Point(410, 726);
            this.dgvToStation.Size = new System.Drawing.Size(190, 120);
            this.Controls.Add(this.dgvToStation);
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
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.lblChallanDate.Location = new System.Drawing.Point(370, 377);
            this.lblChallanDate.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChallanDate);
            // lblChequeDate
            this.lblChequeDate.Name = "lblChequeDate";
            this.lblChequeDate.Text = "Cheque Date";
            this.lblChequeDate.Location = new System.Drawing.Point(370, 481);
            this.lblChequeDate.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChequeDate);
            // lblChequeNo
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No";
            this.lblChequeNo.Location = new System.Drawing.Point(370, 455);
            this.lblChequeNo.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblChequeNo);
            // lblConsignor
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Text = "Consignor";
            this.lblConsignor.Location = new System.Drawing.Point(730, 39);
            this.lblConsignor.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblConsignor);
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
            // lblMobileVeh
            this.lblMobileVeh.Name = "lblMobileVeh";
            this.lblMobileVeh.Text = "Mobile Veh";
            this.lblMobileVeh.Location = new System.Drawing.Point(305, 232);
            this.lblMobileVeh.Size = new System.Drawing.Size(160, 22);
            this.pnlVehicle.Controls.Add(this.lblMobileVeh);
            // lblPartyBillNo
            this.lblPartyBillNo.Name = "lblPartyBillNo";
            this.lblPartyBillNo.Text = "Party Bill No";
            this.lblPartyBillNo.Location = new System.Drawing.Point(10, 299);
            this.lblPartyBillNo.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblPartyBillNo);
            // lblPartyComp
            this.lblPartyComp.Name = "lblPartyComp";
            this.lblPartyComp.Text = "Party Comp";
            this.lblPartyComp.Location = new System.Drawing.Point(370, 585);
            this.lblPartyComp.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblPartyComp);
            // lblPhoneDirectory
            this.lblPhoneDirectory.Name = "lblPhoneDirectory";
            this.lblPhoneDirectory.Text = "Phone Directory";
            this.lblPhoneDirectory.Location = new System.Drawing.Point(10, 91);
            this.lblPhoneDirectory.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblPhoneDirectory);
            // lblToStation
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Text = "To Station";
            this.lblToStation.Location = new System.Drawing.Point(370, 559);
            this.lblToStation.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblToStation);
            // lblVehicleRate
            this.lblVehicleRate.Name = "lblVehicleRate";
            this.lblVehicleRate.Text = "Vehicle Rate";
            this.lblVehicleRate.Location = new System.Drawing.Point(10, 507);
            this.lblVehicleRate.Size = new System.Drawing.Size(140, 22);
            this.Controls.Add(this.lblVehicleRate);
            // txtActualWeight
            this.txtActualWeight.Name = "txtActualWeight";
            this.txtActualWeight.Location = new System.Drawing.Point(155, 452);
            this.txtActualWeight.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtActualWeight);
            // txtAdvancePaid
            this.txtAdvancePaid.Name = "txtAdvancePaid";
            this.txtAdvancePaid.Location = new System.Drawing.Point(515, 426);
            this.txtAdvancePaid.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtAdvancePaid);
            // txtAdvancePartyToBeDebit
            this.txtAdvancePartyToBeDebit.Name = "txtAdvancePartyToBeDebit";
            this.txtAdvancePartyToBeDebit.Location = new System.Drawing.Point(515, 322);
            this.txtAdvancePartyToBeDebit.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtAdvancePartyToBeDebit);
            // txtBillNo
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Location = new System.Drawing.Point(155, 296);
            this.txtBillNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtBillNo);
            // txtBroker
            this.txtBroker.Name = "txtBroker";
            this.txtBroker.Location = new System.Drawing.Point(875, 62);
            this.txtBroker.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtBroker);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(515, 192);
            this.txtChallanNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtChallanNo);
            // txtChargedWeight
            this.txtChargedWeight.Name = "txtChargedWeight";
            this.txtChargedWeight.Location = new System.Drawing.Point(155, 478);
            this.txtChargedWeight.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtChargedWeight);
            // txtChequeNo
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Location = new System.Drawing.Point(515, 452);
            this.txtChequeNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtChequeNo);
            // txtCod
            this.txtCod.Name = "txtCod";
            this.txtCod.Location = new System.Drawing.Point(515, 10);
            this.txtCod.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtCod);
            // txtConsignee
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Location = new System.Drawing.Point(875, 10);
            this.txtConsignee.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtConsignee);
            // txtConsignor
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.Location = new System.Drawing.Point(875, 36);
            this.txtConsignor.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtConsignor);
            // txtDoorDelivery
            this.txtDoorDelivery.Name = "txtDoorDelivery";
            this.txtDoorDelivery.Location = new System.Drawing.Point(155, 634);
            this.txtDoorDelivery.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtDoorDelivery);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(155, 530);
            this.txtFreight.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtFreight);
            // txtFreightVeh
            this.txtFreightVeh.Name = "txtFreightVeh";
            this.txtFreightVeh.Location = new System.Drawing.Point(515, 400);
            this.txtFreightVeh.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtFreightVeh);
            // txtFromStation
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Location = new System.Drawing.Point(515, 530);
            this.txtFromStation.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtFromStation);
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(515, 88);
            this.txtGrandTotal.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtGrandTotal);
            // txtGRNo
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Location = new System.Drawing.Point(155, 244);
            this.txtGRNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtGRNo);
            // txtHamali
            this.txtHamali.Name = "txtHamali";
            this.txtHamali.Location = new System.Drawing.Point(155, 556);
            this.txtHamali.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtHamali);
            // txtLocal
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.Location = new System.Drawing.Point(155, 582);
            this.txtLocal.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtLocal);
            // txtLrCharges
            this.txtLrCharges.Name = "txtLrCharges";
            this.txtLrCharges.Location = new System.Drawing.Point(155, 608);
            this.txtLrCharges.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtLrCharges);
            // txtNoOfCase
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Location = new System.Drawing.Point(155, 400);
            this.txtNoOfCase.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtNoOfCase);
            // txtPackAndForwrd
            this.txtPackAndForwrd.Name = "txtPackAndForwrd";
            this.txtPackAndForwrd.Location = new System.Drawing.Point(155, 660);
            this.txtPackAndForwrd.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtPackAndForwrd);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(515, 582);
            this.txtParty.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtParty);
            // txtPartyBillValue
            this.txtPartyBillValue.Name = "txtPartyBillValue";
            this.txtPartyBillValue.Location = new System.Drawing.Point(515, 166);
            this.txtPartyBillValue.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtPartyBillValue);
            // txtPartyRefNo
            this.txtPartyRefNo.Name = "txtPartyRefNo";
            this.txtPartyRefNo.Location = new System.Drawing.Point(515, 140);
            this.txtPartyRefNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtPartyRefNo);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(155, 504);
            this.txtRate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtRate);
            // txtRemark1
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Location = new System.Drawing.Point(515, 244);
            this.txtRemark1.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtRemark1);
            // txtRemark2
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Location = new System.Drawing.Point(515, 270);
            this.txtRemark2.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtRemark2);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(515, 348);
            this.txtSno.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtSno);
            // txtTax
            this.txtTax.Name = "txtTax";
            this.txtTax.Location = new System.Drawing.Point(515, 62);
            this.txtTax.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtTax);
            // txtToStation
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Location = new System.Drawing.Point(515, 556);
            this.txtToStation.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtToStation);
            // txtTotal
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Location = new System.Drawing.Point(515, 36);
            this.txtTotal.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtTotal);
            // txtVasuli
            this.txtVasuli.Name = "txtVasuli";
            this.txtVasuli.Location = new System.Drawing.Point(515, 504);
            this.txtVasuli.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtVasuli);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(515, 660);
            this.txtVehicleNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtVehicleNo);
            // txtVehicleRate
            this.txtVehicleRate.Name = "txtVehicleRate";
            this.txtVehicleRate.Location = new System.Drawing.Point(515, 296);
            this.txtVehicleRate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.txtVehicleRate);
            // cbBillingOn
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBillingOn.Location = new System.Drawing.Point(155, 426);
            this.cbBillingOn.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbBillingOn);
            // cbBookingNo
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Location = new System.Drawing.Point(155, 192);
            this.cbBookingNo.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbBookingNo);
            // cbCashBank
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Location = new System.Drawing.Point(155, 62);
            this.cbCashBank.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbCashBank);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(155, 36);
            this.cbCategory.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbCategory);
            // cbDeliveryMode
            this.cbDeliveryMode.Name = "cbDeliveryMode";
            this.cbDeliveryMode.Items.AddRange(new object[] { "Godown", "Door" });
            this.cbDeliveryMode.Location = new System.Drawing.Point(155, 348);
            this.cbDeliveryMode.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbDeliveryMode);
            // cbPayMode
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Items.AddRange(new object[] { "To Be Billed", "To Pay", "Paid" });
            this.cbPayMode.Location = new System.Drawing.Point(155, 374);
            this.cbPayMode.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbPayMode);
            // cbPhoneDirectory
            this.cbPhoneDirectory.Name = "cbPhoneDirectory";
            this.cbPhoneDirectory.Location = new System.Drawing.Point(155, 88);
            this.cbPhoneDirectory.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbPhoneDirectory);
            // cbServiceTaxPaidBy
            this.cbServiceTaxPaidBy.Name = "cbServiceTaxPaidBy";
            this.cbServiceTaxPaidBy.Items.AddRange(new object[] { "Consignor", "Consignee", "Transporter" });
            this.cbServiceTaxPaidBy.Location = new System.Drawing.Point(515, 218);
            this.cbServiceTaxPaidBy.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbServiceTaxPaidBy);
            // cbTax
            this.cbTax.Name = "cbTax";
            this.cbTax.Location = new System.Drawing.Point(515, 634);
            this.cbTax.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbTax);
            // cbType
            this.cbType.Name = "cbType";
            this.cbType.Items.AddRange(new object[] { "Full", "Partial" });
            this.cbType.Location = new System.Drawing.Point(155, 114);
            this.cbType.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbType);
            // cbUnit
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Location = new System.Drawing.Point(155, 10);
            this.cbUnit.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbUnit);
            // cbVehicle
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Location = new System.Drawing.Point(155, 140);
            this.cbVehicle.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.cbVehicle);
            // dtpBillDate
            this.dtpBillDate.Name = "dtpBillDate";
            this.dtpBillDate.Location = new System.Drawing.Point(155, 322);
            this.dtpBillDate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpBillDate);
            // dtpBookingDate
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Location = new System.Drawing.Point(155, 218);
            this.dtpBookingDate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpBookingDate);
            // dtpChallan
            this.dtpChallan.Name = "dtpChallan";
            this.dtpChallan.Location = new System.Drawing.Point(515, 374);
            this.dtpChallan.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpChallan);
            // dtpCheque
            this.dtpCheque.Name = "dtpCheque";
            this.dtpCheque.Location = new System.Drawing.Point(515, 478);
            this.dtpCheque.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpCheque);
            // dtpDelevery
            this.dtpDelevery.Name = "dtpDelevery";
            this.dtpDelevery.Location = new System.Drawing.Point(515, 114);
            this.dtpDelevery.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpDelevery);
            // dtpGRDate
            this.dtpGRDate.Name = "dtpGRDate";
            this.dtpGRDate.Location = new System.Drawing.Point(155, 270);
            this.dtpGRDate.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.dtpGRDate);
            // chkCCAttached
            this.chkCCAttached.Name = "chkCCAttached";
            this.chkCCAttached.Text = "CCAttached";
            this.chkCCAttached.Location = new System.Drawing.Point(155, 166);
            this.chkCCAttached.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.chkCCAttached);
            // rtbBrokerDetails
            this.rtbBrokerDetails.Name = "rtbBrokerDetails";
            this.rtbBrokerDetails.Location = new System.Drawing.Point(875, 140);
            this.rtbBrokerDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbBrokerDetails);
            // rtbConsigneeDetails
            this.rtbConsigneeDetails.Name = "rtbConsigneeDetails";
            this.rtbConsigneeDetails.Location = new System.Drawing.Point(875, 88);
            this.rtbConsigneeDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbConsigneeDetails);
            // rtbConsignorDetails
            this.rtbConsignorDetails.Name = "rtbConsignorDetails";
            this.rtbConsignorDetails.Location = new System.Drawing.Point(875, 114);
            this.rtbConsignorDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbConsignorDetails);
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(515, 608);
            this.rtbPartyDetails.Size = new System.Drawing.Size(200, 22);
            this.Controls.Add(this.rtbPartyDetails);
            // rectangleShapeVeh
            this.rectangleShapeVeh.Name = "rectangleShapeVeh";
            this.rectangleShapeVeh.Location = new System.Drawing.Point(610, 726);
            this.rectangleShapeVeh.Size = new System.Drawing.Size(190, 24);
            this.Controls.Add(this.rectangleShapeVeh);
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
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.dgvPartyDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyDetails_KeyDown);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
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
            this.txtConsignee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbConsignee_KeyPress);
            this.txtConsignor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbConsignor_KeyPress);
            this.Load += new System.EventHandler(this.frmTptBookingDocketOther_Load);
            this.txtFromStation.Enter += new System.EventHandler(this.txtFromStation_Enter);
            this.txtFromStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromStation_KeyDown);
            this.txtFromStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFromStation_KeyPress);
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
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmTptBookingDocket_KeyPress);
            this.ClientSize = new System.Drawing.Size(1090, 776);
            this.Name = "frmTptBookingDocketOther";
            this.Text = "GR Entry (By Other Transport)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
