namespace DRATAVIO
{
    partial class frmTptDocketChallan
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAddForChallanDetails;
        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.LinkLabel linkLblHelp;
        private System.Windows.Forms.ComboBox cbAmtEffect;
        private System.Windows.Forms.ComboBox cbBaseOnVeh;
        private System.Windows.Forms.ComboBox cbBranch;
        private System.Windows.Forms.ComboBox cbBroker;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.ComboBox cbCommBaseOn;
        private System.Windows.Forms.ComboBox cbEntryType;
        private System.Windows.Forms.ComboBox cbFromStnChallan;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.ComboBox cbTDS;
        private System.Windows.Forms.ComboBox cbToStnChallan;
        private System.Windows.Forms.ComboBox cbVasuliRecdType;
        private System.Windows.Forms.ComboBox cbVehBalanceMode;
        private System.Windows.Forms.CheckBox chbFromPurcchaseNotEffectInLedger;
        private System.Windows.Forms.CheckBox chbSelectAll;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.DataGridView dgvProductDetails;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.DateTimePicker dtpChallanDate;
        private System.Windows.Forms.DateTimePicker dtpCheque;
        private System.Windows.Forms.DateTimePicker dtpExpectDelv;
        private System.Windows.Forms.GroupBox grpFreightDetailsVeh;
        private System.Windows.Forms.Label lblAddressVeh;
        private System.Windows.Forms.Label lblChequeDate;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.Label lblFreightVeh;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblMobileVeh;
        private System.Windows.Forms.Label lblTds;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Panel pnLPendingGrNos;
        private System.Windows.Forms.Panel pnlBranch;
        private System.Windows.Forms.Panel pnlEntryType;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Panel pnlVehicle;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.TextBox txtAdvInCashOnly;
        private System.Windows.Forms.TextBox txtAdvancePaid;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtChallanType;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.TextBox txtCommAmt;
        private System.Windows.Forms.TextBox txtCommPer;
        private System.Windows.Forms.TextBox txtDeduction;
        private System.Windows.Forms.TextBox txtDoorDelvCharges;
        private System.Windows.Forms.TextBox txtDoorDelvTotal;
        private System.Windows.Forms.TextBox txtFeul;
        private System.Windows.Forms.TextBox txtFine;
        private System.Windows.Forms.TextBox txtFreightVeh;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.TextBox txtLateDays;
        private System.Windows.Forms.TextBox txtLoadingSlipNo;
        private System.Windows.Forms.TextBox txtOtherCharges;
        private System.Windows.Forms.TextBox txtOtherChargesTotal;
        private System.Windows.Forms.TextBox txtPaid;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtProdRemarks;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.TextBox txtRateVeh;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtRoadPermitNo;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.TextBox txtToBB;
        private System.Windows.Forms.TextBox txtToPay;
        private System.Windows.Forms.TextBox txtTotalCase;
        private System.Windows.Forms.TextBox txtTotalWeight;
        private System.Windows.Forms.TextBox txtVasuli;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.TextBox txtWeightVeh;

