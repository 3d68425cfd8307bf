namespace DRATAVIO
{
    partial class frmTptVehBooking : System.Windows.Forms.Form, ICommon
    {
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.Label lblVehicaleNo;
        private System.Windows.Forms.Panel pnlVehicle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblMobileVeh;
        private System.Windows.Forms.Label lblAddressVeh;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.Label lblPartyComp;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblBookingNo;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.Label lblFreightVeh;
        private System.Windows.Forms.TextBox txtFreightVeh;
        private System.Windows.Forms.DateTimePicker dtpDelevery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFuel;
        private System.Windows.Forms.TextBox txtFuel;
        private System.Windows.Forms.Label lblOtherExp;
        private System.Windows.Forms.TextBox txtOtherExp;
        private System.Windows.Forms.Label lblAdvance;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblLabour;
        private System.Windows.Forms.TextBox txtDifference;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblClaim;
        private System.Windows.Forms.TextBox txtClaim;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.TextBox txtCommission;
        private System.Windows.Forms.Label lblVehRunningExp;
        private System.Windows.Forms.TextBox txtVehicleRunningExp;
        private System.Windows.Forms.Label lblDiff;
        private System.Windows.Forms.TextBox txtLabour;
        private System.Windows.Forms.Label lblTollTax;
        private System.Windows.Forms.TextBox txtTollTax;
        private System.Windows.Forms.Label lblDetention;
        private System.Windows.Forms.TextBox txtDetention;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRepairAndMainte;
        private System.Windows.Forms.TextBox txtLabourExp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtGuide;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTotalIncome;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTotalIncomeFin;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTotalExpense;
        private System.Windows.Forms.DateTimePicker dtpCheque;
        private System.Windows.Forms.Label lblChequeDate;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.TextBox txtAdvInCashOnly;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnl_POD;
        private System.Windows.Forms.DateTimePicker dtpUnloading;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dtpReachDate;
        private System.Windows.Forms.Label lblDespatchDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtpReceivingDate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.DataGridView dgvToStation2;
        private System.Windows.Forms.TextBox txtToStation2;
        private System.Windows.Forms.Label lblToStation2;
        private System.Windows.Forms.GroupBox grpGRDetails;
        private System.Windows.Forms.TextBox txtSealNo;
        private System.Windows.Forms.TextBox txtContainerNo;
        private System.Windows.Forms.ComboBox cbTypeImpExpReg;
        private System.Windows.Forms.Label lblTypeImpExpReg;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnAddImportDetaails;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtNoOfCase;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtWeightCharged;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.ComboBox cbFuelLedger;
        private System.Windows.Forms.Label lblInvoiceGenerated;
        private System.Windows.Forms.ComboBox cbTripType;
        private System.Windows.Forms.Label lblTrip;
        private System.Windows.Forms.ComboBox cbVehicleEntryOn;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbOtherExpLedger;
        private System.Windows.Forms.Button btnOwnerDriver;
        private System.Windows.Forms.GroupBox grpVehicleDetails;
        private System.Windows.Forms.ComboBox cbDriver;
        private System.Windows.Forms.ComboBox cbOwner;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.ComponentModel.IContainer components;

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.btnAddImportDetaails = new System.Windows.Forms.Button();
            this.btnOwnerDriver = new System.Windows.Forms.Button();
            this.cbBookingNo = new System.Windows.Forms.ComboBox();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.cbDriver = new System.Windows.Forms.ComboBox();
            this.cbFuelLedger = new System.Windows.Forms.ComboBox();
            this.cbOtherExpLedger = new System.Windows.Forms.ComboBox();
            this.cbOwner = new System.Windows.Forms.ComboBox();
            this.cbTripType = new System.Windows.Forms.ComboBox();
            this.cbTypeImpExpReg = new System.Windows.Forms.ComboBox();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.cbVehicleEntryOn = new System.Windows.Forms.ComboBox();
            this.dgvFromStation = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvToStation = new System.Windows.Forms.DataGridView();
            this.dgvToStation2 = new System.Windows.Forms.DataGridView();
            this.dgvVehicle = new System.Windows.Forms.DataGridView();
            this.dtpBookingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpCheque = new System.Windows.Forms.DateTimePicker();
            this.dtpDelevery = new System.Windows.Forms.DateTimePicker();
            this.dtpReachDate = new System.Windows.Forms.DateTimePicker();
            this.dtpReceivingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpUnloading = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grpGRDetails = new System.Windows.Forms.GroupBox();
            this.grpVehicleDetails = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblAddressVeh = new System.Windows.Forms.Label();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblBookingDate = new System.Windows.Forms.Label();
            this.lblBookingNo = new System.Windows.Forms.Label();
            this.lblChequeDate = new System.Windows.Forms.Label();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.lblClaim = new System.Windows.Forms.Label();
            this.lblCommission = new System.Windows.Forms.Label();
            this.lblDespatchDate = new System.Windows.Forms.Label();
            this.lblDetention = new System.Windows.Forms.Label();
            this.lblDiff = new System.Windows.Forms.Label();
            this.lblFreightVeh = new System.Windows.Forms.Label();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.lblFuel = new System.Windows.Forms.Label();
            this.lblInvoiceGenerated = new System.Windows.Forms.Label();
            this.lblLabour = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblMobileVeh = new System.Windows.Forms.Label();
            this.lblOtherExp = new System.Windows.Forms.Label();
            this.lblPartyComp = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblToStation = new System.Windows.Forms.Label();
            this.lblToStation2 = new System.Windows.Forms.Label();
            this.lblTollTax = new System.Windows.Forms.Label();
            this.lblTrip = new System.Windows.Forms.Label();
            this.lblTypeImpExpReg = new System.Windows.Forms.Label();
            this.lblVehRunningExp = new System.Windows.Forms.Label();
            this.lblVehicaleNo = new System.Windows.Forms.Label();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.pnlVehicle = new System.Windows.Forms.Panel();
            this.pnl_POD = new System.Windows.Forms.Panel();
            this.txtAdvInCashOnly = new System.Windows.Forms.TextBox();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.txtClaim = new System.Windows.Forms.TextBox();
            this.txtCommission = new System.Windows.Forms.TextBox();
            this.txtContainerNo = new System.Windows.Forms.TextBox();
            this.txtDetention = new System.Windows.Forms.TextBox();
            this.txtDifference = new System.Windows.Forms.TextBox();
            this.txtFreightVeh = new System.Windows.Forms.TextBox();
            this.txtFromStation = new System.Windows.Forms.TextBox();
            this.txtFuel = new System.Windows.Forms.TextBox();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.txtGuide = new System.Windows.Forms.TextBox();
            this.txtLabour = new System.Windows.Forms.TextBox();
            this.txtLabourExp = new System.Windows.Forms.TextBox();
            this.txtNoOfCase = new System.Windows.Forms.TextBox();
            this.txtOtherExp = new System.Windows.Forms.TextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtRepairAndMainte = new System.Windows.Forms.TextBox();
            this.txtSealNo = new System.Windows.Forms.TextBox();
            this.txtToStation = new System.Windows.Forms.TextBox();
            this.txtToStation2 = new System.Windows.Forms.TextBox();
            this.txtTollTax = new System.Windows.Forms.TextBox();
            this.txtTotalExpense = new System.Windows.Forms.TextBox();
            this.txtTotalIncome = new System.Windows.Forms.TextBox();
            this.txtTotalIncomeFin = new System.Windows.Forms.TextBox();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.txtVehicleRunningExp = new System.Windows.Forms.TextBox();
            this.txtWeightCharged = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // btnAddImportDetaails
            this.btnAddImportDetaails.Name = "btnAddImportDetaails";
            this.btnAddImportDetaails.Text = "Add Import Detaails";
            this.btnAddImportDetaails.Location = new System.Drawing.Point(10, 10);
            this.btnAddImportDetaails.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnAddImportDetaails);
            // btnOwnerDriver
            this.btnOwnerDriver.Name = "btnOwnerDriver";
            this.btnOwnerDriver.Text = "Owner Driver";
            this.btnOwnerDriver.Location = new System.Drawing.Point(10, 38);
            this.btnOwnerDriver.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.btnOwnerDriver);
            // cbBookingNo
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Location = new System.Drawing.Point(10, 66);
            this.cbBookingNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbBookingNo);
            // cbCashBank
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Location = new System.Drawing.Point(10, 94);
            this.cbCashBank.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCashBank);
            // cbCategory
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Location = new System.Drawing.Point(10, 122);
            this.cbCategory.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCategory);
            // cbDriver
            this.cbDriver.Name = "cbDriver";
            this.cbDriver.Location = new System.Drawing.Point(10, 150);
            this.cbDriver.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbDriver);
            // cbFuelLedger
            this.cbFuelLedger.Name = "cbFuelLedger";
            this.cbFuelLedger.Location = new System.Drawing.Point(10, 178);
            this.cbFuelLedger.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbFuelLedger);
            // cbOtherExpLedger
            this.cbOtherExpLedger.Name = "cbOtherExpLedger";
            this.cbOtherExpLedger.Location = new System.Drawing.Point(10, 206);
            this.cbOtherExpLedger.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbOtherExpLedger);
            // cbOwner
            this.cbOwner.Name = "cbOwner";
            this.cbOwner.Location = new System.Drawing.Point(10, 234);
            this.cbOwner.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbOwner);
            // cbTripType
            this.cbTripType.Name = "cbTripType";
            this.cbTripType.Items.AddRange(new object[] { "One Way", "Round Trip" });
            this.cbTripType.Location = new System.Drawing.Point(10, 262);
            this.cbTripType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTripType);
            // cbTypeImpExpReg
            this.cbTypeImpExpReg.Name = "cbTypeImpExpReg";
            this.cbTypeImpExpReg.Items.AddRange(new object[] { "Import", "Export", "Regular" });
            this.cbTypeImpExpReg.Location = new System.Drawing.Point(10, 290);
            this.cbTypeImpExpReg.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTypeImpExpReg);
            // cbUnit
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Location = new System.Drawing.Point(10, 318);
            this.cbUnit.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbUnit);
            // cbVehicleEntryOn
            this.cbVehicleEntryOn.Name = "cbVehicleEntryOn";
            this.cbVehicleEntryOn.Items.AddRange(new object[] { "Booking", "Billing" });
            this.cbVehicleEntryOn.Location = new System.Drawing.Point(10, 346);
            this.cbVehicleEntryOn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbVehicleEntryOn);
            // dgvFromStation
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.AllowUserToAddRows = false;
            this.dgvFromStation.Location = new System.Drawing.Point(10, 374);
            this.dgvFromStation.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvFromStation);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(10, 530);
            this.dgvPartyDetails.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvPartyDetails);
            // dgvToStation
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.AllowUserToAddRows = false;
            this.dgvToStation.Location = new System.Drawing.Point(550, 10);
            this.dgvToStation.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvToStation);
            // dgvToStation2
            this.dgvToStation2.Name = "dgvToStation2";
            this.dgvToStation2.AllowUserToAddRows = false;
            this.dgvToStation2.Location = new System.Drawing.Point(550, 166);
            this.dgvToStation2.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvToStation2);
            // dgvVehicle
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.AllowUserToAddRows = false;
            this.dgvVehicle.Location = new System.Drawing.Point(550, 322);
            this.dgvVehicle.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvVehicle);
            // dtpBookingDate
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBookingDate.CustomFormat = "dd/MM/yyyy";
            this.dtpBookingDate.Location = new System.Drawing.Point(550, 478);
            this.dtpBookingDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpBookingDate);
            // dtpCheque
            this.dtpCheque.Name = "dtpCheque";
            this.dtpCheque.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheque.CustomFormat = "dd/MM/yyyy";
            this.dtpCheque.Location = new System.Drawing.Point(550, 506);
            this.dtpCheque.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpCheque);
            // dtpDelevery
            this.dtpDelevery.Name = "dtpDelevery";
            this.dtpDelevery.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDelevery.CustomFormat = "dd/MM/yyyy";
            this.dtpDelevery.Location = new System.Drawing.Point(550, 534);
            this.dtpDelevery.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpDelevery);
            // dtpReachDate
            this.dtpReachDate.Name = "dtpReachDate";
            this.dtpReachDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReachDate.CustomFormat = "dd/MM/yyyy";
            this.dtpReachDate.Location = new System.Drawing.Point(550, 562);
            this.dtpReachDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpReachDate);
            // dtpReceivingDate
            this.dtpReceivingDate.Name = "dtpReceivingDate";
            this.dtpReceivingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReceivingDate.CustomFormat = "dd/MM/yyyy";
            this.dtpReceivingDate.Location = new System.Drawing.Point(550, 590);
            this.dtpReceivingDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpReceivingDate);
            // dtpUnloading
            this.dtpUnloading.Name = "dtpUnloading";
            this.dtpUnloading.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUnloading.CustomFormat = "dd/MM/yyyy";
            this.dtpUnloading.Location = new System.Drawing.Point(550, 618);
            this.dtpUnloading.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpUnloading);
            // groupBox1
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "group Box 1";
            this.groupBox1.Location = new System.Drawing.Point(550, 646);
            this.groupBox1.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.groupBox1);
            // groupBox2
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "group Box 2";
            this.groupBox2.Location = new System.Drawing.Point(550, 692);
            this.groupBox2.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.groupBox2);
            // grpGRDetails
            this.grpGRDetails.Name = "grpGRDetails";
            this.grpGRDetails.Text = "GRDetails";
            this.grpGRDetails.Location = new System.Drawing.Point(820, 10);
            this.grpGRDetails.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.grpGRDetails);
            // grpVehicleDetails
            this.grpVehicleDetails.Name = "grpVehicleDetails";
            this.grpVehicleDetails.Text = "Vehicle Details";
            this.grpVehicleDetails.Location = new System.Drawing.Point(820, 56);
            this.grpVehicleDetails.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.grpVehicleDetails);
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(820, 102);
            this.label1.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label1);
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "10";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(820, 130);
            this.label10.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label10);
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "11";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(820, 158);
            this.label11.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label11);
            // label12
            this.label12.Name = "label12";
            this.label12.Text = "12";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(820, 186);
            this.label12.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label12);
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "13";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(820, 214);
            this.label13.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label13);
            // label14
            this.label14.Name = "label14";
            this.label14.Text = "14";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(820, 242);
            this.label14.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label14);
            // label15
            this.label15.Name = "label15";
            this.label15.Text = "15";
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(820, 270);
            this.label15.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label15);
            // label16
            this.label16.Name = "label16";
            this.label16.Text = "16";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(820, 298);
            this.label16.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label16);
            // label17
            this.label17.Name = "label17";
            this.label17.Text = "17";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(820, 326);
            this.label17.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label17);
            // label18
            this.label18.Name = "label18";
            this.label18.Text = "18";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(820, 354);
            this.label18.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label18);
            // label19
            this.label19.Name = "label19";
            this.label19.Text = "19";
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(820, 382);
            this.label19.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label19);
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(820, 410);
            this.label2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label2);
            // label20
            this.label20.Name = "label20";
            this.label20.Text = "20";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(820, 438);
            this.label20.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label20);
            // label21
            this.label21.Name = "label21";
            this.label21.Text = "21";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(820, 466);
            this.label21.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label21);
            // label22
            this.label22.Name = "label22";
            this.label22.Text = "22";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(820, 494);
            this.label22.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label22);
            // label23
            this.label23.Name = "label23";
            this.label23.Text = "23";
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(820, 522);
            this.label23.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label23);
            // label25
            this.label25.Name = "label25";
            this.label25.Text = "25";
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(820, 550);
            this.label25.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label25);
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(820, 578);
            this.label3.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label3);
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(820, 606);
            this.label4.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label4);
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "5";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(820, 634);
            this.label5.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label5);
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "6";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(820, 662);
            this.label6.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label6);
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "7";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(820, 690);
            this.label7.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label7);
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "8";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(820, 718);
            this.label8.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label8);
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "9";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1090, 10);
            this.label9.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.label9);
            // lblAddressVeh
            this.lblAddressVeh.Name = "lblAddressVeh";
            this.lblAddressVeh.Text = "Address Veh";
            this.lblAddressVeh.AutoSize = true;
            this.lblAddressVeh.Location = new System.Drawing.Point(1090, 38);
            this.lblAddressVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblAddressVeh);
            // lblAdvance
            this.lblAdvance.Name = "lblAdvance";
            this.lblAdvance.Text = "Advance";
            this.lblAdvance.AutoSize = true;
            this.lblAdvance.Location = new System.Drawing.Point(1090, 66);
            this.lblAdvance.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblAdvance);
            // lblBalance
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Text = "Balance";
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(1090, 94);
            this.lblBalance.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblBalance);
            // lblBookingDate
            this.lblBookingDate.Name = "lblBookingDate";
            this.lblBookingDate.Text = "Booking Date";
            this.lblBookingDate.AutoSize = true;
            this.lblBookingDate.Location = new System.Drawing.Point(1090, 122);
            this.lblBookingDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblBookingDate);
            // lblBookingNo
            this.lblBookingNo.Name = "lblBookingNo";
            this.lblBookingNo.Text = "Booking No";
            this.lblBookingNo.AutoSize = true;
            this.lblBookingNo.Location = new System.Drawing.Point(1090, 150);
            this.lblBookingNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblBookingNo);
            // lblChequeDate
            this.lblChequeDate.Name = "lblChequeDate";
            this.lblChequeDate.Text = "Cheque Date";
            this.lblChequeDate.AutoSize = true;
            this.lblChequeDate.Location = new System.Drawing.Point(1090, 178);
            this.lblChequeDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblChequeDate);
            // lblChequeNo
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No";
            this.lblChequeNo.AutoSize = true;
            this.lblChequeNo.Location = new System.Drawing.Point(1090, 206);
            this.lblChequeNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblChequeNo);
            // lblClaim
            this.lblClaim.Name = "lblClaim";
            this.lblClaim.Text = "Claim";
            this.lblClaim.AutoSize = true;
            this.lblClaim.Location = new System.Drawing.Point(1090, 234);
            this.lblClaim.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblClaim);
            // lblCommission
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Text = "Commission";
            this.lblCommission.AutoSize = true;
            this.lblCommission.Location = new System.Drawing.Point(1090, 262);
            this.lblCommission.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblCommission);
            // lblDespatchDate
            this.lblDespatchDate.Name = "lblDespatchDate";
            this.lblDespatchDate.Text = "Despatch Date";
            this.lblDespatchDate.AutoSize = true;
            this.lblDespatchDate.Location = new System.Drawing.Point(1090, 290);
            this.lblDespatchDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblDespatchDate);
            // lblDetention
            this.lblDetention.Name = "lblDetention";
            this.lblDetention.Text = "Detention";
            this.lblDetention.AutoSize = true;
            this.lblDetention.Location = new System.Drawing.Point(1090, 318);
            this.lblDetention.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblDetention);
            // lblDiff
            this.lblDiff.Name = "lblDiff";
            this.lblDiff.Text = "Diff";
            this.lblDiff.AutoSize = true;
            this.lblDiff.Location = new System.Drawing.Point(1090, 346);
            this.lblDiff.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblDiff);
            // lblFreightVeh
            this.lblFreightVeh.Name = "lblFreightVeh";
            this.lblFreightVeh.Text = "Freight Veh";
            this.lblFreightVeh.AutoSize = true;
            this.lblFreightVeh.Location = new System.Drawing.Point(1090, 374);
            this.lblFreightVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblFreightVeh);
            // lblFromStation
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Text = "From Station";
            this.lblFromStation.AutoSize = true;
            this.lblFromStation.Location = new System.Drawing.Point(1090, 402);
            this.lblFromStation.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblFromStation);
            // lblFuel
            this.lblFuel.Name = "lblFuel";
            this.lblFuel.Text = "Fuel";
            this.lblFuel.AutoSize = true;
            this.lblFuel.Location = new System.Drawing.Point(1090, 430);
            this.lblFuel.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblFuel);
            // lblInvoiceGenerated
            this.lblInvoiceGenerated.Name = "lblInvoiceGenerated";
            this.lblInvoiceGenerated.Text = "Invoice Generated";
            this.lblInvoiceGenerated.AutoSize = true;
            this.lblInvoiceGenerated.Location = new System.Drawing.Point(1090, 458);
            this.lblInvoiceGenerated.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblInvoiceGenerated);
            // lblLabour
            this.lblLabour.Name = "lblLabour";
            this.lblLabour.Text = "Labour";
            this.lblLabour.AutoSize = true;
            this.lblLabour.Location = new System.Drawing.Point(1090, 486);
            this.lblLabour.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLabour);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "Ledg Address";
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.Location = new System.Drawing.Point(1090, 514);
            this.lblLedgAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "Ledg Mobile";
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.Location = new System.Drawing.Point(1090, 542);
            this.lblLedgMobile.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgMobile);
            // lblMobileVeh
            this.lblMobileVeh.Name = "lblMobileVeh";
            this.lblMobileVeh.Text = "Mobile Veh";
            this.lblMobileVeh.AutoSize = true;
            this.lblMobileVeh.Location = new System.Drawing.Point(1090, 570);
            this.lblMobileVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblMobileVeh);
            // lblOtherExp
            this.lblOtherExp.Name = "lblOtherExp";
            this.lblOtherExp.Text = "Other Exp";
            this.lblOtherExp.AutoSize = true;
            this.lblOtherExp.Location = new System.Drawing.Point(1090, 598);
            this.lblOtherExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblOtherExp);
            // lblPartyComp
            this.lblPartyComp.Name = "lblPartyComp";
            this.lblPartyComp.Text = "Party Comp";
            this.lblPartyComp.AutoSize = true;
            this.lblPartyComp.Location = new System.Drawing.Point(1090, 626);
            this.lblPartyComp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblPartyComp);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(1090, 654);
            this.lblRemarks.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblRemarks);
            // lblToStation
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Text = "To Station";
            this.lblToStation.AutoSize = true;
            this.lblToStation.Location = new System.Drawing.Point(1090, 682);
            this.lblToStation.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblToStation);
            // lblToStation2
            this.lblToStation2.Name = "lblToStation2";
            this.lblToStation2.Text = "To Station 2";
            this.lblToStation2.AutoSize = true;
            this.lblToStation2.Location = new System.Drawing.Point(1090, 710);
            this.lblToStation2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblToStation2);
            // lblTollTax
            this.lblTollTax.Name = "lblTollTax";
            this.lblTollTax.Text = "Toll Tax";
            this.lblTollTax.AutoSize = true;
            this.lblTollTax.Location = new System.Drawing.Point(1090, 738);
            this.lblTollTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTollTax);
            // lblTrip
            this.lblTrip.Name = "lblTrip";
            this.lblTrip.Text = "Trip";
            this.lblTrip.AutoSize = true;
            this.lblTrip.Location = new System.Drawing.Point(1360, 10);
            this.lblTrip.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTrip);
            // lblTypeImpExpReg
            this.lblTypeImpExpReg.Name = "lblTypeImpExpReg";
            this.lblTypeImpExpReg.Text = "Type Imp Exp Reg";
            this.lblTypeImpExpReg.AutoSize = true;
            this.lblTypeImpExpReg.Location = new System.Drawing.Point(1360, 38);
            this.lblTypeImpExpReg.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTypeImpExpReg);
            // lblVehRunningExp
            this.lblVehRunningExp.Name = "lblVehRunningExp";
            this.lblVehRunningExp.Text = "Veh Running Exp";
            this.lblVehRunningExp.AutoSize = true;
            this.lblVehRunningExp.Location = new System.Drawing.Point(1360, 66);
            this.lblVehRunningExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblVehRunningExp);
            // lblVehicaleNo
            this.lblVehicaleNo.Name = "lblVehicaleNo";
            this.lblVehicaleNo.Text = "Vehicale No";
            this.lblVehicaleNo.AutoSize = true;
            this.lblVehicaleNo.Location = new System.Drawing.Point(1360, 94);
            this.lblVehicaleNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblVehicaleNo);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(1360, 122);
            this.pnlLedger.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlLedger);
            // pnlVehicle
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Location = new System.Drawing.Point(1360, 168);
            this.pnlVehicle.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlVehicle);
            // pnl_POD
            this.pnl_POD.Name = "pnl_POD";
            this.pnl_POD.Location = new System.Drawing.Point(1360, 214);
            this.pnl_POD.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnl_POD);
            // txtAdvInCashOnly
            this.txtAdvInCashOnly.Name = "txtAdvInCashOnly";
            this.txtAdvInCashOnly.Location = new System.Drawing.Point(1360, 260);
            this.txtAdvInCashOnly.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAdvInCashOnly);
            // txtAdvance
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Location = new System.Drawing.Point(1360, 288);
            this.txtAdvance.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAdvance);
            // txtBalance
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Location = new System.Drawing.Point(1360, 316);
            this.txtBalance.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtBalance);
            // txtChequeNo
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Location = new System.Drawing.Point(1360, 344);
            this.txtChequeNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtChequeNo);
            // txtClaim
            this.txtClaim.Name = "txtClaim";
            this.txtClaim.Location = new System.Drawing.Point(1360, 372);
            this.txtClaim.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtClaim);
            // txtCommission
            this.txtCommission.Name = "txtCommission";
            this.txtCommission.Location = new System.Drawing.Point(1360, 400);
            this.txtCommission.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCommission);
            // txtContainerNo
            this.txtContainerNo.Name = "txtContainerNo";
            this.txtContainerNo.Location = new System.Drawing.Point(1360, 428);
            this.txtContainerNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtContainerNo);
            // txtDetention
            this.txtDetention.Name = "txtDetention";
            this.txtDetention.Location = new System.Drawing.Point(1360, 456);
            this.txtDetention.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDetention);
            // txtDifference
            this.txtDifference.Name = "txtDifference";
            this.txtDifference.Location = new System.Drawing.Point(1360, 484);
            this.txtDifference.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDifference);
            // txtFreightVeh
            this.txtFreightVeh.Name = "txtFreightVeh";
            this.txtFreightVeh.Location = new System.Drawing.Point(1360, 512);
            this.txtFreightVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFreightVeh);
            // txtFromStation
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Location = new System.Drawing.Point(1360, 540);
            this.txtFromStation.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFromStation);
            // txtFuel
            this.txtFuel.Name = "txtFuel";
            this.txtFuel.Location = new System.Drawing.Point(1360, 568);
            this.txtFuel.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFuel);
            // txtGRNo
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Location = new System.Drawing.Point(1360, 596);
            this.txtGRNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtGRNo);
            // txtGuide
            this.txtGuide.Name = "txtGuide";
            this.txtGuide.Location = new System.Drawing.Point(1360, 624);
            this.txtGuide.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtGuide);
            // txtLabour
            this.txtLabour.Name = "txtLabour";
            this.txtLabour.Location = new System.Drawing.Point(1360, 652);
            this.txtLabour.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtLabour);
            // txtLabourExp
            this.txtLabourExp.Name = "txtLabourExp";
            this.txtLabourExp.Location = new System.Drawing.Point(1360, 680);
            this.txtLabourExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtLabourExp);
            // txtNoOfCase
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.Location = new System.Drawing.Point(1360, 708);
            this.txtNoOfCase.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtNoOfCase);
            // txtOtherExp
            this.txtOtherExp.Name = "txtOtherExp";
            this.txtOtherExp.Location = new System.Drawing.Point(1360, 736);
            this.txtOtherExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOtherExp);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(1630, 10);
            this.txtParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtParty);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(1630, 38);
            this.txtRemarks.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRemarks);
            // txtRepairAndMainte
            this.txtRepairAndMainte.Name = "txtRepairAndMainte";
            this.txtRepairAndMainte.Location = new System.Drawing.Point(1630, 66);
            this.txtRepairAndMainte.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRepairAndMainte);
            // txtSealNo
            this.txtSealNo.Name = "txtSealNo";
            this.txtSealNo.Location = new System.Drawing.Point(1630, 94);
            this.txtSealNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtSealNo);
            // txtToStation
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Location = new System.Drawing.Point(1630, 122);
            this.txtToStation.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtToStation);
            // txtToStation2
            this.txtToStation2.Name = "txtToStation2";
            this.txtToStation2.Location = new System.Drawing.Point(1630, 150);
            this.txtToStation2.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtToStation2);
            // txtTollTax
            this.txtTollTax.Name = "txtTollTax";
            this.txtTollTax.Location = new System.Drawing.Point(1630, 178);
            this.txtTollTax.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTollTax);
            // txtTotalExpense
            this.txtTotalExpense.Name = "txtTotalExpense";
            this.txtTotalExpense.Location = new System.Drawing.Point(1630, 206);
            this.txtTotalExpense.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalExpense);
            // txtTotalIncome
            this.txtTotalIncome.Name = "txtTotalIncome";
            this.txtTotalIncome.Location = new System.Drawing.Point(1630, 234);
            this.txtTotalIncome.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalIncome);
            // txtTotalIncomeFin
            this.txtTotalIncomeFin.Name = "txtTotalIncomeFin";
            this.txtTotalIncomeFin.Location = new System.Drawing.Point(1630, 262);
            this.txtTotalIncomeFin.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalIncomeFin);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(1630, 290);
            this.txtVehicleNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtVehicleNo);
            // txtVehicleRunningExp
            this.txtVehicleRunningExp.Name = "txtVehicleRunningExp";
            this.txtVehicleRunningExp.Location = new System.Drawing.Point(1630, 318);
            this.txtVehicleRunningExp.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtVehicleRunningExp);
            // txtWeightCharged
            this.txtWeightCharged.Name = "txtWeightCharged";
            this.txtWeightCharged.Location = new System.Drawing.Point(1630, 346);
            this.txtWeightCharged.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtWeightCharged);
            // events
            this.KeyPress += this.frmTptVehBooking_KeyPress;
            this.txtFromStation.TextChanged += this.txtFromStation_TextChanged;
            this.txtFromStation.Enter += this.txtFromStation_Enter;
            this.txtFromStation.KeyDown += this.txtFromStation_KeyDown;
            this.txtFromStation.KeyPress += this.txtFromStation_KeyPress;
            this.dgvFromStation.KeyDown += this.dgvFromStation_KeyDown;
            this.dgvFromStation.KeyPress += this.dgvFromStation_KeyPress;
            this.dgvFromStation.RowEnter += this.dgvFromStation_RowEnter;
            this.txtToStation.Enter += this.txtToStation_Enter;
            this.txtToStation.KeyDown += this.txtToStation_KeyDown;
            this.txtToStation.KeyPress += this.txtToStation_KeyPress;
            this.txtToStation.TextChanged += this.txtToStation_TextChanged;
            this.dgvToStation.KeyDown += this.dgvToStation_KeyDown;
            this.dgvToStation.KeyPress += this.dgvToStation_KeyPress;
            this.dgvToStation.RowEnter += this.dgvToStation_RowEnter;
            this.txtVehicleNo.Enter += this.txtVehicleNo_Enter;
            this.txtVehicleNo.KeyDown += this.txtVehicleNo_KeyDown;
            this.txtVehicleNo.KeyPress += this.txtVehicleNo_KeyPress;
            this.txtVehicleNo.TextChanged += this.txtVehicleNo_TextChanged;
            this.dgvVehicle.KeyPress += this.dgvVehicle_KeyPress;
            this.dgvVehicle.RowEnter += this.dgvVehicle_RowEnter;
            this.dgvVehicle.KeyDown += this.dgvVehicle_KeyDown;
            this.txtParty.Enter += this.txtParty_Enter;
            this.txtParty.KeyDown += this.txtParty_KeyDown;
            this.txtParty.KeyPress += this.txtParty_KeyPress;
            this.txtParty.TextChanged += this.txtParty_TextChanged;
            this.dgvPartyDetails.KeyDown += this.dgvPartyDetails_KeyDown;
            this.dgvPartyDetails.KeyPress += this.dgvPartyDetails_KeyPress;
            this.dgvPartyDetails.RowEnter += this.dgvPartyDetails_RowEnter;
            this.cbBookingNo.Leave += this.cbBookingNo_Leave;
            this.txtRemarks.KeyDown += this.txtRemarks_KeyDown;
            this.cbCashBank.SelectedIndexChanged += this.cbCashBank_SelectedIndexChanged;
            this.txtToStation2.Enter += this.txtToStation2_Enter;
            this.txtToStation2.KeyDown += this.txtToStation2_KeyDown;
            this.txtToStation2.KeyPress += this.txtToStation2_KeyPress;
            this.txtToStation2.TextChanged += this.txtToStation2_TextChanged;
            this.dgvToStation2.KeyDown += this.dgvToStation2_KeyDown;
            this.dgvToStation2.KeyPress += this.dgvToStation2_KeyPress;
            this.dgvToStation2.RowEnter += this.dgvToStation2_RowEnter;
            this.btnAddImportDetaails.Click += this.btnAddImportDetaails_Click;
            this.txtSealNo.KeyDown += this.txtSealNo_KeyDown;
            this.btnOwnerDriver.Click += this.btnOwnerDriver_Click;
            this.cbDriver.KeyDown += this.cbDriver_KeyDown;
            this.Load += this.frmTptVehBooking_Load;
            // frmTptVehBooking
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1200, 780);
            this.KeyPreview = true;
            this.Name = "frmTptVehBooking";
            this.Text = "Veh Booking";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
