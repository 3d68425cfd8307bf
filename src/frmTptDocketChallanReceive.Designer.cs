namespace DRATAVIO
{
    partial class frmTptDocketChallanReceive
    {
        private System.Windows.Forms.Label lblReceiveNo;
        private System.Windows.Forms.Label lblReceiveDate;
        private System.Windows.Forms.Label lblChallanNo;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblVehicleNo;
        private System.Windows.Forms.Label lblStaffVeh;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblGRNo;
        private System.Windows.Forms.Label lblGRDate;
        private System.Windows.Forms.Label lblTransitGRNo;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblAgent;
        private System.Windows.Forms.Label lblPrivateMark;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblNoOfCase;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblActualWeight;
        private System.Windows.Forms.Label lblChargedWeight;
        private System.Windows.Forms.Label lblBillingOn;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.Label lblDoorDelvCharges;
        private System.Windows.Forms.Label lblOtherCharges;
        private System.Windows.Forms.Label lblDeliveryMode;
        private System.Windows.Forms.Label lblPayMode;
        private System.Windows.Forms.Label lblNoOfCaseShortage;
        private System.Windows.Forms.Label lblQtyShortage;
        private System.Windows.Forms.Label lblUnitShortage;
        private System.Windows.Forms.Label lblNoOfCaseDiamage;
        private System.Windows.Forms.Label lblQtyDiamage;
        private System.Windows.Forms.Label lblUnitDiamage;
        private System.Windows.Forms.Label lblTotalCase;
        private System.Windows.Forms.Label lblTotalWeight;
        private System.Windows.Forms.Label lblFreightTotal;
        private System.Windows.Forms.Label lblDoorDelvTotal;
        private System.Windows.Forms.Label lblOtherTotal;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Label lblToSation;
        private System.Windows.Forms.Label lblSearch;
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
            this.lblReceiveNo = new System.Windows.Forms.Label();
            this.lblReceiveDate = new System.Windows.Forms.Label();
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblVehicleNo = new System.Windows.Forms.Label();
            this.lblStaffVeh = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblGRNo = new System.Windows.Forms.Label();
            this.lblGRDate = new System.Windows.Forms.Label();
            this.lblTransitGRNo = new System.Windows.Forms.Label();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.lblToStation = new System.Windows.Forms.Label();
            this.lblAgent = new System.Windows.Forms.Label();
            this.lblPrivateMark = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblNoOfCase = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblActualWeight = new System.Windows.Forms.Label();
            this.lblChargedWeight = new System.Windows.Forms.Label();
            this.lblBillingOn = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblDoorDelvCharges = new System.Windows.Forms.Label();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.lblDeliveryMode = new System.Windows.Forms.Label();
            this.lblPayMode = new System.Windows.Forms.Label();
            this.lblNoOfCaseShortage = new System.Windows.Forms.Label();
            this.lblQtyShortage = new System.Windows.Forms.Label();
            this.lblUnitShortage = new System.Windows.Forms.Label();
            this.lblNoOfCaseDiamage = new System.Windows.Forms.Label();
            this.lblQtyDiamage = new System.Windows.Forms.Label();
            this.lblUnitDiamage = new System.Windows.Forms.Label();
            this.lblTotalCase = new System.Windows.Forms.Label();
            this.lblTotalWeight = new System.Windows.Forms.Label();
            this.lblFreightTotal = new System.Windows.Forms.Label();
            this.lblDoorDelvTotal = new System.Windows.Forms.Label();
            this.lblOtherTotal = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.lblToSation = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.Controls.Add(this.pnlVehicle);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.pnLIssueToThirdParty);
            this.Controls.Add(this.dgvToStation);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.dgvFromStation);
            // lblReceiveNo
            this.lblReceiveNo.Name = "lblReceiveNo";
            this.lblReceiveNo.Text = "Receive No.";
            this.lblReceiveNo.Location = new System.Drawing.Point(10, 11);
            this.lblReceiveNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblReceiveNo);
            // lblReceiveDate
            this.lblReceiveDate.Name = "lblReceiveDate";
            this.lblReceiveDate.Text = "Receive Date";
            this.lblReceiveDate.Location = new System.Drawing.Point(302, 11);
            this.lblReceiveDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblReceiveDate);
            // lblChallanNo
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Text = "Challan No.";
            this.lblChallanNo.Location = new System.Drawing.Point(594, 11);
            this.lblChallanNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChallanNo);
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.lblChallanDate.Location = new System.Drawing.Point(886, 11);
            this.lblChallanDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChallanDate);
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            this.lblParty.Location = new System.Drawing.Point(10, 37);
            this.lblParty.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblParty);
            // lblVehicleNo
            this.lblVehicleNo.Name = "lblVehicleNo";
            this.lblVehicleNo.Text = "Vehicle No.";
            this.lblVehicleNo.Location = new System.Drawing.Point(594, 37);
            this.lblVehicleNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblVehicleNo);
            // lblStaffVeh
            this.lblStaffVeh.Name = "lblStaffVeh";
            this.lblStaffVeh.Text = "Staff";
            this.lblStaffVeh.Location = new System.Drawing.Point(886, 37);
            this.lblStaffVeh.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblStaffVeh);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.Location = new System.Drawing.Point(594, 63);
            this.lblRemarks.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblRemarks);
            // lblGRNo
            this.lblGRNo.Name = "lblGRNo";
            this.lblGRNo.Text = "GR/LR No";
            this.lblGRNo.Location = new System.Drawing.Point(10, 112);
            this.lblGRNo.Size = new System.Drawing.Size(110, 18);
            this.Controls.Add(this.lblGRNo);
            // lblGRDate
            this.lblGRDate.Name = "lblGRDate";
            this.lblGRDate.Text = "GR Date";
            this.lblGRDate.Location = new System.Drawing.Point(125, 112);
            this.lblGRDate.Size = new System.Drawing.Size(100, 18);
            this.Controls.Add(this.lblGRDate);
            // lblTransitGRNo
            this.lblTransitGRNo.Name = "lblTransitGRNo";
            this.lblTransitGRNo.Text = "Transit GR No.";
            this.lblTransitGRNo.Location = new System.Drawing.Point(230, 112);
            this.lblTransitGRNo.Size = new System.Drawing.Size(110, 18);
            this.Controls.Add(this.lblTransitGRNo);
            // lblFromStation
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Text = "From Station";
            this.lblFromStation.Location = new System.Drawing.Point(345, 112);
            this.lblFromStation.Size = new System.Drawing.Size(120, 18);
            this.Controls.Add(this.lblFromStation);
            // lblToStation
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Text = "To Station";
            this.lblToStation.Location = new System.Drawing.Point(470, 112);
            this.lblToStation.Size = new System.Drawing.Size(120, 18);
            this.Controls.Add(this.lblToStation);
            // lblAgent
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Text = "Agent";
            this.lblAgent.Location = new System.Drawing.Point(595, 112);
            this.lblAgent.Size = new System.Drawing.Size(130, 18);
            this.Controls.Add(this.lblAgent);
            // lblPrivateMark
            this.lblPrivateMark.Name = "lblPrivateMark";
            this.lblPrivateMark.Text = "Private Mark";
            this.lblPrivateMark.Location = new System.Drawing.Point(730, 112);
            this.lblPrivateMark.Size = new System.Drawing.Size(100, 18);
            this.Controls.Add(this.lblPrivateMark);
            // lblConsignor
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Text = "Consignor";
            this.lblConsignor.Location = new System.Drawing.Point(835, 112);
            this.lblConsignor.Size = new System.Drawing.Size(150, 18);
            this.Controls.Add(this.lblConsignor);
            // lblConsignee
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Text = "Consignee";
            this.lblConsignee.Location = new System.Drawing.Point(990, 112);
            this.lblConsignee.Size = new System.Drawing.Size(150, 18);
            this.Controls.Add(this.lblConsignee);
            // lblCategory
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Category";
            this.lblCategory.Location = new System.Drawing.Point(10, 156);
            this.lblCategory.Size = new System.Drawing.Size(130, 18);
            this.Controls.Add(this.lblCategory);
            // lblNoOfCase
            this.lblNoOfCase.Name = "lblNoOfCase";
            this.lblNoOfCase.Text = "Case";
            this.lblNoOfCase.Location = new System.Drawing.Point(145, 156);
            this.lblNoOfCase.Size = new System.Drawing.Size(60, 18);
            this.Controls.Add(this.lblNoOfCase);
            // lblUnit
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "Unit";
            this.lblUnit.Location = new System.Drawing.Point(210, 156);
            this.lblUnit.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.lblUnit);
            // lblActualWeight
            this.lblActualWeight.Name = "lblActualWeight";
            this.lblActualWeight.Text = "Actual Wt.";
            this.lblActualWeight.Location = new System.Drawing.Point(295, 156);
            this.lblActualWeight.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.lblActualWeight);
            // lblChargedWeight
            this.lblChargedWeight.Name = "lblChargedWeight";
            this.lblChargedWeight.Text = "Charged Wt.";
            this.lblChargedWeight.Location = new System.Drawing.Point(380, 156);
            this.lblChargedWeight.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.lblChargedWeight);
            // lblBillingOn
            this.lblBillingOn.Name = "lblBillingOn";
            this.lblBillingOn.Text = "Billing On";
            this.lblBillingOn.Location = new System.Drawing.Point(465, 156);
            this.lblBillingOn.Size = new System.Drawing.Size(100, 18);
            this.Controls.Add(this.lblBillingOn);
            // lblRate
            this.lblRate.Name = "lblRate";
            this.lblRate.Text = "Rate";
            this.lblRate.Location = new System.Drawing.Point(570, 156);
            this.lblRate.Size = new System.Drawing.Size(70, 18);
            this.Controls.Add(this.lblRate);
            // lblFreight
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            this.lblFreight.Location = new System.Drawing.Point(645, 156);
            this.lblFreight.Size = new System.Drawing.Size(90, 18);
            this.Controls.Add(this.lblFreight);
            // lblDoorDelvCharges
            this.lblDoorDelvCharges.Name = "lblDoorDelvCharges";
            this.lblDoorDelvCharges.Text = "Door Delv.";
            this.lblDoorDelvCharges.Location = new System.Drawing.Point(740, 156);
            this.lblDoorDelvCharges.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.lblDoorDelvCharges);
            // lblOtherCharges
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Text = "Other Chg.";
            this.lblOtherCharges.Location = new System.Drawing.Point(825, 156);
            this.lblOtherCharges.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.lblOtherCharges);
            // lblDeliveryMode
            this.lblDeliveryMode.Name = "lblDeliveryMode";
            this.lblDeliveryMode.Text = "Delv. Mode";
            this.lblDeliveryMode.Location = new System.Drawing.Point(910, 156);
            this.lblDeliveryMode.Size = new System.Drawing.Size(90, 18);
            this.Controls.Add(this.lblDeliveryMode);
            // lblPayMode
            this.lblPayMode.Name = "lblPayMode";
            this.lblPayMode.Text = "Pay Mode";
            this.lblPayMode.Location = new System.Drawing.Point(1005, 156);
            this.lblPayMode.Size = new System.Drawing.Size(100, 18);
            this.Controls.Add(this.lblPayMode);
            // lblNoOfCaseShortage
            this.lblNoOfCaseShortage.Name = "lblNoOfCaseShortage";
            this.lblNoOfCaseShortage.Text = "Short Case";
            this.lblNoOfCaseShortage.Location = new System.Drawing.Point(10, 200);
            this.lblNoOfCaseShortage.Size = new System.Drawing.Size(75, 18);
            this.Controls.Add(this.lblNoOfCaseShortage);
            // lblQtyShortage
            this.lblQtyShortage.Name = "lblQtyShortage";
            this.lblQtyShortage.Text = "Short Qty";
            this.lblQtyShortage.Location = new System.Drawing.Point(90, 200);
            this.lblQtyShortage.Size = new System.Drawing.Size(75, 18);
            this.Controls.Add(this.lblQtyShortage);
            // lblUnitShortage
            this.lblUnitShortage.Name = "lblUnitShortage";
            this.lblUnitShortage.Text = "Short Unit";
            this.lblUnitShortage.Location = new System.Drawing.Point(170, 200);
            this.lblUnitShortage.Size = new System.Drawing.Size(90, 18);
            this.Controls.Add(this.lblUnitShortage);
            // lblNoOfCaseDiamage
            this.lblNoOfCaseDiamage.Name = "lblNoOfCaseDiamage";
            this.lblNoOfCaseDiamage.Text = "Damage Case";
            this.lblNoOfCaseDiamage.Location = new System.Drawing.Point(265, 200);
            this.lblNoOfCaseDiamage.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.lblNoOfCaseDiamage);
            // lblQtyDiamage
            this.lblQtyDiamage.Name = "lblQtyDiamage";
            this.lblQtyDiamage.Text = "Damage Qty";
            this.lblQtyDiamage.Location = new System.Drawing.Point(350, 200);
            this.lblQtyDiamage.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.lblQtyDiamage);
            // lblUnitDiamage
            this.lblUnitDiamage.Name = "lblUnitDiamage";
            this.lblUnitDiamage.Text = "Damage Unit";
            this.lblUnitDiamage.Location = new System.Drawing.Point(435, 200);
            this.lblUnitDiamage.Size = new System.Drawing.Size(90, 18);
            this.Controls.Add(this.lblUnitDiamage);
            // lblTotalCase
            this.lblTotalCase.Name = "lblTotalCase";
            this.lblTotalCase.Text = "Total Case";
            this.lblTotalCase.Location = new System.Drawing.Point(10, 535);
            this.lblTotalCase.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTotalCase);
            // lblTotalWeight
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.lblTotalWeight.Text = "Total Weight";
            this.lblTotalWeight.Location = new System.Drawing.Point(302, 535);
            this.lblTotalWeight.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTotalWeight);
            // lblFreightTotal
            this.lblFreightTotal.Name = "lblFreightTotal";
            this.lblFreightTotal.Text = "Freight Total";
            this.lblFreightTotal.Location = new System.Drawing.Point(594, 535);
            this.lblFreightTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFreightTotal);
            // lblDoorDelvTotal
            this.lblDoorDelvTotal.Name = "lblDoorDelvTotal";
            this.lblDoorDelvTotal.Text = "Door Delv. Total";
            this.lblDoorDelvTotal.Location = new System.Drawing.Point(886, 535);
            this.lblDoorDelvTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblDoorDelvTotal);
            // lblOtherTotal
            this.lblOtherTotal.Name = "lblOtherTotal";
            this.lblOtherTotal.Text = "Other Total";
            this.lblOtherTotal.Location = new System.Drawing.Point(594, 561);
            this.lblOtherTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblOtherTotal);
            // lblGrandTotal
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            this.lblGrandTotal.Location = new System.Drawing.Point(886, 561);
            this.lblGrandTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGrandTotal);
            // lblToSation
            this.lblToSation.Name = "lblToSation";
            this.lblToSation.Text = "To Station";
            this.lblToSation.Location = new System.Drawing.Point(5, 9);
            this.lblToSation.Size = new System.Drawing.Size(80, 18);
            this.pnLIssueToThirdParty.Controls.Add(this.lblToSation);
            // lblSearch
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "Search";
            this.lblSearch.Location = new System.Drawing.Point(300, 9);
            this.lblSearch.Size = new System.Drawing.Size(55, 18);
            this.pnLIssueToThirdParty.Controls.Add(this.lblSearch);
            this.Quantity.Name = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            // cbAgent
            this.cbAgent.Name = "cbAgent";
            this.cbAgent.Location = new System.Drawing.Point(595, 130);
            this.cbAgent.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.cbAgent);
            // cbBillingOn
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBillingOn.Location = new System.Drawing.Point(465, 174);
            this.cbBillingOn.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.cbBillingOn);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(10, 174);
            this.cbCategory.Size = new System.Drawing.Size(130, 22);
            this.Controls.Add(this.cbCategory);
            // cbConsignee
            this.cbConsignee.Name = "cbConsignee";
            this.cbConsignee.Location = new System.Drawing.Point(990, 130);
            this.cbConsignee.Size = new System.Drawing.Size(150, 22);
            this.Controls.Add(this.cbConsignee);
            // cbConsignor
            this.cbConsignor.Name = "cbConsignor";
            this.cbConsignor.Location = new System.Drawing.Point(835, 130);
            this.cbConsignor.Size = new System.Drawing.Size(150, 22);
            this.Controls.Add(this.cbConsignor);
            // cbDeliveryMode
            this.cbDeliveryMode.Name = "cbDeliveryMode";
            this.cbDeliveryMode.Items.AddRange(new object[] { "Godown", "Door" });
            this.cbDeliveryMode.Location = new System.Drawing.Point(910, 174);
            this.cbDeliveryMode.Size = new System.Drawing.Size(90, 22);
            this.Controls.Add(this.cbDeliveryMode);
            // cbPayMode
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Items.AddRange(new object[] { "Paid", "To Pay", "To Be Billed" });
            this.cbPayMode.Location = new System.Drawing.Point(1005, 174);
            this.cbPayMode.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.cbPayMode);
            // cbStaffVeh
            this.cbStaffVeh.Name = "cbStaffVeh";
            this.cbStaffVeh.Location = new System.Drawing.Point(984, 34);
            this.cbStaffVeh.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbStaffVeh);
            // cbToSation
            this.cbToSation.Name = "cbToSation";
            this.cbToSation.Location = new System.Drawing.Point(88, 6);
            this.cbToSation.Size = new System.Drawing.Size(200, 22);
            this.pnLIssueToThirdParty.Controls.Add(this.cbToSation);
            // cbUnit
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Location = new System.Drawing.Point(210, 174);
            this.cbUnit.Size = new System.Drawing.Size(80, 22);
            this.Controls.Add(this.cbUnit);
            // cbUnitDiamage
            this.cbUnitDiamage.Name = "cbUnitDiamage";
            this.cbUnitDiamage.Location = new System.Drawing.Point(435, 218);
            this.cbUnitDiamage.Size = new System.Drawing.Size(90, 22);
            this.Controls.Add(this.cbUnitDiamage);
            // cbUnitShortage
            this.cbUnitShortage.Name = "cbUnitShortage";
            this.cbUnitShortage.Location = new System.Drawing.Point(170, 218);
            this.cbUnitShortage.Size = new System.Drawing.Size(90, 22);
            this.Controls.Add(this.cbUnitShortage);
            // chbSelectAll
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Text = "Select All";
            this.chbSelectAll.Location = new System.Drawing.Point(575, 6);
            this.chbSelectAll.Size = new System.Drawing.Size(100, 22);
            this.pnLIssueToThirdParty.Controls.Add(this.chbSelectAll);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.AllowUserToAddRows = true;
            this.dgv1.Columns.Add("Column0", "S.No.");
            this.dgv1.Columns.Add("Column1", "GR/LR No");
            this.dgv1.Columns.Add("Column2", "GR Date");
            this.dgv1.Columns.Add("Column3", "Category");
            this.dgv1.Columns.Add("Column4", "Consignee");
            this.dgv1.Columns.Add("Column5", "Destination");
            this.dgv1.Columns.Add("Column6", "Delv.Mode");
            this.dgv1.Columns.Add("Column7", "Pay Mode");
            this.dgv1.Columns.Add("Column8", "Case");
            this.dgv1.Columns.Add("Column9", "Weight");
            this.dgv1.Columns.Add("Column10", "Unit");
            this.dgv1.Columns.Add("Column11", "Freight");
            this.dgv1.Columns.Add("Column12", "Billing On");
            this.dgv1.Columns.Add("Column13", "Consignor");
            this.dgv1.Columns.Add("Column14", "Actual Wt.");
            this.dgv1.Columns.Add("Column15", "Remarks");
            this.dgv1.Columns.Add("DestiCode", "Dest. Code");
            this.dgv1.Columns.Add("Column17", "Consignee Code");
            this.dgv1.Columns.Add("Column18", "Consignor Code");
            this.dgv1.Columns.Add("Column19", "Cat. Code");
            this.dgv1.Columns.Add("Column20", "Unit Code");
            this.dgv1.Columns.Add("Column21", "From Station");
            this.dgv1.Columns.Add("Column22", "From Stn. Code");
            this.dgv1.Columns.Add("Column23", "Transit GR No.");
            this.dgv1.Columns.Add("Column24", "Agent");
            this.dgv1.Columns.Add("Column25", "Agent Code");
            this.dgv1.Columns.Add("Column26", "Rate");
            this.dgv1.Columns.Add("Column27", "Private Mark");
            this.dgv1.Columns.Add("Column28", "Door Delv. Charges");
            this.dgv1.Columns.Add("Column29", "Other Charges");
            this.dgv1.Columns.Add("Column30", "Receive No.");
            this.dgv1.Location = new System.Drawing.Point(10, 246);
            this.dgv1.Size = new System.Drawing.Size(1160, 280);
            this.Controls.Add(this.dgv1);
            // dgv2
            this.dgv2.Name = "dgv2";
            this.dgv2.AllowUserToAddRows = true;
            this.dgv2.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn { Name = "DcSelect", HeaderText = "Select" });
            this.dgv2.Columns.Add("Column1", "GR/LR No");
            this.dgv2.Columns.Add("Column2", "GR Date");
            this.dgv2.Columns.Add("Column3", "Category");
            this.dgv2.Columns.Add("Column4", "Consignee");
            this.dgv2.Columns.Add("Column5", "Destination");
            this.dgv2.Columns.Add("Column6", "Delv.Mode");
            this.dgv2.Columns.Add("Column7", "Pay Mode");
            this.dgv2.Columns.Add("Column8", "Case");
            this.dgv2.Columns.Add("Column9", "Weight");
            this.dgv2.Columns.Add("Column10", "Unit");
            this.dgv2.Columns.Add("Column11", "Freight");
            this.dgv2.Columns.Add("Column12", "Billing On");
            this.dgv2.Columns.Add("Column13", "Consignor");
            this.dgv2.Columns.Add("Column14", "Actual Wt.");
            this.dgv2.Columns.Add("Column15", "Remarks");
            this.dgv2.Columns.Add("Column16", "Dest. Code");
            this.dgv2.Columns.Add("Column17", "Consignee Code");
            this.dgv2.Columns.Add("Column18", "Consignor Code");
            this.dgv2.Columns.Add("Column19", "Cat. Code");
            this.dgv2.Columns.Add("Column20", "Unit Code");
            this.dgv2.Columns.Add("Column21", "From Station");
            this.dgv2.Columns.Add("Column22", "From Stn. Code");
            this.dgv2.Columns.Add("Column23", "Transit GR No.");
            this.dgv2.Columns.Add("Column24", "Agent");
            this.dgv2.Columns.Add("Column25", "Agent Code");
            this.dgv2.Columns.Add("Column26", "Rate");
            this.dgv2.Columns.Add("Column27", "Private Mark");
            this.dgv2.Columns.Add("Column28", "Door Delv. Charges");
            this.dgv2.Columns.Add("Column29", "Other Charges");
            this.dgv2.Columns.Add("Column30", "Receive No.");
            this.dgv2.Location = new System.Drawing.Point(5, 34);
            this.dgv2.Size = new System.Drawing.Size(1150, 344);
            this.pnLIssueToThirdParty.Controls.Add(this.dgv2);
            // dgvFromStation
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.AllowUserToAddRows = false;
            this.dgvFromStation.Location = new System.Drawing.Point(335, 152);
            this.dgvFromStation.Size = new System.Drawing.Size(380, 250);
            this.dgvFromStation.Visible = false;
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Location = new System.Drawing.Point(10, 0);
            this.dgvList.Size = new System.Drawing.Size(1160, 600);
            this.dgvList.Visible = false;
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(5, 5);
            this.dgvPartyDetails.Size = new System.Drawing.Size(710, 225);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // dgvToStation
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.AllowUserToAddRows = false;
            this.dgvToStation.Location = new System.Drawing.Point(460, 152);
            this.dgvToStation.Size = new System.Drawing.Size(380, 250);
            this.dgvToStation.Visible = false;
            // dgvVehicle
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.AllowUserToAddRows = false;
            this.dgvVehicle.Location = new System.Drawing.Point(5, 5);
            this.dgvVehicle.Size = new System.Drawing.Size(750, 225);
            this.pnlVehicle.Controls.Add(this.dgvVehicle);
            // dtpChallan
            this.dtpChallan.Name = "dtpChallan";
            this.dtpChallan.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChallan.CustomFormat = "dd/MM/yyyy";
            this.dtpChallan.Location = new System.Drawing.Point(984, 8);
            this.dtpChallan.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpChallan);
            // dtpGRDate
            this.dtpGRDate.Name = "dtpGRDate";
            this.dtpGRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpGRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpGRDate.Location = new System.Drawing.Point(125, 130);
            this.dtpGRDate.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.dtpGRDate);
            // dtpReceive
            this.dtpReceive.Name = "dtpReceive";
            this.dtpReceive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReceive.CustomFormat = "dd/MM/yyyy";
            this.dtpReceive.Location = new System.Drawing.Point(400, 8);
            this.dtpReceive.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpReceive);
            // lblAddressVeh
            this.lblAddressVeh.Name = "lblAddressVeh";
            this.lblAddressVeh.Text = "";
            this.lblAddressVeh.AutoSize = true;
            this.lblAddressVeh.Location = new System.Drawing.Point(5, 236);
            this.lblAddressVeh.Size = new System.Drawing.Size(400, 18);
            this.pnlVehicle.Controls.Add(this.lblAddressVeh);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "";
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.Location = new System.Drawing.Point(5, 236);
            this.lblLedgAddress.Size = new System.Drawing.Size(400, 18);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "";
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.Location = new System.Drawing.Point(410, 236);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 18);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblMobileVeh
            this.lblMobileVeh.Name = "lblMobileVeh";
            this.lblMobileVeh.Text = "";
            this.lblMobileVeh.AutoSize = true;
            this.lblMobileVeh.Location = new System.Drawing.Point(410, 236);
            this.lblMobileVeh.Size = new System.Drawing.Size(300, 18);
            this.pnlVehicle.Controls.Add(this.lblMobileVeh);
            // pnLIssueToThirdParty
            this.pnLIssueToThirdParty.Name = "pnLIssueToThirdParty";
            this.pnLIssueToThirdParty.Location = new System.Drawing.Point(10, 112);
            this.pnLIssueToThirdParty.Size = new System.Drawing.Size(1160, 414);
            this.pnLIssueToThirdParty.Visible = false;
            // btnOk
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "OK";
            this.btnOk.Location = new System.Drawing.Point(5, 383);
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.pnLIssueToThirdParty.Controls.Add(this.btnOk);
            // btnClearAll
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.Location = new System.Drawing.Point(85, 383);
            this.btnClearAll.Size = new System.Drawing.Size(90, 25);
            this.pnLIssueToThirdParty.Controls.Add(this.btnClearAll);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(10, 60);
            this.pnlLedger.Size = new System.Drawing.Size(720, 262);
            this.pnlLedger.Visible = false;
            // pnlVehicle
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Location = new System.Drawing.Point(400, 60);
            this.pnlVehicle.Size = new System.Drawing.Size(760, 262);
            this.pnlVehicle.Visible = false;
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(108, 60);
            this.rtbPartyDetails.Size = new System.Drawing.Size(477, 48);
            this.Controls.Add(this.rtbPartyDetails);
            // txtActualWeight
            this.txtActualWeight.Name = "txtActualWeight";
            this.txtActualWeight.Location = new System.Drawing.Point(295, 174);
            this.txtActualWeight.Size = new System.Drawing.Size(80, 22);
            this.Controls.Add(this.txtActualWeight);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(692, 8);
            this.txtChallanNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtChallanNo);
            // txtChargedWeight
            this.txtChargedWeight.Name = "txtChargedWeight";
            this.txtChargedWeight.Location = new System.Drawing.Point(380, 174);
            this.txtChargedWeight.Size = new System.Drawing.Size(80, 22);
            this.Controls.Add(this.txtChargedWeight);
            // txtDoorDelvCharges
            this.txtDoorDelvCharges.Name = "txtDoorDelvCharges";
            this.txtDoorDelvCharges.Location = new System.Drawing.Point(740, 174);
            this.txtDoorDelvCharges.Size = new System.Drawing.Size(80, 22);
            this.Controls.Add(this.txtDoorDelvCharges);
            // txtDoorDelvTotal
            this.txtDoorDelvTotal.Name = "txtDoorDelvTotal";
            this.txtDoorDelvTotal.Location = new System.Drawing.Point(984, 532);
            this.txtDoorDelvTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtDoorDelvTotal);
            // txtFreight
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Location = new System.Drawing.Point(645, 174);
            this.txtFreight.Size = new System.Drawing.Size(90, 22);
            this.Controls.Add(this.txtFreight);
            // txtFreightTotal
            this.txtFreightTotal.Name = "txtFreightTotal";
            this.txtFreightTotal.Location = new System.Drawing.Point(692, 532);
            this.txtFreightTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtFreightTotal);
            // txtFromStation
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Location = new System.Drawing.Point(345, 130);
            this.txtFromStation.Size = new System.Drawing.Size(120, 22);
            this.Controls.Add(this.txtFromStation);
            // txtGRNo
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Location = new System.Drawing.Point(10, 130);
            this.txtGRNo.Size = new System.Drawing.Size(110, 22);
            this.Controls.Add(this.txtGRNo);
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(984, 558);
            this.txtGrandTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtGrandTotal);
            // txtNoOfCase
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Location = new System.Drawing.Point(145, 174);
            this.txtNoOfCase.Size = new System.Drawing.Size(60, 22);
            this.Controls.Add(this.txtNoOfCase);
            // txtNoOfCaseDiamage
            this.txtNoOfCaseDiamage.Name = "txtNoOfCaseDiamage";
            this.txtNoOfCaseDiamage.Location = new System.Drawing.Point(265, 218);
            this.txtNoOfCaseDiamage.Size = new System.Drawing.Size(80, 22);
            this.Controls.Add(this.txtNoOfCaseDiamage);
            // txtNoOfCaseShortage
            this.txtNoOfCaseShortage.Name = "txtNoOfCaseShortage";
            this.txtNoOfCaseShortage.Location = new System.Drawing.Point(10, 218);
            this.txtNoOfCaseShortage.Size = new System.Drawing.Size(75, 22);
            this.Controls.Add(this.txtNoOfCaseShortage);
            // txtOtherCharges
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Location = new System.Drawing.Point(825, 174);
            this.txtOtherCharges.Size = new System.Drawing.Size(80, 22);
            this.Controls.Add(this.txtOtherCharges);
            // txtOtherTotal
            this.txtOtherTotal.Name = "txtOtherTotal";
            this.txtOtherTotal.Location = new System.Drawing.Point(692, 558);
            this.txtOtherTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtOtherTotal);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(108, 34);
            this.txtParty.Size = new System.Drawing.Size(477, 22);
            this.Controls.Add(this.txtParty);
            // txtPrivateMark
            this.txtPrivateMark.Name = "txtPrivateMark";
            this.txtPrivateMark.Location = new System.Drawing.Point(730, 130);
            this.txtPrivateMark.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.txtPrivateMark);
            // txtQtyDiamage
            this.txtQtyDiamage.Name = "txtQtyDiamage";
            this.txtQtyDiamage.Location = new System.Drawing.Point(350, 218);
            this.txtQtyDiamage.Size = new System.Drawing.Size(80, 22);
            this.Controls.Add(this.txtQtyDiamage);
            // txtQtyShortage
            this.txtQtyShortage.Name = "txtQtyShortage";
            this.txtQtyShortage.Location = new System.Drawing.Point(90, 218);
            this.txtQtyShortage.Size = new System.Drawing.Size(75, 22);
            this.Controls.Add(this.txtQtyShortage);
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Location = new System.Drawing.Point(570, 174);
            this.txtRate.Size = new System.Drawing.Size(70, 22);
            this.Controls.Add(this.txtRate);
            // txtReceiveNo
            this.txtReceiveNo.Name = "txtReceiveNo";
            this.txtReceiveNo.Location = new System.Drawing.Point(158, 8);
            this.txtReceiveNo.Size = new System.Drawing.Size(135, 22);
            this.Controls.Add(this.txtReceiveNo);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(692, 60);
            this.txtRemarks.Size = new System.Drawing.Size(477, 22);
            this.Controls.Add(this.txtRemarks);
            // txtSearch
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Location = new System.Drawing.Point(358, 6);
            this.txtSearch.Size = new System.Drawing.Size(200, 22);
            this.pnLIssueToThirdParty.Controls.Add(this.txtSearch);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(108, 8);
            this.txtSno.Size = new System.Drawing.Size(45, 22);
            this.Controls.Add(this.txtSno);
            // txtToStation
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Location = new System.Drawing.Point(470, 130);
            this.txtToStation.Size = new System.Drawing.Size(120, 22);
            this.Controls.Add(this.txtToStation);
            // txtTotalCase
            this.txtTotalCase.Name = "txtTotalCase";
            this.txtTotalCase.Location = new System.Drawing.Point(108, 532);
            this.txtTotalCase.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtTotalCase);
            // txtTotalWeight
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Location = new System.Drawing.Point(400, 532);
            this.txtTotalWeight.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtTotalWeight);
            // txtTransitGRNo
            this.txtTransitGRNo.Name = "txtTransitGRNo";
            this.txtTransitGRNo.Location = new System.Drawing.Point(230, 130);
            this.txtTransitGRNo.Size = new System.Drawing.Size(110, 22);
            this.Controls.Add(this.txtTransitGRNo);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(692, 34);
            this.txtVehicleNo.Size = new System.Drawing.Size(185, 22);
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
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(65, 3);
            this.ClientSize = new System.Drawing.Size(1180, 675);
            this.KeyPreview = true;
            this.Name = "frmTptDocketChallanReceive";
            this.Text = "Transport Challan Receive (Docket)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