        private void InitializeComponent()
        {
            this.btnAddForChallanDetails = new System.Windows.Forms.Button();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.linkLblHelp = new System.Windows.Forms.LinkLabel();
            this.cbAmtEffect = new System.Windows.Forms.ComboBox();
            this.cbBaseOnVeh = new System.Windows.Forms.ComboBox();
            this.cbBranch = new System.Windows.Forms.ComboBox();
            this.cbBroker = new System.Windows.Forms.ComboBox();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.cbCommBaseOn = new System.Windows.Forms.ComboBox();
            this.cbEntryType = new System.Windows.Forms.ComboBox();
            this.cbFromStnChallan = new System.Windows.Forms.ComboBox();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.cbTDS = new System.Windows.Forms.ComboBox();
            this.cbToStnChallan = new System.Windows.Forms.ComboBox();
            this.cbVasuliRecdType = new System.Windows.Forms.ComboBox();
            this.cbVehBalanceMode = new System.Windows.Forms.ComboBox();
            this.chbFromPurcchaseNotEffectInLedger = new System.Windows.Forms.CheckBox();
            this.chbSelectAll = new System.Windows.Forms.CheckBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.dgvVehicle = new System.Windows.Forms.DataGridView();
            this.dtpChallanDate = new System.Windows.Forms.DateTimePicker();
            this.dtpCheque = new System.Windows.Forms.DateTimePicker();
            this.dtpExpectDelv = new System.Windows.Forms.DateTimePicker();
            this.grpFreightDetailsVeh = new System.Windows.Forms.GroupBox();
            this.lblAddressVeh = new System.Windows.Forms.Label();
            this.lblChequeDate = new System.Windows.Forms.Label();
            this.lblChequeNo = new System.Windows.Forms.Label();
            this.lblFreightVeh = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblMobileVeh = new System.Windows.Forms.Label();
            this.lblTds = new System.Windows.Forms.Label();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.pnLPendingGrNos = new System.Windows.Forms.Panel();
            this.pnlBranch = new System.Windows.Forms.Panel();
            this.pnlEntryType = new System.Windows.Forms.Panel();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.pnlVehicle = new System.Windows.Forms.Panel();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.txtAdvInCashOnly = new System.Windows.Forms.TextBox();
            this.txtAdvancePaid = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.txtChallanType = new System.Windows.Forms.TextBox();
            this.txtChequeNo = new System.Windows.Forms.TextBox();
            this.txtCommAmt = new System.Windows.Forms.TextBox();
            this.txtCommPer = new System.Windows.Forms.TextBox();
            this.txtDeduction = new System.Windows.Forms.TextBox();
            this.txtDoorDelvCharges = new System.Windows.Forms.TextBox();
            this.txtDoorDelvTotal = new System.Windows.Forms.TextBox();
            this.txtFeul = new System.Windows.Forms.TextBox();
            this.txtFine = new System.Windows.Forms.TextBox();
            this.txtFreightVeh = new System.Windows.Forms.TextBox();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.txtLateDays = new System.Windows.Forms.TextBox();
            this.txtLoadingSlipNo = new System.Windows.Forms.TextBox();
            this.txtOtherCharges = new System.Windows.Forms.TextBox();
            this.txtOtherChargesTotal = new System.Windows.Forms.TextBox();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtProdRemarks = new System.Windows.Forms.TextBox();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.txtRateVeh = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtRoadPermitNo = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtTDS = new System.Windows.Forms.TextBox();
            this.txtToBB = new System.Windows.Forms.TextBox();
            this.txtToPay = new System.Windows.Forms.TextBox();
            this.txtTotalCase = new System.Windows.Forms.TextBox();
            this.txtTotalWeight = new System.Windows.Forms.TextBox();
            this.txtVasuli = new System.Windows.Forms.TextBox();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.txtWeightVeh = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // btnAddForChallanDetails
            this.btnAddForChallanDetails.Name = "btnAddForChallanDetails";
            this.btnAddForChallanDetails.Text = "Rate Details";
            this.btnAddForChallanDetails.Location = new System.Drawing.Point(1360, 38);
            this.btnAddForChallanDetails.Size = new System.Drawing.Size(100, 23);
            this.Controls.Add(this.btnAddForChallanDetails);
            // btnClosePnlPrint
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Text = "Close";
            this.btnClosePnlPrint.Location = new System.Drawing.Point(120, 8);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(70, 23);
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // btnOk
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "OK";
            this.btnOk.Location = new System.Drawing.Point(120, 8);
            this.btnOk.Size = new System.Drawing.Size(70, 23);
            this.pnLPendingGrNos.Controls.Add(this.btnOk);
            // linkLblHelp
            this.linkLblHelp.Name = "linkLblHelp";
            this.linkLblHelp.Text = "Help";
            this.linkLblHelp.AutoSize = true;
            this.linkLblHelp.Location = new System.Drawing.Point(1360, 70);
            this.Controls.Add(this.linkLblHelp);
            // cbAmtEffect
            this.cbAmtEffect.Name = "cbAmtEffect";
            this.cbAmtEffect.Items.AddRange(new object[] { "BOTH", "VEHICLE" });
            this.cbAmtEffect.Location = new System.Drawing.Point(10, 10);
            this.cbAmtEffect.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbAmtEffect);
            // cbBaseOnVeh
            this.cbBaseOnVeh.Name = "cbBaseOnVeh";
            this.cbBaseOnVeh.Location = new System.Drawing.Point(10, 38);
            this.cbBaseOnVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbBaseOnVeh);
            // cbBranch
            this.cbBranch.Name = "cbBranch";
            this.cbBranch.Location = new System.Drawing.Point(10, 66);
            this.cbBranch.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbBranch);
            // cbBroker
            this.cbBroker.Name = "cbBroker";
            this.cbBroker.Location = new System.Drawing.Point(10, 94);
            this.cbBroker.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbBroker);
            // cbCashBank
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Location = new System.Drawing.Point(10, 122);
            this.cbCashBank.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCashBank);
            // cbCommBaseOn
            this.cbCommBaseOn.Name = "cbCommBaseOn";
            this.cbCommBaseOn.Items.AddRange(new object[] { "Percentage", "Amount" });
            this.cbCommBaseOn.Location = new System.Drawing.Point(10, 150);
            this.cbCommBaseOn.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbCommBaseOn);
            // cbEntryType
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.Items.AddRange(new object[] { "General", "Self Vehicle" });
            this.cbEntryType.Location = new System.Drawing.Point(10, 178);
            this.cbEntryType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbEntryType);
            // cbFromStnChallan
            this.cbFromStnChallan.Name = "cbFromStnChallan";
            this.cbFromStnChallan.Location = new System.Drawing.Point(10, 206);
            this.cbFromStnChallan.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbFromStnChallan);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Items.AddRange(new object[] { "Preview", "Print" });
            this.cbPrintFormat.Location = new System.Drawing.Point(10, 234);
            this.cbPrintFormat.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbPrintFormat);
            // cbTDS
            this.cbTDS.Name = "cbTDS";
            this.cbTDS.Location = new System.Drawing.Point(10, 262);
            this.cbTDS.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbTDS);
            // cbToStnChallan
            this.cbToStnChallan.Name = "cbToStnChallan";
            this.cbToStnChallan.Location = new System.Drawing.Point(10, 290);
            this.cbToStnChallan.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbToStnChallan);
            // cbVasuliRecdType
            this.cbVasuliRecdType.Name = "cbVasuliRecdType";
            this.cbVasuliRecdType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbVasuliRecdType.Location = new System.Drawing.Point(10, 318);
            this.cbVasuliRecdType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbVasuliRecdType);
            // cbVehBalanceMode
            this.cbVehBalanceMode.Name = "cbVehBalanceMode";
            this.cbVehBalanceMode.Location = new System.Drawing.Point(10, 346);
            this.cbVehBalanceMode.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.cbVehBalanceMode);
            // chbFromPurcchaseNotEffectInLedger
            this.chbFromPurcchaseNotEffectInLedger.Name = "chbFromPurcchaseNotEffectInLedger";
            this.chbFromPurcchaseNotEffectInLedger.Text = "From Purcchase Not Effect In Ledger";
            this.chbFromPurcchaseNotEffectInLedger.Location = new System.Drawing.Point(10, 374);
            this.chbFromPurcchaseNotEffectInLedger.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.chbFromPurcchaseNotEffectInLedger);
            // chbSelectAll
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Text = "Select All";
            this.chbSelectAll.Location = new System.Drawing.Point(10, 402);
            this.chbSelectAll.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.chbSelectAll);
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
            this.dgv1.Columns.Add("DcEntryType", "Dc Entry Type");
            this.dgv1.Columns.Add("DcBookingNo", "Dc Booking No");
            this.dgv1.Columns.Add("DcDoorDelvCharges", "Dc Door Delv Charges");
            this.dgv1.Columns.Add("DcOtherCharges", "Dc Other Charges");
            this.dgv1.Location = new System.Drawing.Point(10, 430);
            this.dgv1.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgv1);
            // dgv2
            this.dgv2.Name = "dgv2";
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.Columns.Add("DcSelect", "Dc Select");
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
            this.dgv2.Location = new System.Drawing.Point(10, 586);
            this.dgv2.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgv2);
            // dgvList
            this.dgvList.Name = "dgvList";
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Location = new System.Drawing.Point(550, 10);
            this.dgvList.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvList);
            // dgvPartyDetails
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Location = new System.Drawing.Point(550, 166);
            this.dgvPartyDetails.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvPartyDetails);
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.Columns.Add("Column0", "Column 0");
            this.dgvProductDetails.Columns.Add("Column1", "Column 1");
            this.dgvProductDetails.Columns.Add("Column2", "Column 2");
            this.dgvProductDetails.Columns.Add("Column3", "Column 3");
            this.dgvProductDetails.Columns.Add("Column4", "Column 4");
            this.dgvProductDetails.Columns.Add("Column5", "Column 5");
            this.dgvProductDetails.Columns.Add("Column6", "Column 6");
            this.dgvProductDetails.Columns.Add("Column7", "Column 7");
            this.dgvProductDetails.Columns.Add("Column8", "Column 8");
            this.dgvProductDetails.Columns.Add("Column9", "Column 9");
            this.dgvProductDetails.Columns.Add("Column10", "Column 10");
            this.dgvProductDetails.Columns.Add("Column11", "Column 11");
            this.dgvProductDetails.Columns.Add("Column12", "Column 12");
            this.dgvProductDetails.Columns.Add("Column13", "Column 13");
            this.dgvProductDetails.Location = new System.Drawing.Point(550, 322);
            this.dgvProductDetails.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvProductDetails);
            // dgvVehicle
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.AllowUserToAddRows = false;
            this.dgvVehicle.Location = new System.Drawing.Point(550, 478);
            this.dgvVehicle.Size = new System.Drawing.Size(520, 150);
            this.Controls.Add(this.dgvVehicle);
            // dtpChallanDate
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Location = new System.Drawing.Point(550, 634);
            this.dtpChallanDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpChallanDate);
            // dtpCheque
            this.dtpCheque.Name = "dtpCheque";
            this.dtpCheque.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheque.CustomFormat = "dd/MM/yyyy";
            this.dtpCheque.Location = new System.Drawing.Point(550, 662);
            this.dtpCheque.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpCheque);
            // dtpExpectDelv
            this.dtpExpectDelv.Name = "dtpExpectDelv";
            this.dtpExpectDelv.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpectDelv.CustomFormat = "dd/MM/yyyy";
            this.dtpExpectDelv.Location = new System.Drawing.Point(550, 690);
            this.dtpExpectDelv.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.dtpExpectDelv);
            // grpFreightDetailsVeh
            this.grpFreightDetailsVeh.Name = "grpFreightDetailsVeh";
            this.grpFreightDetailsVeh.Text = "Freight Details Veh";
            this.grpFreightDetailsVeh.Location = new System.Drawing.Point(550, 718);
            this.grpFreightDetailsVeh.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.grpFreightDetailsVeh);
            // lblAddressVeh
            this.lblAddressVeh.Name = "lblAddressVeh";
            this.lblAddressVeh.Text = "Address Veh";
            this.lblAddressVeh.AutoSize = true;
            this.lblAddressVeh.Location = new System.Drawing.Point(820, 10);
            this.lblAddressVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblAddressVeh);
            // lblChequeDate
            this.lblChequeDate.Name = "lblChequeDate";
            this.lblChequeDate.Text = "Cheque Date";
            this.lblChequeDate.AutoSize = true;
            this.lblChequeDate.Location = new System.Drawing.Point(820, 38);
            this.lblChequeDate.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblChequeDate);
            // lblChequeNo
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No";
            this.lblChequeNo.AutoSize = true;
            this.lblChequeNo.Location = new System.Drawing.Point(820, 66);
            this.lblChequeNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblChequeNo);
            // lblFreightVeh
            this.lblFreightVeh.Name = "lblFreightVeh";
            this.lblFreightVeh.Text = "Freight Veh";
            this.lblFreightVeh.AutoSize = true;
            this.lblFreightVeh.Location = new System.Drawing.Point(820, 94);
            this.lblFreightVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblFreightVeh);
            // lblLedgAddress
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "Ledg Address";
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.Location = new System.Drawing.Point(820, 122);
            this.lblLedgAddress.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgAddress);
            // lblLedgMobile
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "Ledg Mobile";
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.Location = new System.Drawing.Point(820, 150);
            this.lblLedgMobile.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblLedgMobile);
            // lblMobileVeh
            this.lblMobileVeh.Name = "lblMobileVeh";
            this.lblMobileVeh.Text = "Mobile Veh";
            this.lblMobileVeh.AutoSize = true;
            this.lblMobileVeh.Location = new System.Drawing.Point(820, 178);
            this.lblMobileVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblMobileVeh);
            // lblTds
            this.lblTds.Name = "lblTds";
            this.lblTds.Text = "Tds";
            this.lblTds.AutoSize = true;
            this.lblTds.Location = new System.Drawing.Point(820, 206);
            this.lblTds.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.lblTds);
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(820, 234);
            this.panelPrint.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.panelPrint);
            // pnLPendingGrNos
            this.pnLPendingGrNos.Name = "pnLPendingGrNos";
            this.pnLPendingGrNos.Location = new System.Drawing.Point(820, 280);
            this.pnLPendingGrNos.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnLPendingGrNos);
            // pnlBranch
            this.pnlBranch.Name = "pnlBranch";
            this.pnlBranch.Location = new System.Drawing.Point(820, 326);
            this.pnlBranch.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlBranch);
            // pnlEntryType
            this.pnlEntryType.Name = "pnlEntryType";
            this.pnlEntryType.Location = new System.Drawing.Point(820, 372);
            this.pnlEntryType.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlEntryType);
            // pnlLedger
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Location = new System.Drawing.Point(820, 418);
            this.pnlLedger.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlLedger);
            // pnlVehicle
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Location = new System.Drawing.Point(820, 464);
            this.pnlVehicle.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.pnlVehicle);
            // printDialog1
            // printDocument1
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(820, 510);
            this.rtbPartyDetails.Size = new System.Drawing.Size(200, 40);
            this.Controls.Add(this.rtbPartyDetails);
            // txtAdvInCashOnly
            this.txtAdvInCashOnly.Name = "txtAdvInCashOnly";
            this.txtAdvInCashOnly.Location = new System.Drawing.Point(820, 556);
            this.txtAdvInCashOnly.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAdvInCashOnly);
            // txtAdvancePaid
            this.txtAdvancePaid.Name = "txtAdvancePaid";
            this.txtAdvancePaid.Location = new System.Drawing.Point(820, 584);
            this.txtAdvancePaid.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAdvancePaid);
            // txtAmount
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Location = new System.Drawing.Point(820, 612);
            this.txtAmount.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtAmount);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(820, 640);
            this.txtChallanNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtChallanNo);
            // txtChallanType
            this.txtChallanType.Name = "txtChallanType";
            this.txtChallanType.Location = new System.Drawing.Point(820, 668);
            this.txtChallanType.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtChallanType);
            // txtChequeNo
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Location = new System.Drawing.Point(820, 696);
            this.txtChequeNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtChequeNo);
            // txtCommAmt
            this.txtCommAmt.Name = "txtCommAmt";
            this.txtCommAmt.Location = new System.Drawing.Point(820, 724);
            this.txtCommAmt.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCommAmt);
            // txtCommPer
            this.txtCommPer.Name = "txtCommPer";
            this.txtCommPer.Location = new System.Drawing.Point(1090, 10);
            this.txtCommPer.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtCommPer);
            // txtDeduction
            this.txtDeduction.Name = "txtDeduction";
            this.txtDeduction.Location = new System.Drawing.Point(1090, 38);
            this.txtDeduction.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDeduction);
            // txtDoorDelvCharges
            this.txtDoorDelvCharges.Name = "txtDoorDelvCharges";
            this.txtDoorDelvCharges.Location = new System.Drawing.Point(1090, 66);
            this.txtDoorDelvCharges.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDoorDelvCharges);
            // txtDoorDelvTotal
            this.txtDoorDelvTotal.Name = "txtDoorDelvTotal";
            this.txtDoorDelvTotal.Location = new System.Drawing.Point(1090, 94);
            this.txtDoorDelvTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtDoorDelvTotal);
            // txtFeul
            this.txtFeul.Name = "txtFeul";
            this.txtFeul.Location = new System.Drawing.Point(1090, 122);
            this.txtFeul.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFeul);
            // txtFine
            this.txtFine.Name = "txtFine";
            this.txtFine.Location = new System.Drawing.Point(1090, 150);
            this.txtFine.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFine);
            // txtFreightVeh
            this.txtFreightVeh.Name = "txtFreightVeh";
            this.txtFreightVeh.Location = new System.Drawing.Point(1090, 178);
            this.txtFreightVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtFreightVeh);
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(1090, 206);
            this.txtGrandTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtGrandTotal);
            // txtLateDays
            this.txtLateDays.Name = "txtLateDays";
            this.txtLateDays.Location = new System.Drawing.Point(1090, 234);
            this.txtLateDays.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtLateDays);
            // txtLoadingSlipNo
            this.txtLoadingSlipNo.Name = "txtLoadingSlipNo";
            this.txtLoadingSlipNo.Location = new System.Drawing.Point(1090, 262);
            this.txtLoadingSlipNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtLoadingSlipNo);
            // txtOtherCharges
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Location = new System.Drawing.Point(1090, 290);
            this.txtOtherCharges.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOtherCharges);
            // txtOtherChargesTotal
            this.txtOtherChargesTotal.Name = "txtOtherChargesTotal";
            this.txtOtherChargesTotal.Location = new System.Drawing.Point(1090, 318);
            this.txtOtherChargesTotal.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtOtherChargesTotal);
            // txtPaid
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Location = new System.Drawing.Point(1090, 346);
            this.txtPaid.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtPaid);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(1090, 374);
            this.txtParty.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtParty);
            // txtProdRemarks
            this.txtProdRemarks.Name = "txtProdRemarks";
            this.txtProdRemarks.Location = new System.Drawing.Point(1090, 402);
            this.txtProdRemarks.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProdRemarks);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(1090, 430);
            this.txtProduct.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtProduct);
            // txtRateVeh
            this.txtRateVeh.Name = "txtRateVeh";
            this.txtRateVeh.Location = new System.Drawing.Point(1090, 458);
            this.txtRateVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRateVeh);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(1090, 486);
            this.txtRemarks.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRemarks);
            // txtRoadPermitNo
            this.txtRoadPermitNo.Name = "txtRoadPermitNo";
            this.txtRoadPermitNo.Location = new System.Drawing.Point(1090, 514);
            this.txtRoadPermitNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtRoadPermitNo);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(1090, 542);
            this.txtSno.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtSno);
            // txtTDS
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Location = new System.Drawing.Point(1090, 570);
            this.txtTDS.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTDS);
            // txtToBB
            this.txtToBB.Name = "txtToBB";
            this.txtToBB.Location = new System.Drawing.Point(1090, 598);
            this.txtToBB.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtToBB);
            // txtToPay
            this.txtToPay.Name = "txtToPay";
            this.txtToPay.Location = new System.Drawing.Point(1090, 626);
            this.txtToPay.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtToPay);
            // txtTotalCase
            this.txtTotalCase.Name = "txtTotalCase";
            this.txtTotalCase.Location = new System.Drawing.Point(1090, 654);
            this.txtTotalCase.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalCase);
            // txtTotalWeight
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Location = new System.Drawing.Point(1090, 682);
            this.txtTotalWeight.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtTotalWeight);
            // txtVasuli
            this.txtVasuli.Name = "txtVasuli";
            this.txtVasuli.Location = new System.Drawing.Point(1090, 710);
            this.txtVasuli.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtVasuli);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(1090, 738);
            this.txtVehicleNo.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtVehicleNo);
            // txtWeightVeh
            this.txtWeightVeh.Name = "txtWeightVeh";
            this.txtWeightVeh.Location = new System.Drawing.Point(1360, 10);
            this.txtWeightVeh.Size = new System.Drawing.Size(160, 22);
            this.Controls.Add(this.txtWeightVeh);
            // events
            this.txtAmount.Leave += this.txt_Leave;
            this.txtDoorDelvCharges.Leave += this.txt_Leave;
            this.txtOtherCharges.Leave += this.txt_Leave;
            this.txtFreightVeh.Leave += this.txt_Leave;
            this.txtAdvancePaid.Leave += this.txt_Leave;
            this.txtAdvInCashOnly.Leave += this.txt_Leave;
            this.txtVasuli.Leave += this.txt_Leave;
            this.txtFeul.Leave += this.txt_Leave;
            this.txtDeduction.Leave += this.txt_Leave;
            this.txtTDS.Leave += this.txt_Leave;
            this.txtRateVeh.Leave += this.txt_Leave;
            this.txtWeightVeh.Leave += this.txt_Leave;
            this.txtCommPer.Leave += this.txt_Leave;
            this.txtCommAmt.Leave += this.txt_Leave;
            this.txtFine.Leave += this.txt_Leave;
            this.txtLateDays.Leave += this.txt_Leave;
            this.btnAddForChallanDetails.Click += this.btnAddForChallanDetails_Click;
            this.btnOk.Click += this.btnOk_Click;
            this.btnClosePnlPrint.Click += this.btnClosePnlPrint_Click;
            this.linkLblHelp.LinkClicked += this.linkLblHelp_LinkClicked;
            this.txtParty.Enter += this.txtParty_Enter;
            this.txtParty.KeyPress += this.txtParty_KeyPress;
            this.txtParty.KeyDown += this.txtParty_KeyDown;
            this.txtParty.TextChanged += this.txtParty_TextChanged;
            this.txtProduct.TextChanged += this.txtProduct_TextChanged;
            this.txtProduct.Enter += this.txtProduct_Enter;
            this.txtProduct.KeyDown += this.txtProduct_KeyDown;
            this.txtProduct.KeyPress += this.txtProduct_KeyPress;
            this.dgvPartyDetails.RowEnter += this.dgvPartyDetails_RowEnter;
            this.dgvPartyDetails.KeyPress += this.dgvPartyDetails_KeyPress;
            this.dtpChallanDate.KeyPress += this.dtpChallanDate_KeyPress;
            this.dgvProductDetails.RowEnter += this.dgvProductDetails_RowEnter;
            this.dgvProductDetails.KeyPress += this.dgvProductDetails_KeyPress;
            this.txtVehicleNo.Enter += this.txtVehicleNo_Enter;
            this.txtVehicleNo.KeyDown += this.txtVehicleNo_KeyDown;
            this.txtVehicleNo.KeyPress += this.txtVehicleNo_KeyPress;
            this.txtVehicleNo.TextChanged += this.txtVehicleNo_TextChanged;
            this.dgvVehicle.KeyPress += this.dgvVehicle_KeyPress;
            this.dgvVehicle.RowEnter += this.dgvVehicle_RowEnter;
            this.txtAmount.KeyPress += this.txtAmount_KeyPress;
            this.txtRoadPermitNo.KeyPress += this.txtRoadPermitNo_KeyPress;
            this.txtFreightVeh.KeyPress += this.txtFreightVeh_KeyPress;
            this.txtAdvancePaid.KeyPress += this.txtAdvancePaid_KeyPress;
            this.dgvList.CellDoubleClick += this.dgvList_CellDoubleClick;
            this.cbCashBank.SelectedIndexChanged += this.cbCashBank_SelectedIndexChanged;
            this.cbCashBank.KeyPress += this.cbCashBank_KeyPress;
            this.txtChequeNo.KeyPress += this.txtChequeNo_KeyPress;
            this.cbBroker.KeyPress += this.cbBroker_KeyPress;
            this.txtProdRemarks.KeyPress += this.txtProdRemarks_KeyPress;
            this.txtRemarks.KeyPress += this.txtRemarks_KeyPress;
            this.cbFromStnChallan.KeyPress += this.cbFromStnChallan_KeyPress;
            this.cbToStnChallan.KeyPress += this.cbToStnChallan_KeyPress;
            this.cbVehBalanceMode.KeyPress += this.cbVehBalanceMode_KeyPress;
            this.txtVasuli.KeyPress += this.txtVasuli_KeyPress;
            this.txtLoadingSlipNo.KeyPress += this.txtLoadingSlipNo_KeyPress;
            this.dtpExpectDelv.KeyPress += this.dtpExpectDelv_KeyPress;
            this.dtpChallanDate.Leave += this.dtpChallanDate_Leave;
            this.dtpCheque.KeyDown += this.dtpCheque_KeyDown;
            this.txtSno.KeyDown += this.txtSno_KeyDown;
            this.txtSno.KeyPress += this.txtSno_KeyPress;
            this.txtAdvInCashOnly.KeyPress += this.txtAdvInCashOnly_KeyPress;
            this.cbEntryType.KeyDown += this.cbEntryType_KeyDown;
            this.txtRateVeh.KeyDown += this.txtRateVeh_KeyDown;
            this.txtFeul.KeyPress += this.txtFeul_KeyPress;
            this.chbSelectAll.CheckedChanged += this.chbSelectAll_CheckedChanged;
            this.cbPrintFormat.KeyPress += this.cbPrintFormat_KeyPress;
            this.cbTDS.SelectedIndexChanged += this.cbTDS_SelectedIndexChanged;
            this.cbTDS.Leave += this.cbTDS_Leave;
            this.txtDoorDelvCharges.KeyPress += this.txtDoorDelvCharges_KeyPress;
            this.txtOtherCharges.KeyPress += this.txtOtherCharges_KeyPress;
            this.cbCommBaseOn.SelectedIndexChanged += this.cbCommBaseOn_SelectedIndexChanged;
            this.txtCommPer.KeyDown += this.txtCommPer_KeyDown;
            this.dgvPartyDetails.KeyDown += this.dgvPartyDetails_KeyDown;
            this.cbCommBaseOn.KeyDown += this.cbCommBaseOn_KeyDown;
            this.txtCommPer.Leave += this.txtCommPer_Leave;
            // frmTptDocketChallan
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1200, 780);
            this.KeyPreview = true;
            this.Name = "frmTptDocketChallan";
            this.Text = "Docket Challan";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
