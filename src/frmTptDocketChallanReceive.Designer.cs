namespace DRATAVIO
{
    partial class frmTptDocketChallanReceive
    {
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox cbAgent;
        private System.Windows.Forms.ComboBox cbBillingOn;
        private System.Windows.Forms.ComboBox cbConsignee;
        private System.Windows.Forms.ComboBox cbConsignor;
        private System.Windows.Forms.ComboBox cbDeliveryMode;
        private System.Windows.Forms.ComboBox cbPayMode;
        private System.Windows.Forms.ComboBox cbStaffVeh;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.ComboBox cbUnitDiamage;
        private System.Windows.Forms.ComboBox cbUnitShortage;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.DateTimePicker dtpChallan;
        private System.Windows.Forms.DateTimePicker dtpGRDate;
        private System.Windows.Forms.DateTimePicker dtpReceive;
        private System.Windows.Forms.Label lblAddressVeh;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblMobileVeh;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Panel pnlVehicle;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.TextBox txtActualWeight;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtDoorDelvCharges;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.TextBox txtNoOfCaseDiamage;
        private System.Windows.Forms.TextBox txtNoOfCaseShortage;
        private System.Windows.Forms.TextBox txtOtherCharges;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtPrivateMark;
        private System.Windows.Forms.TextBox txtQtyDiamage;
        private System.Windows.Forms.TextBox txtQtyShortage;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtReceiveNo;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtTransitGRNo;
        private System.Windows.Forms.TextBox txtVehicleNo;

        private void InitializeComponent()
        {
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cbAgent = new System.Windows.Forms.ComboBox();
            this.cbBillingOn = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.cbConsignee = new System.Windows.Forms.ComboBox();
            this.cbConsignor = new System.Windows.Forms.ComboBox();
            this.cbDeliveryMode = new System.Windows.Forms.ComboBox();
            this.cbPayMode = new System.Windows.Forms.ComboBox();
            this.cbStaffVeh = new System.Windows.Forms.ComboBox();
            this.cbToSation = new System.Windows.Forms.ComboBox();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.cbUnitDiamage = new System.Windows.Forms.ComboBox();
            this.cbUnitShortage = new System.Windows.Forms.ComboBox();
            this.chbSelectAll = new System.Windows.Forms.CheckBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dgvFromStation = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvToStation = new System.Windows.Forms.DataGridView();
            this.dgvVehicle = new System.Windows.Forms.DataGridView();
            this.dtpChallan = new System.Windows.Forms.DateTimePicker();
            this.dtpGRDate = new System.Windows.Forms.DateTimePicker();
            this.dtpReceive = new System.Windows.Forms.DateTimePicker();
            this.lblAddressVeh = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblMobileVeh = new System.Windows.Forms.Label();
            this.pnLIssueToThirdParty = new System.Windows.Forms.Panel();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.pnlVehicle = new System.Windows.Forms.Panel();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.txtActualWeight = new System.Windows.Forms.TextBox();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtChargedWeight = new System.Windows.Forms.TextBox();
            this.txtDoorDelvCharges = new System.Windows.Forms.TextBox();
            this.txtDoorDelvTotal = new System.Windows.Forms.TextBox();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtFreightTotal = new System.Windows.Forms.TextBox();
            this.txtFromStation = new System.Windows.Forms.TextBox();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.txtNoOfCase = new System.Windows.Forms.TextBox();
            this.txtNoOfCaseDiamage = new System.Windows.Forms.TextBox();
            this.txtNoOfCaseShortage = new System.Windows.Forms.TextBox();
            this.txtOtherCharges = new System.Windows.Forms.TextBox();
            this.txtOtherTotal = new System.Windows.Forms.TextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtPrivateMark = new System.Windows.Forms.TextBox();
            this.txtQtyDiamage = new System.Windows.Forms.TextBox();
            this.txtQtyShortage = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtReceiveNo = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtToStation = new System.Windows.Forms.TextBox();
            this.txtTotalCase = new System.Windows.Forms.TextBox();
            this.txtTotalWeight = new System.Windows.Forms.TextBox();
            this.txtTransitGRNo = new System.Windows.Forms.TextBox();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.Quantity.Name = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            // cbAgent
            this.cbAgent.Name = "cbAgent";
            this.cbAgent.Location = new System.Drawing.Point(10, 10);
            this.cbAgent.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbAgent);
            // cbBillingOn
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBillingOn.Location = new System.Drawing.Point(10, 38);
            this.cbBillingOn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbBillingOn);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(10, 66);
            this.cbCategory.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCategory);
            // cbConsignee
            this.cbConsignee.Name = "cbConsignee";
            this.cbConsignee.Location = new System.Drawing.Point(10, 94);
            this.cbConsignee.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbConsignee);
            // cbConsignor
            this.cbConsignor.Name = "cbConsignor";
            this.cbConsignor.Location = new System.Drawing.Point(10, 122);
            this.cbConsignor.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbConsignor);
            // cbDeliveryMode
            this.cbDeliveryMode.Name = "cbDeliveryMode";
            this.cbDeliveryMode.Items.AddRange(new object[] { "Godown", "Door" });
            this.cbDeliveryMode.Location = new System.Drawing.Point(10, 150);
            this.cbDeliveryMode.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbDeliveryMode);
            // cbPayMode
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Items.AddRange(new object[] { "Paid", "To Pay", "To Be Billed" });
            this.cbPayMode.Location = new System.Drawing.Point(10, 178);
            this.cbPayMode.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbPayMode);
            // cbStaffVeh
            this.cbStaffVeh.Name = "cbStaffVeh";
            this.cbStaffVeh.Location = new System.Drawing.Point(10, 206);
            this.cbStaffVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbStaffVeh);
            // cbToSation
            this.cbToSation.Name = "cbToSation";
            this.cbToSation.Location = new System.Drawing.Point(5, 5);
            this.cbToSation.Size = new System.Drawing.Size(160, 22);
            this.pnLIssueToThirdParty.Controls.Add(this.cbToSation);
            // cbUnit
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Location = new System.Drawing.Point(10, 262);
            this.cbUnit.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbUnit);
            // cbUnitDiamage
            this.cbUnitDiamage.Name = "cbUnitDiamage";
            this.cbUnitDiamage.Location = new System.Drawing.Point(10, 290);
            this.cbUnitDiamage.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbUnitDiamage);
            // cbUnitShortage
            this.cbUnitShortage.Name = "cbUnitShortage";
            this.cbUnitShortage.Location = new System.Drawing.Point(10, 318);
            this.cbUnitShortage.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbUnitShortage);
            // chbSelectAll
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Text = "Select All";
            this.chbSelectAll.Location = new System.Drawing.Point(345, 5);
            this.chbSelectAll.Size = new System.Drawing.Size(100, 22);
            this.pnLIssueToThirdParty.Controls.Add(this.chbSelectAll);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.AllowUserToAddRows = true;
            this.dgv1.Columns.Add("Column0", "Column 0");
            this.dgv1.Columns.Add("Column1", "Column 1");
            this.dgv1.Columns.Add("Column2", "Column 2");
            this.dgv1.Columns.Add("Column3", "Column 3");
            this.dgv1.Columns.Add("Column4", "Column 4");
            this.dgv1.Columns.Add("Column5", "Column 5");
            this.dgv1.Columns.Add("Column6", "Column 6");
            this.dgv1.Columns.Add("Column7", "Column 7");
            this.dgv1.Columns.Add("Column8", "Column 8");
            this.dgv1.Columns.Add("Column9", "Column 9");
            this.dgv1.Columns.Add("Column10", "Column 10");
            this.dgv1.Columns.Add("Column11", "Column 11");
            this.dgv1.Columns.Add("Column12", "Column 12");
            this.dgv1.Columns.Add("Column13", "Column 13");
            this.dgv1.Columns.Add("Column14", "Column 14");
            this.dgv1.Columns.Add("Column15", "Column 15");
            this.dgv1.Columns.Add("DestiCode", "Desti Code");
            this.dgv1.Columns.Add("Column17", "Column 17");
            this.dgv1.Columns.Add("Column18", "Column 18");
            this.dgv1.Columns.Add("Column19", "Column 19");
            this.dgv1.Columns.Add("Column20", "Column 20");
            this.dgv1.Columns.Add("Column21", "Column 21");
            this.dgv1.Columns.Add("Column22", "Column 22");
            this.dgv1.Columns.Add("Column23", "Column 23");
            this.dgv1.Columns.Add("Column24", "Column 24");
            this.dgv1.Columns.Add("Column25", "Column 25");
            this.dgv1.Columns.Add("Column26", "Column 26");
            this.dgv1.Columns.Add("Column27", "Column 27");
            this.dgv1.Columns.Add("Column28", "Column 28");
            this.dgv1.Columns.Add("Column29", "Column 29");
            this.dgv1.Columns.Add("Column30", "Column 30");
            this.dgv1.Location = new System.Drawing.Point(10, 374);
            this.dgv1.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgv1);
            // dgv2
            this.dgv2.Name = "dgv2";
            this.dgv2.AllowUserToAddRows = true;
            this.dgv2.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn { Name = "DcSelect", HeaderText = "Select" });
            this.dgv2.Columns.Add("Column1", "Column 1");
            this.dgv2.Columns.Add("Column2", "Column 2");
            this.dgv2.Columns.Add("Column3", "Column 3");
            this.dgv2.Columns.Add("Column4", "Column 4");
            this.dgv2.Columns.Add("Column5", "Column 5");
            this.dgv2.Columns.Add("Column6", "Column 6");
            this.dgv2.Columns.Add("Column7", "Column 7");
            this.dgv2.Columns.Add("Column8", "Column 8");
            this.dgv2.Columns.Add("Column9", "Column 9");
            this.dgv2.Columns.Add("Column10", "Column 10");
            this.dgv2.Columns.Add("Column11", "Column 11");
            this.dgv2.Columns.Add("Column12", "Column 12");
            this.dgv2.Columns.Add("Column13", "Column 13");
            this.dgv2.Columns.Add("Column14", "Column 14");
            this.dgv2.Columns.Add("Column15", "Column 15");
            this.dgv2.Columns.Add("Column16", "Column 16");
            this.dgv2.Columns.Add("Column17", "Column 17");
            this.dgv2.Columns.Add("Column18", "Column 18");
            this.dgv2.Columns.Add("Column19", "Column 19");
            this.dgv2.Columns.Add("Column20", "Column 20");
            this.dgv2.Columns.Add("Column21", "Column 21");
            this.dgv2.Columns.Add("Column22", "Column 22");
            this.dgv2.Columns.Add("Column23", "Column 23");
            this.dgv2.Columns.Add("Column24", "Column 24");
            this.dgv2.Columns.Add("Column25", "Column 25");
            this.dgv2.Columns.Add("Column26", "Column 26");
            this.dgv2.Columns.Add("Column27", "Column 27");
            this.dgv2.Columns.Add("Column28", "Column 28");
            this.dgv2.Columns.Add("Column29", "Column 29");
            this.dgv2.Columns.Add("Column30", "Column 30");
            this.dgv2.Location = new System.Drawing.Point(5, 32);
            this.dgv2.Size = new System.Drawing.Size(510, 145);
            this.pnLIssueToThirdParty.Controls.Add(this.dgv2);
            // dgvFromStation
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.AllowUserToAddRows = false;
            this.dgvFromStation.Location = new System.Drawing.Point(550, 10);
            this.dgvFromStation.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvFromStation);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Location = new System.Drawing.Point(550, 166);
            this.dgvList.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvList);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(550, 322);
            this.dgvPartyDetails.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvPartyDetails);
            // dgvToStation
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.AllowUserToAddRows = false;
            this.dgvToStation.Location = new System.Drawing.Point(550, 478);
            this.dgvToStation.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvToStation);
            // dgvVehicle
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.AllowUserToAddRows = false;
            this.dgvVehicle.Location = new System.Drawing.Point(1090, 10);
            this.dgvVehicle.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvVehicle);
            // dtpChallan
            this.dtpChallan.Name = "dtpChallan";
            this.dtpChallan.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChallan.CustomFormat = "dd/MM/yyyy";
            this.dtpChallan.Location = new System.Drawing.Point(1090, 166);
            this.dtpChallan.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpChallan);
            // dtpGRDate
            this.dtpGRDate.Name = "dtpGRDate";
            this.dtpGRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpGRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpGRDate.Location = new System.Drawing.Point(1090, 194);
            this.dtpGRDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpGRDate);
            // dtpReceive
            this.dtpReceive.Name = "dtpReceive";
            this.dtpReceive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReceive.CustomFormat = "dd/MM/yyyy";
            this.dtpReceive.Location = new System.Drawing.Point(1090, 222);
            this.dtpReceive.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpReceive);
            // lblAddressVeh
            this.lblAddressVeh.Name = "lblAddressVeh";
            this.lblAddressVeh.Text = "Address Veh";
            this.lblAddressVeh.AutoSize = true;
            this.lblAddressVeh.Location = new System.Drawing.Point(1090, 250);
            this.lblAddressVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblAddressVeh);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "Ledg Address";
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.Location = new System.Drawing.Point(1090, 278);
            this.lblLedgAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "Ledg Mobile";
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.Location = new System.Drawing.Point(1090, 306);
            this.lblLedgMobile.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgMobile);
            // lblMobileVeh
            this.lblMobileVeh.Name = "lblMobileVeh";
            this.lblMobileVeh.Text = "Mobile Veh";
            this.lblMobileVeh.AutoSize = true;
            this.lblMobileVeh.Location = new System.Drawing.Point(1090, 334);
            this.lblMobileVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblMobileVeh);
            // pnLIssueToThirdParty
            this.pnLIssueToThirdParty.Name = "pnLIssueToThirdParty";
            this.pnLIssueToThirdParty.Location = new System.Drawing.Point(10, 530);
            this.pnLIssueToThirdParty.Size = new System.Drawing.Size(520, 215);
            this.Controls.Add(this.pnLIssueToThirdParty);
            // btnOk
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "OK";
            this.btnOk.Location = new System.Drawing.Point(5, 183);
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.pnLIssueToThirdParty.Controls.Add(this.btnOk);
            // btnClearAll
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.Location = new System.Drawing.Point(85, 183);
            this.btnClearAll.Size = new System.Drawing.Size(90, 25);
            this.pnLIssueToThirdParty.Controls.Add(this.btnClearAll);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(1090, 408);
            this.pnlLedger.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlLedger);
            // pnlVehicle
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Location = new System.Drawing.Point(1090, 454);
            this.pnlVehicle.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlVehicle);
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(1090, 500);
            this.rtbPartyDetails.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.rtbPartyDetails);
            // txtActualWeight
            this.txtActualWeight.Name = "txtActualWeight";
            this.txtActualWeight.Location = new System.Drawing.Point(1090, 546);
            this.txtActualWeight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtActualWeight);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(1090, 574);
            this.txtChallanNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtChallanNo);
            // txtChargedWeight
            this.txtChargedWeight.Name = "txtChargedWeight";
            this.txtChargedWeight.Location = new System.Drawing.Point(1090, 602);
            this.txtChargedWeight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtChargedWeight);
            // txtDoorDelvCharges
            this.txtDoorDelvCharges.Name = "txtDoorDelvCharges";
            this.txtDoorDelvCharges.Location = new System.Drawing.Point(1090, 630);
            this.txtDoorDelvCharges.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDoorDelvCharges);
            // txtDoorDelvTotal
            this.txtDoorDelvTotal.Name = "txtDoorDelvTotal";
            this.txtDoorDelvTotal.Location = new System.Drawing.Point(1090, 658);
            this.txtDoorDelvTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDoorDelvTotal);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(1090, 686);
            this.txtFreight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFreight);
            // txtFreightTotal
            this.txtFreightTotal.Name = "txtFreightTotal";
            this.txtFreightTotal.Location = new System.Drawing.Point(1090, 714);
            this.txtFreightTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFreightTotal);
            // txtFromStation
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Location = new System.Drawing.Point(1360, 10);
            this.txtFromStation.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFromStation);
            // txtGRNo
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Location = new System.Drawing.Point(1360, 38);
            this.txtGRNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtGRNo);
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(1360, 66);
            this.txtGrandTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtGrandTotal);
            // txtNoOfCase
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Location = new System.Drawing.Point(1360, 94);
            this.txtNoOfCase.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtNoOfCase);
            // txtNoOfCaseDiamage
            this.txtNoOfCaseDiamage.Name = "txtNoOfCaseDiamage";
            this.txtNoOfCaseDiamage.Location = new System.Drawing.Point(1360, 122);
            this.txtNoOfCaseDiamage.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtNoOfCaseDiamage);
            // txtNoOfCaseShortage
            this.txtNoOfCaseShortage.Name = "txtNoOfCaseShortage";
            this.txtNoOfCaseShortage.Location = new System.Drawing.Point(1360, 150);
            this.txtNoOfCaseShortage.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtNoOfCaseShortage);
            // txtOtherCharges
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Location = new System.Drawing.Point(1360, 178);
            this.txtOtherCharges.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOtherCharges);
            // txtOtherTotal
            this.txtOtherTotal.Name = "txtOtherTotal";
            this.txtOtherTotal.Location = new System.Drawing.Point(1360, 206);
            this.txtOtherTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOtherTotal);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(1360, 234);
            this.txtParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtParty);
            // txtPrivateMark
            this.txtPrivateMark.Name = "txtPrivateMark";
            this.txtPrivateMark.Location = new System.Drawing.Point(1360, 262);
            this.txtPrivateMark.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtPrivateMark);
            // txtQtyDiamage
            this.txtQtyDiamage.Name = "txtQtyDiamage";
            this.txtQtyDiamage.Location = new System.Drawing.Point(1360, 290);
            this.txtQtyDiamage.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtQtyDiamage);
            // txtQtyShortage
            this.txtQtyShortage.Name = "txtQtyShortage";
            this.txtQtyShortage.Location = new System.Drawing.Point(1360, 318);
            this.txtQtyShortage.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtQtyShortage);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(1360, 346);
            this.txtRate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRate);
            // txtReceiveNo
            this.txtReceiveNo.Name = "txtReceiveNo";
            this.txtReceiveNo.Location = new System.Drawing.Point(1360, 374);
            this.txtReceiveNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtReceiveNo);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(1360, 402);
            this.txtRemarks.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRemarks);
            // txtSearch
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(175, 5);
            this.txtSearch.Size = new System.Drawing.Size(160, 22);
            this.pnLIssueToThirdParty.Controls.Add(this.txtSearch);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(1360, 458);
            this.txtSno.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtSno);
            // txtToStation
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Location = new System.Drawing.Point(1360, 486);
            this.txtToStation.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtToStation);
            // txtTotalCase
            this.txtTotalCase.Name = "txtTotalCase";
            this.txtTotalCase.Location = new System.Drawing.Point(1360, 514);
            this.txtTotalCase.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalCase);
            // txtTotalWeight
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Location = new System.Drawing.Point(1360, 542);
            this.txtTotalWeight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalWeight);
            // txtTransitGRNo
            this.txtTransitGRNo.Name = "txtTransitGRNo";
            this.txtTransitGRNo.Location = new System.Drawing.Point(1360, 570);
            this.txtTransitGRNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTransitGRNo);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(1360, 598);
            this.txtVehicleNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtVehicleNo);
            // events
            this.txtRate.KeyPress += this.txt_KeyPress;
            this.txtRate.Leave += this.txt_Leave;
            this.txtDoorDelvCharges.KeyPress += this.txt_KeyPress;
            this.txtDoorDelvCharges.Leave += this.txt_Leave;
            this.txtOtherCharges.KeyPress += this.txt_KeyPress;
            this.txtOtherCharges.Leave += this.txt_Leave;
            this.txtParty.Enter += this.txtParty_Enter;
            this.txtParty.KeyDown += this.txtParty_KeyDown;
            this.txtParty.KeyPress += this.txtParty_KeyPress;
            this.txtParty.TextChanged += this.txtParty_TextChanged;
            this.dgvPartyDetails.KeyPress += this.dgvPartyDetails_KeyPress;
            this.dgvPartyDetails.RowEnter += this.dgvPartyDetails_RowEnter;
            this.txtVehicleNo.Enter += this.txtVehicleNo_Enter;
            this.txtVehicleNo.TextChanged += this.txtVehicleNo_TextChanged;
            this.txtVehicleNo.KeyDown += this.txtVehicleNo_KeyDown;
            this.txtVehicleNo.KeyPress += this.txtVehicleNo_KeyPress;
            this.dgvVehicle.KeyPress += this.dgvVehicle_KeyPress;
            this.dgvVehicle.RowEnter += this.dgvVehicle_RowEnter;
            this.txtToStation.Enter += this.txtToStation_Enter;
            this.txtToStation.TextChanged += this.txtToStation_TextChanged;
            this.txtToStation.KeyDown += this.txtToStation_KeyDown;
            this.txtToStation.KeyPress += this.txtToStation_KeyPress;
            this.dgvToStation.KeyPress += this.dgvToStation_KeyPress;
            this.dgvToStation.RowEnter += this.dgvToStation_RowEnter;
            this.dtpReceive.KeyPress += this.dtpReceive_KeyPress;
            this.txtChallanNo.KeyPress += this.txtChallanNo_KeyPress;
            this.dtpChallan.KeyPress += this.dtpChallan_KeyPress;
            this.txtTotalCase.KeyPress += this.txtTotalCase_KeyPress;
            this.txtTotalWeight.KeyPress += this.txtTotalWeight_KeyPress;
            this.txtGRNo.KeyPress += this.txtGRNo_KeyPress;
            this.dtpGRDate.KeyPress += this.dtpGRDate_KeyPress;
            this.cbConsignee.KeyPress += this.cbConsignee_KeyPress;
            this.cbCategory.KeyPress += this.cbCategory_KeyPress;
            this.txtNoOfCase.KeyPress += this.txtNoOfCase_KeyPress;
            this.txtChargedWeight.KeyPress += this.txtChargedWeight_KeyPress;
            this.cbUnit.KeyPress += this.cbUnit_KeyPress;
            this.cbDeliveryMode.KeyPress += this.cbDeliveryMode_KeyPress;
            this.cbPayMode.KeyPress += this.cbPayMode_KeyPress;
            this.txtFreight.KeyPress += this.txtFreight_KeyPress;
            this.cbPayMode.SelectedIndexChanged += this.cbPayMode_SelectedIndexChanged;
            this.cbConsignor.Leave += this.cbConsignor_Leave;
            this.cbConsignor.KeyDown += this.cbConsignor_KeyDown;
            this.cbConsignee.Leave += this.cbConsignee_Leave;
            this.cbConsignee.KeyDown += this.cbConsignee_KeyDown;
            this.dgvList.CurrentCellChanged += this.dgvList_CurrentCellChanged;
            this.dgvList.KeyPress += this.dgvList_KeyPress;
            this.txtTransitGRNo.KeyDown += this.txtTransitGRNo_KeyDown;
            this.dtpReceive.Leave += this.dtpReceive_Leave;
            this.cbAgent.KeyDown += this.cbAgent_KeyDown;
            this.txtRate.KeyDown += this.txtRate_KeyDown;
            this.txtActualWeight.KeyPress += this.txtActualWeight_KeyPress;
            this.txtPrivateMark.KeyDown += this.txtPrivateMark_KeyDown;
            this.txtDoorDelvCharges.KeyDown += this.txtDoorDelvCharges_KeyDown;
            this.txtFreight.KeyDown += this.txtFreight_KeyDown;
            this.txtOtherCharges.KeyDown += this.txtOtherCharges_KeyDown;
            this.cbToSation.KeyDown += this.cbToSation_KeyDown;
            this.chbSelectAll.CheckedChanged += this.chbSelectAll_CheckedChanged;
            this.btnOk.Click += this.btnOk_Click;
            this.btnClearAll.Click += this.btnClearAll_Click;
            this.cbCategory.Leave += this.cbCategory_Leave;
            this.cbCategory.KeyDown += this.cbCategory_KeyDown;
            this.cbStaffVeh.KeyDown += this.cbStaffVeh_KeyDown;
            this.cbConsignor.TextChanged += this.cbConsignor_TextChanged;
            this.cbConsignee.TextChanged += this.cbConsignee_TextChanged;
            this.txtSearch.KeyPress += this.txtSearch_KeyPress;
            this.txtSearch.TextChanged += this.txtSearch_TextChanged;
            this.cbConsignor.KeyPress += this.cbConsignor_KeyPress;
            this.cbBillingOn.KeyPress += this.cbBillingOn_KeyPress;
            this.txtNoOfCaseShortage.KeyPress += this.txtNoOfCaseShortage_KeyPress;
            this.txtNoOfCaseDiamage.KeyPress += this.txtNoOfCaseDiamage_KeyPress;
            this.txtQtyShortage.KeyPress += this.txtQtyShortage_KeyPress;
            this.txtQtyDiamage.KeyPress += this.txtQtyDiamage_KeyPress;
            this.cbUnitShortage.KeyPress += this.cbUnitShortage_KeyPress;
            this.cbUnitDiamage.KeyPress += this.cbUnitDiamage_KeyPress;
            this.dgv1.CellDoubleClick += this.dgv1_CellDoubleClick;
            this.txtFromStation.Enter += this.txtFromStation_Enter;
            this.txtFromStation.KeyDown += this.txtFromStation_KeyDown;
            this.txtFromStation.KeyPress += this.txtFromStation_KeyPress;
            this.txtFromStation.TextChanged += this.txtFromStation_TextChanged;
            this.dgvFromStation.KeyPress += this.dgvFromStation_KeyPress;
            this.dgvFromStation.RowEnter += this.dgvFromStation_RowEnter;
            this.dgvFromStation.KeyDown += this.dgvFromStation_KeyDown;
            this.dgvList.CellDoubleClick += this.dgvList_CellDoubleClick;
            // frmTptDocketChallanReceive
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1200, 780);
            this.KeyPreview = true;
            this.Name = "frmTptDocketChallanReceive";
            this.Text = "Transport Challan Receive (Docket)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
