namespace DRATAVIO
{
    partial class frmTptDocketChallan
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblChallanNo;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.Label lblChallanType;
        private System.Windows.Forms.Label lblEntryType;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblVehicleNo;
        private System.Windows.Forms.Label lblBroker;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblFromStn;
        private System.Windows.Forms.Label lblToStn;
        private System.Windows.Forms.Label lblRoadPermitNo;
        private System.Windows.Forms.Label lblLoadingSlipNo;
        private System.Windows.Forms.Label lblAdvInCash;
        private System.Windows.Forms.Label lblFeul;
        private System.Windows.Forms.Label lblAdvancePaid;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.Label lblVasuli;
        private System.Windows.Forms.Label lblVasuliRecdType;
        private System.Windows.Forms.Label lblExpectDelv;
        private System.Windows.Forms.Label lblLateDays;
        private System.Windows.Forms.Label lblFine;
        private System.Windows.Forms.Label lblDeduction;
        private System.Windows.Forms.Label lblVehBalanceMode;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblDoorDelvCharges;
        private System.Windows.Forms.Label lblOtherCharges;
        private System.Windows.Forms.Label lblProdRemarks;
        private System.Windows.Forms.Label lblTotalCase;
        private System.Windows.Forms.Label lblTotalWeight;
        private System.Windows.Forms.Label lblDoorDelvTotal;
        private System.Windows.Forms.Label lblOtherChargesTotal;
        private System.Windows.Forms.Label lblToPay;
        private System.Windows.Forms.Label lblPaid;
        private System.Windows.Forms.Label lblToBB;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Label lblCommBaseOn;
        private System.Windows.Forms.Label lblCommPer;
        private System.Windows.Forms.Label lblCommAmt;
        private System.Windows.Forms.Label lblAmtEffect;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblBaseOnVeh;
        private System.Windows.Forms.Label lblWeightVeh;
        private System.Windows.Forms.Label lblRateVeh;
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
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.lblChallanType = new System.Windows.Forms.Label();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblVehicleNo = new System.Windows.Forms.Label();
            this.lblBroker = new System.Windows.Forms.Label();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblFromStn = new System.Windows.Forms.Label();
            this.lblToStn = new System.Windows.Forms.Label();
            this.lblRoadPermitNo = new System.Windows.Forms.Label();
            this.lblLoadingSlipNo = new System.Windows.Forms.Label();
            this.lblAdvInCash = new System.Windows.Forms.Label();
            this.lblFeul = new System.Windows.Forms.Label();
            this.lblAdvancePaid = new System.Windows.Forms.Label();
            this.lblCashBank = new System.Windows.Forms.Label();
            this.lblVasuli = new System.Windows.Forms.Label();
            this.lblVasuliRecdType = new System.Windows.Forms.Label();
            this.lblExpectDelv = new System.Windows.Forms.Label();
            this.lblLateDays = new System.Windows.Forms.Label();
            this.lblFine = new System.Windows.Forms.Label();
            this.lblDeduction = new System.Windows.Forms.Label();
            this.lblVehBalanceMode = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblDoorDelvCharges = new System.Windows.Forms.Label();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.lblProdRemarks = new System.Windows.Forms.Label();
            this.lblTotalCase = new System.Windows.Forms.Label();
            this.lblTotalWeight = new System.Windows.Forms.Label();
            this.lblDoorDelvTotal = new System.Windows.Forms.Label();
            this.lblOtherChargesTotal = new System.Windows.Forms.Label();
            this.lblToPay = new System.Windows.Forms.Label();
            this.lblPaid = new System.Windows.Forms.Label();
            this.lblToBB = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.lblCommBaseOn = new System.Windows.Forms.Label();
            this.lblCommPer = new System.Windows.Forms.Label();
            this.lblCommAmt = new System.Windows.Forms.Label();
            this.lblAmtEffect = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblBaseOnVeh = new System.Windows.Forms.Label();
            this.lblWeightVeh = new System.Windows.Forms.Label();
            this.lblRateVeh = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.Controls.Add(this.pnlVehicle);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.pnLPendingGrNos);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.grpFreightDetailsVeh);
            this.Controls.Add(this.dgvProductDetails);
            this.Controls.Add(this.dgvList);
            // lblChallanNo
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Text = "Challan No.";
            this.lblChallanNo.Location = new System.Drawing.Point(10, 11);
            this.lblChallanNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChallanNo);
            // lblChallanDate
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Challan Date";
            this.lblChallanDate.Location = new System.Drawing.Point(302, 11);
            this.lblChallanDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChallanDate);
            // lblChallanType
            this.lblChallanType.Name = "lblChallanType";
            this.lblChallanType.Text = "Challan Type";
            this.lblChallanType.Location = new System.Drawing.Point(594, 11);
            this.lblChallanType.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChallanType);
            // lblEntryType
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Text = "Entry Type";
            this.lblEntryType.Location = new System.Drawing.Point(0, 5);
            this.lblEntryType.Size = new System.Drawing.Size(95, 18);
            this.pnlEntryType.Controls.Add(this.lblEntryType);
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
            // lblBroker
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Text = "Broker";
            this.lblBroker.Location = new System.Drawing.Point(886, 37);
            this.lblBroker.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblBroker);
            // lblBranch
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Text = "Branch";
            this.lblBranch.Location = new System.Drawing.Point(0, 5);
            this.lblBranch.Size = new System.Drawing.Size(95, 18);
            this.pnlBranch.Controls.Add(this.lblBranch);
            // lblFromStn
            this.lblFromStn.Name = "lblFromStn";
            this.lblFromStn.Text = "From Station";
            this.lblFromStn.Location = new System.Drawing.Point(594, 63);
            this.lblFromStn.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFromStn);
            // lblToStn
            this.lblToStn.Name = "lblToStn";
            this.lblToStn.Text = "To Station";
            this.lblToStn.Location = new System.Drawing.Point(886, 63);
            this.lblToStn.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblToStn);
            // lblRoadPermitNo
            this.lblRoadPermitNo.Name = "lblRoadPermitNo";
            this.lblRoadPermitNo.Text = "Road Permit No.";
            this.lblRoadPermitNo.Location = new System.Drawing.Point(594, 89);
            this.lblRoadPermitNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblRoadPermitNo);
            // lblLoadingSlipNo
            this.lblLoadingSlipNo.Name = "lblLoadingSlipNo";
            this.lblLoadingSlipNo.Text = "Loading Slip No.";
            this.lblLoadingSlipNo.Location = new System.Drawing.Point(886, 89);
            this.lblLoadingSlipNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblLoadingSlipNo);
            // lblAdvInCash
            this.lblAdvInCash.Name = "lblAdvInCash";
            this.lblAdvInCash.Text = "Adv. in Cash";
            this.lblAdvInCash.Location = new System.Drawing.Point(302, 115);
            this.lblAdvInCash.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblAdvInCash);
            // lblFeul
            this.lblFeul.Name = "lblFeul";
            this.lblFeul.Text = "Feul";
            this.lblFeul.Location = new System.Drawing.Point(594, 115);
            this.lblFeul.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFeul);
            // lblAdvancePaid
            this.lblAdvancePaid.Name = "lblAdvancePaid";
            this.lblAdvancePaid.Text = "Advance Paid";
            this.lblAdvancePaid.Location = new System.Drawing.Point(886, 115);
            this.lblAdvancePaid.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblAdvancePaid);
            // lblCashBank
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Text = "Cash/Bank";
            this.lblCashBank.Location = new System.Drawing.Point(10, 141);
            this.lblCashBank.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblCashBank);
            // lblVasuli
            this.lblVasuli.Name = "lblVasuli";
            this.lblVasuli.Text = "Vasuli";
            this.lblVasuli.Location = new System.Drawing.Point(886, 141);
            this.lblVasuli.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblVasuli);
            // lblVasuliRecdType
            this.lblVasuliRecdType.Name = "lblVasuliRecdType";
            this.lblVasuliRecdType.Text = "Vasuli Recd.";
            this.lblVasuliRecdType.Location = new System.Drawing.Point(10, 167);
            this.lblVasuliRecdType.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblVasuliRecdType);
            // lblExpectDelv
            this.lblExpectDelv.Name = "lblExpectDelv";
            this.lblExpectDelv.Text = "Exp. Delivery";
            this.lblExpectDelv.Location = new System.Drawing.Point(302, 167);
            this.lblExpectDelv.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblExpectDelv);
            // lblLateDays
            this.lblLateDays.Name = "lblLateDays";
            this.lblLateDays.Text = "Late Days";
            this.lblLateDays.Location = new System.Drawing.Point(594, 167);
            this.lblLateDays.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblLateDays);
            // lblFine
            this.lblFine.Name = "lblFine";
            this.lblFine.Text = "Fine";
            this.lblFine.Location = new System.Drawing.Point(886, 167);
            this.lblFine.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFine);
            // lblDeduction
            this.lblDeduction.Name = "lblDeduction";
            this.lblDeduction.Text = "Deduction";
            this.lblDeduction.Location = new System.Drawing.Point(10, 193);
            this.lblDeduction.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblDeduction);
            // lblVehBalanceMode
            this.lblVehBalanceMode.Name = "lblVehBalanceMode";
            this.lblVehBalanceMode.Text = "Veh. Balance";
            this.lblVehBalanceMode.Location = new System.Drawing.Point(594, 193);
            this.lblVehBalanceMode.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblVehBalanceMode);
            // lblProduct
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "GR/LR No.";
            this.lblProduct.Location = new System.Drawing.Point(10, 218);
            this.lblProduct.Size = new System.Drawing.Size(150, 18);
            this.Controls.Add(this.lblProduct);
            // lblAmount
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Amount";
            this.lblAmount.Location = new System.Drawing.Point(165, 218);
            this.lblAmount.Size = new System.Drawing.Size(110, 18);
            this.Controls.Add(this.lblAmount);
            // lblDoorDelvCharges
            this.lblDoorDelvCharges.Name = "lblDoorDelvCharges";
            this.lblDoorDelvCharges.Text = "Door Delv.";
            this.lblDoorDelvCharges.Location = new System.Drawing.Point(280, 218);
            this.lblDoorDelvCharges.Size = new System.Drawing.Size(110, 18);
            this.Controls.Add(this.lblDoorDelvCharges);
            // lblOtherCharges
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Text = "Other Charges";
            this.lblOtherCharges.Location = new System.Drawing.Point(395, 218);
            this.lblOtherCharges.Size = new System.Drawing.Size(110, 18);
            this.Controls.Add(this.lblOtherCharges);
            // lblProdRemarks
            this.lblProdRemarks.Name = "lblProdRemarks";
            this.lblProdRemarks.Text = "Remarks";
            this.lblProdRemarks.Location = new System.Drawing.Point(510, 218);
            this.lblProdRemarks.Size = new System.Drawing.Size(400, 18);
            this.Controls.Add(this.lblProdRemarks);
            // lblTotalCase
            this.lblTotalCase.Name = "lblTotalCase";
            this.lblTotalCase.Text = "Total Case";
            this.lblTotalCase.Location = new System.Drawing.Point(10, 513);
            this.lblTotalCase.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTotalCase);
            // lblTotalWeight
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.lblTotalWeight.Text = "Total Weight";
            this.lblTotalWeight.Location = new System.Drawing.Point(302, 513);
            this.lblTotalWeight.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTotalWeight);
            // lblDoorDelvTotal
            this.lblDoorDelvTotal.Name = "lblDoorDelvTotal";
            this.lblDoorDelvTotal.Text = "Door Delv. Total";
            this.lblDoorDelvTotal.Location = new System.Drawing.Point(594, 513);
            this.lblDoorDelvTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblDoorDelvTotal);
            // lblOtherChargesTotal
            this.lblOtherChargesTotal.Name = "lblOtherChargesTotal";
            this.lblOtherChargesTotal.Text = "Other Chg. Total";
            this.lblOtherChargesTotal.Location = new System.Drawing.Point(886, 513);
            this.lblOtherChargesTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblOtherChargesTotal);
            // lblToPay
            this.lblToPay.Name = "lblToPay";
            this.lblToPay.Text = "To Pay";
            this.lblToPay.Location = new System.Drawing.Point(10, 539);
            this.lblToPay.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblToPay);
            // lblPaid
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Text = "Paid";
            this.lblPaid.Location = new System.Drawing.Point(302, 539);
            this.lblPaid.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblPaid);
            // lblToBB
            this.lblToBB.Name = "lblToBB";
            this.lblToBB.Text = "To Be Billed";
            this.lblToBB.Location = new System.Drawing.Point(594, 539);
            this.lblToBB.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblToBB);
            // lblGrandTotal
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            this.lblGrandTotal.Location = new System.Drawing.Point(886, 539);
            this.lblGrandTotal.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblGrandTotal);
            // lblCommBaseOn
            this.lblCommBaseOn.Name = "lblCommBaseOn";
            this.lblCommBaseOn.Text = "Comm. On";
            this.lblCommBaseOn.Location = new System.Drawing.Point(10, 565);
            this.lblCommBaseOn.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblCommBaseOn);
            // lblCommPer
            this.lblCommPer.Name = "lblCommPer";
            this.lblCommPer.Text = "Comm. %";
            this.lblCommPer.Location = new System.Drawing.Point(302, 565);
            this.lblCommPer.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblCommPer);
            // lblCommAmt
            this.lblCommAmt.Name = "lblCommAmt";
            this.lblCommAmt.Text = "Comm. Amount";
            this.lblCommAmt.Location = new System.Drawing.Point(594, 565);
            this.lblCommAmt.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblCommAmt);
            // lblAmtEffect
            this.lblAmtEffect.Name = "lblAmtEffect";
            this.lblAmtEffect.Text = "Amt Effect";
            this.lblAmtEffect.Location = new System.Drawing.Point(886, 565);
            this.lblAmtEffect.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblAmtEffect);
            // lblRemarks
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.Location = new System.Drawing.Point(10, 591);
            this.lblRemarks.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblRemarks);
            // lblBaseOnVeh
            this.lblBaseOnVeh.Name = "lblBaseOnVeh";
            this.lblBaseOnVeh.Text = "Base On";
            this.lblBaseOnVeh.Location = new System.Drawing.Point(6, 23);
            this.lblBaseOnVeh.Size = new System.Drawing.Size(60, 18);
            this.grpFreightDetailsVeh.Controls.Add(this.lblBaseOnVeh);
            // lblWeightVeh
            this.lblWeightVeh.Name = "lblWeightVeh";
            this.lblWeightVeh.Text = "Weight";
            this.lblWeightVeh.Location = new System.Drawing.Point(6, 53);
            this.lblWeightVeh.Size = new System.Drawing.Size(60, 18);
            this.grpFreightDetailsVeh.Controls.Add(this.lblWeightVeh);
            // lblRateVeh
            this.lblRateVeh.Name = "lblRateVeh";
            this.lblRateVeh.Text = "Rate";
            this.lblRateVeh.Location = new System.Drawing.Point(6, 83);
            this.lblRateVeh.Size = new System.Drawing.Size(60, 18);
            this.grpFreightDetailsVeh.Controls.Add(this.lblRateVeh);
            // btnAddForChallanDetails
            this.btnAddForChallanDetails.Name = "btnAddForChallanDetails";
            this.btnAddForChallanDetails.Text = "Rate Details";
            this.btnAddForChallanDetails.Location = new System.Drawing.Point(211, 112);
            this.btnAddForChallanDetails.Size = new System.Drawing.Size(82, 22);
            this.Controls.Add(this.btnAddForChallanDetails);
            // btnClosePnlPrint
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Text = "Close";
            this.btnClosePnlPrint.Location = new System.Drawing.Point(140, 9);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(70, 23);
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // btnOk
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "OK";
            this.btnOk.Location = new System.Drawing.Point(140, 5);
            this.btnOk.Size = new System.Drawing.Size(70, 23);
            this.pnLPendingGrNos.Controls.Add(this.btnOk);
            // linkLblHelp
            this.linkLblHelp.Name = "linkLblHelp";
            this.linkLblHelp.Text = "Help";
            this.linkLblHelp.AutoSize = true;
            this.linkLblHelp.Location = new System.Drawing.Point(984, 591);
            this.linkLblHelp.Size = new System.Drawing.Size(60, 18);
            this.Controls.Add(this.linkLblHelp);
            // cbAmtEffect
            this.cbAmtEffect.Name = "cbAmtEffect";
            this.cbAmtEffect.Items.AddRange(new object[] { "BOTH", "VEHICLE" });
            this.cbAmtEffect.Location = new System.Drawing.Point(984, 562);
            this.cbAmtEffect.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbAmtEffect);
            // cbBaseOnVeh
            this.cbBaseOnVeh.Name = "cbBaseOnVeh";
            this.cbBaseOnVeh.Items.AddRange(new object[] { "Weight", "No Of Case", "Fixed" });
            this.cbBaseOnVeh.Location = new System.Drawing.Point(69, 20);
            this.cbBaseOnVeh.Size = new System.Drawing.Size(125, 22);
            this.grpFreightDetailsVeh.Controls.Add(this.cbBaseOnVeh);
            // cbBranch
            this.cbBranch.Name = "cbBranch";
            this.cbBranch.Location = new System.Drawing.Point(98, 2);
            this.cbBranch.Size = new System.Drawing.Size(185, 22);
            this.pnlBranch.Controls.Add(this.cbBranch);
            // cbBroker
            this.cbBroker.Name = "cbBroker";
            this.cbBroker.Location = new System.Drawing.Point(984, 34);
            this.cbBroker.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbBroker);
            // cbCashBank
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Location = new System.Drawing.Point(108, 138);
            this.cbCashBank.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbCashBank);
            // cbCommBaseOn
            this.cbCommBaseOn.Name = "cbCommBaseOn";
            this.cbCommBaseOn.Items.AddRange(new object[] { "Percentage", "Amount" });
            this.cbCommBaseOn.Location = new System.Drawing.Point(108, 562);
            this.cbCommBaseOn.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbCommBaseOn);
            // cbEntryType
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.Items.AddRange(new object[] { "General", "Self Vehicle" });
            this.cbEntryType.Location = new System.Drawing.Point(98, 2);
            this.cbEntryType.Size = new System.Drawing.Size(185, 22);
            this.pnlEntryType.Controls.Add(this.cbEntryType);
            // cbFromStnChallan
            this.cbFromStnChallan.Name = "cbFromStnChallan";
            this.cbFromStnChallan.Location = new System.Drawing.Point(692, 60);
            this.cbFromStnChallan.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbFromStnChallan);
            // cbPrintFormat
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Items.AddRange(new object[] { "Preview", "Print" });
            this.cbPrintFormat.Location = new System.Drawing.Point(8, 10);
            this.cbPrintFormat.Size = new System.Drawing.Size(120, 22);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            // cbTDS
            this.cbTDS.Name = "cbTDS";
            this.cbTDS.Location = new System.Drawing.Point(400, 190);
            this.cbTDS.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.cbTDS);
            // cbToStnChallan
            this.cbToStnChallan.Name = "cbToStnChallan";
            this.cbToStnChallan.Location = new System.Drawing.Point(984, 60);
            this.cbToStnChallan.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbToStnChallan);
            // cbVasuliRecdType
            this.cbVasuliRecdType.Name = "cbVasuliRecdType";
            this.cbVasuliRecdType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbVasuliRecdType.Location = new System.Drawing.Point(108, 164);
            this.cbVasuliRecdType.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbVasuliRecdType);
            // cbVehBalanceMode
            this.cbVehBalanceMode.Name = "cbVehBalanceMode";
            this.cbVehBalanceMode.Location = new System.Drawing.Point(692, 190);
            this.cbVehBalanceMode.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.cbVehBalanceMode);
            // chbFromPurcchaseNotEffectInLedger
            this.chbFromPurcchaseNotEffectInLedger.Name = "chbFromPurcchaseNotEffectInLedger";
            this.chbFromPurcchaseNotEffectInLedger.Text = "From Purchase";
            this.chbFromPurcchaseNotEffectInLedger.Location = new System.Drawing.Point(984, 190);
            this.chbFromPurcchaseNotEffectInLedger.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.chbFromPurcchaseNotEffectInLedger);
            // chbSelectAll
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Text = "Select All";
            this.chbSelectAll.Location = new System.Drawing.Point(8, 6);
            this.chbSelectAll.Size = new System.Drawing.Size(120, 22);
            this.pnLPendingGrNos.Controls.Add(this.chbSelectAll);
            // dgv1
            this.dgv1.Name = "dgv1";
            this.dgv1.AllowUserToAddRows = true;
            this.dgv1.Columns.Add("Column0", "S.No.");
            this.dgv1.Columns.Add("Column1", "GR Date");
            this.dgv1.Columns.Add("Column2", "GR/LR No");
            this.dgv1.Columns.Add("Column3", "Consignee");
            this.dgv1.Columns.Add("Column4", "Destination");
            this.dgv1.Columns.Add("Column5", "Delv.Mode");
            this.dgv1.Columns.Add("Column6", "Pay Mode");
            this.dgv1.Columns.Add("Column7", "Case");
            this.dgv1.Columns.Add("Column8", "Weight");
            this.dgv1.Columns.Add("Column9", "Unit");
            this.dgv1.Columns.Add("Column10", "Billing On");
            this.dgv1.Columns.Add("Column11", "Grand Total");
            this.dgv1.Columns.Add("Column12", "Consignor");
            this.dgv1.Columns.Add("Column13", "Actual Wt.");
            this.dgv1.Columns.Add("Column14", "Remarks");
            this.dgv1.Columns.Add("DcEntryType", "Entry Type");
            this.dgv1.Columns.Add("DcBookingNo", "Booking No.");
            this.dgv1.Columns.Add("DcDoorDelvCharges", "Door Delv. Charges");
            this.dgv1.Columns.Add("DcOtherCharges", "Other Charges");
            this.dgv1.Location = new System.Drawing.Point(10, 264);
            this.dgv1.Size = new System.Drawing.Size(1160, 240);
            this.Controls.Add(this.dgv1);
            // dgv2
            this.dgv2.Name = "dgv2";
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.Columns.Add("DcSelect", "Select");
            this.dgv2.Columns.Add("Column1", "GR Date");
            this.dgv2.Columns.Add("Column2", "GR/LR No");
            this.dgv2.Columns.Add("Column3", "Consignee");
            this.dgv2.Columns.Add("Column4", "Destination");
            this.dgv2.Columns.Add("Column5", "Delv.Mode");
            this.dgv2.Columns.Add("Column6", "Pay Mode");
            this.dgv2.Columns.Add("Column7", "Case");
            this.dgv2.Columns.Add("Column8", "Weight");
            this.dgv2.Columns.Add("Column9", "Unit");
            this.dgv2.Columns.Add("Column10", "Billing On");
            this.dgv2.Columns.Add("Column11", "Grand Total");
            this.dgv2.Columns.Add("Column12", "Consignor");
            this.dgv2.Columns.Add("Column13", "Actual Wt.");
            this.dgv2.Columns.Add("Column14", "Remarks");
            this.dgv2.Columns.Add("Column15", "Entry Type");
            this.dgv2.Columns.Add("Column16", "Booking No.");
            this.dgv2.Location = new System.Drawing.Point(5, 32);
            this.dgv2.Size = new System.Drawing.Size(1150, 262);
            this.pnLPendingGrNos.Controls.Add(this.dgv2);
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
            // dgvProductDetails
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.AllowUserToAddRows = false;
            this.dgvProductDetails.Columns.Add("Column0", "GR Date");
            this.dgvProductDetails.Columns.Add("Column1", "GR/LR No");
            this.dgvProductDetails.Columns.Add("Column2", "Consignee");
            this.dgvProductDetails.Columns.Add("Column3", "Destination");
            this.dgvProductDetails.Columns.Add("Column4", "Delv.Mode");
            this.dgvProductDetails.Columns.Add("Column5", "Pay Mode");
            this.dgvProductDetails.Columns.Add("Column6", "Case");
            this.dgvProductDetails.Columns.Add("Column7", "Weight");
            this.dgvProductDetails.Columns.Add("Column8", "Unit");
            this.dgvProductDetails.Columns.Add("Column9", "Billing On");
            this.dgvProductDetails.Columns.Add("Column10", "Grand Total");
            this.dgvProductDetails.Columns.Add("Column11", "Consignor");
            this.dgvProductDetails.Columns.Add("Column12", "Actual Wt.");
            this.dgvProductDetails.Columns.Add("Column13", "Booking No.");
            this.dgvProductDetails.Location = new System.Drawing.Point(10, 260);
            this.dgvProductDetails.Size = new System.Drawing.Size(1160, 230);
            this.dgvProductDetails.Visible = false;
            // dgvVehicle
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.AllowUserToAddRows = false;
            this.dgvVehicle.Location = new System.Drawing.Point(5, 5);
            this.dgvVehicle.Size = new System.Drawing.Size(750, 225);
            this.pnlVehicle.Controls.Add(this.dgvVehicle);
            // dtpChallanDate
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Location = new System.Drawing.Point(400, 8);
            this.dtpChallanDate.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpChallanDate);
            // dtpCheque
            this.dtpCheque.Name = "dtpCheque";
            this.dtpCheque.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheque.CustomFormat = "dd/MM/yyyy";
            this.dtpCheque.Location = new System.Drawing.Point(692, 138);
            this.dtpCheque.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpCheque);
            // dtpExpectDelv
            this.dtpExpectDelv.Name = "dtpExpectDelv";
            this.dtpExpectDelv.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpectDelv.CustomFormat = "dd/MM/yyyy";
            this.dtpExpectDelv.Location = new System.Drawing.Point(400, 164);
            this.dtpExpectDelv.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.dtpExpectDelv);
            // grpFreightDetailsVeh
            this.grpFreightDetailsVeh.Name = "grpFreightDetailsVeh";
            this.grpFreightDetailsVeh.Text = "Rate Details";
            this.grpFreightDetailsVeh.Location = new System.Drawing.Point(108, 138);
            this.grpFreightDetailsVeh.Size = new System.Drawing.Size(200, 123);
            this.grpFreightDetailsVeh.Visible = false;
            // lblAddressVeh
            this.lblAddressVeh.Name = "lblAddressVeh";
            this.lblAddressVeh.Text = "";
            this.lblAddressVeh.AutoSize = true;
            this.lblAddressVeh.Location = new System.Drawing.Point(5, 236);
            this.lblAddressVeh.Size = new System.Drawing.Size(400, 18);
            this.pnlVehicle.Controls.Add(this.lblAddressVeh);
            // lblChequeDate
            this.lblChequeDate.Name = "lblChequeDate";
            this.lblChequeDate.Text = "Cheque Date";
            this.lblChequeDate.AutoSize = true;
            this.lblChequeDate.Location = new System.Drawing.Point(594, 141);
            this.lblChequeDate.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChequeDate);
            // lblChequeNo
            this.lblChequeNo.Name = "lblChequeNo";
            this.lblChequeNo.Text = "Cheque No.";
            this.lblChequeNo.AutoSize = true;
            this.lblChequeNo.Location = new System.Drawing.Point(302, 141);
            this.lblChequeNo.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblChequeNo);
            // lblFreightVeh
            this.lblFreightVeh.Name = "lblFreightVeh";
            this.lblFreightVeh.Text = "Freight";
            this.lblFreightVeh.AutoSize = true;
            this.lblFreightVeh.Location = new System.Drawing.Point(10, 115);
            this.lblFreightVeh.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblFreightVeh);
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
            // lblTds
            this.lblTds.Name = "lblTds";
            this.lblTds.Text = "TDS";
            this.lblTds.AutoSize = true;
            this.lblTds.Location = new System.Drawing.Point(302, 193);
            this.lblTds.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.lblTds);
            // panelPrint
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Location = new System.Drawing.Point(450, 250);
            this.panelPrint.Size = new System.Drawing.Size(280, 44);
            this.panelPrint.Visible = false;
            // pnLPendingGrNos
            this.pnLPendingGrNos.Name = "pnLPendingGrNos";
            this.pnLPendingGrNos.Location = new System.Drawing.Point(10, 218);
            this.pnLPendingGrNos.Size = new System.Drawing.Size(1160, 300);
            this.pnLPendingGrNos.Visible = false;
            // pnlBranch
            this.pnlBranch.Name = "pnlBranch";
            this.pnlBranch.Location = new System.Drawing.Point(594, 6);
            this.pnlBranch.Size = new System.Drawing.Size(283, 26);
            this.pnlBranch.Visible = false;
            this.Controls.Add(this.pnlBranch);
            // pnlEntryType
            this.pnlEntryType.Name = "pnlEntryType";
            this.pnlEntryType.Location = new System.Drawing.Point(886, 6);
            this.pnlEntryType.Size = new System.Drawing.Size(283, 26);
            this.Controls.Add(this.pnlEntryType);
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
            // printDialog1
            // printDocument1
            // rtbPartyDetails
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Location = new System.Drawing.Point(108, 60);
            this.rtbPartyDetails.Size = new System.Drawing.Size(477, 48);
            this.Controls.Add(this.rtbPartyDetails);
            // txtAdvInCashOnly
            this.txtAdvInCashOnly.Name = "txtAdvInCashOnly";
            this.txtAdvInCashOnly.Location = new System.Drawing.Point(400, 112);
            this.txtAdvInCashOnly.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtAdvInCashOnly);
            // txtAdvancePaid
            this.txtAdvancePaid.Name = "txtAdvancePaid";
            this.txtAdvancePaid.Location = new System.Drawing.Point(984, 112);
            this.txtAdvancePaid.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtAdvancePaid);
            // txtAmount
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Location = new System.Drawing.Point(165, 236);
            this.txtAmount.Size = new System.Drawing.Size(110, 22);
            this.Controls.Add(this.txtAmount);
            // txtChallanNo
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Location = new System.Drawing.Point(158, 8);
            this.txtChallanNo.Size = new System.Drawing.Size(135, 22);
            this.Controls.Add(this.txtChallanNo);
            // txtChallanType
            this.txtChallanType.Name = "txtChallanType";
            this.txtChallanType.Location = new System.Drawing.Point(692, 8);
            this.txtChallanType.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtChallanType);
            // txtChequeNo
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Location = new System.Drawing.Point(400, 138);
            this.txtChequeNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtChequeNo);
            // txtCommAmt
            this.txtCommAmt.Name = "txtCommAmt";
            this.txtCommAmt.Location = new System.Drawing.Point(692, 562);
            this.txtCommAmt.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtCommAmt);
            // txtCommPer
            this.txtCommPer.Name = "txtCommPer";
            this.txtCommPer.Location = new System.Drawing.Point(400, 562);
            this.txtCommPer.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtCommPer);
            // txtDeduction
            this.txtDeduction.Name = "txtDeduction";
            this.txtDeduction.Location = new System.Drawing.Point(108, 190);
            this.txtDeduction.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtDeduction);
            // txtDoorDelvCharges
            this.txtDoorDelvCharges.Name = "txtDoorDelvCharges";
            this.txtDoorDelvCharges.Location = new System.Drawing.Point(280, 236);
            this.txtDoorDelvCharges.Size = new System.Drawing.Size(110, 22);
            this.Controls.Add(this.txtDoorDelvCharges);
            // txtDoorDelvTotal
            this.txtDoorDelvTotal.Name = "txtDoorDelvTotal";
            this.txtDoorDelvTotal.Location = new System.Drawing.Point(692, 510);
            this.txtDoorDelvTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtDoorDelvTotal);
            // txtFeul
            this.txtFeul.Name = "txtFeul";
            this.txtFeul.Location = new System.Drawing.Point(692, 112);
            this.txtFeul.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtFeul);
            // txtFine
            this.txtFine.Name = "txtFine";
            this.txtFine.Location = new System.Drawing.Point(984, 164);
            this.txtFine.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtFine);
            // txtFreightVeh
            this.txtFreightVeh.Name = "txtFreightVeh";
            this.txtFreightVeh.Location = new System.Drawing.Point(108, 112);
            this.txtFreightVeh.Size = new System.Drawing.Size(100, 22);
            this.Controls.Add(this.txtFreightVeh);
            // txtGrandTotal
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Location = new System.Drawing.Point(984, 536);
            this.txtGrandTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtGrandTotal);
            // txtLateDays
            this.txtLateDays.Name = "txtLateDays";
            this.txtLateDays.Location = new System.Drawing.Point(692, 164);
            this.txtLateDays.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtLateDays);
            // txtLoadingSlipNo
            this.txtLoadingSlipNo.Name = "txtLoadingSlipNo";
            this.txtLoadingSlipNo.Location = new System.Drawing.Point(984, 86);
            this.txtLoadingSlipNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtLoadingSlipNo);
            // txtOtherCharges
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Location = new System.Drawing.Point(395, 236);
            this.txtOtherCharges.Size = new System.Drawing.Size(110, 22);
            this.Controls.Add(this.txtOtherCharges);
            // txtOtherChargesTotal
            this.txtOtherChargesTotal.Name = "txtOtherChargesTotal";
            this.txtOtherChargesTotal.Location = new System.Drawing.Point(984, 510);
            this.txtOtherChargesTotal.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtOtherChargesTotal);
            // txtPaid
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Location = new System.Drawing.Point(400, 536);
            this.txtPaid.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtPaid);
            // txtParty
            this.txtParty.Name = "txtParty";
            this.txtParty.Location = new System.Drawing.Point(108, 34);
            this.txtParty.Size = new System.Drawing.Size(477, 22);
            this.Controls.Add(this.txtParty);
            // txtProdRemarks
            this.txtProdRemarks.Name = "txtProdRemarks";
            this.txtProdRemarks.Location = new System.Drawing.Point(510, 236);
            this.txtProdRemarks.Size = new System.Drawing.Size(400, 22);
            this.Controls.Add(this.txtProdRemarks);
            // txtProduct
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Location = new System.Drawing.Point(10, 236);
            this.txtProduct.Size = new System.Drawing.Size(150, 22);
            this.Controls.Add(this.txtProduct);
            // txtRateVeh
            this.txtRateVeh.Name = "txtRateVeh";
            this.txtRateVeh.Location = new System.Drawing.Point(69, 80);
            this.txtRateVeh.Size = new System.Drawing.Size(125, 22);
            this.grpFreightDetailsVeh.Controls.Add(this.txtRateVeh);
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(108, 588);
            this.txtRemarks.Size = new System.Drawing.Size(477, 22);
            this.Controls.Add(this.txtRemarks);
            // txtRoadPermitNo
            this.txtRoadPermitNo.Name = "txtRoadPermitNo";
            this.txtRoadPermitNo.Location = new System.Drawing.Point(692, 86);
            this.txtRoadPermitNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtRoadPermitNo);
            // txtSno
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(108, 8);
            this.txtSno.Size = new System.Drawing.Size(45, 22);
            this.Controls.Add(this.txtSno);
            // txtTDS
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Location = new System.Drawing.Point(503, 190);
            this.txtTDS.Size = new System.Drawing.Size(82, 22);
            this.Controls.Add(this.txtTDS);
            // txtToBB
            this.txtToBB.Name = "txtToBB";
            this.txtToBB.Location = new System.Drawing.Point(692, 536);
            this.txtToBB.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtToBB);
            // txtToPay
            this.txtToPay.Name = "txtToPay";
            this.txtToPay.Location = new System.Drawing.Point(108, 536);
            this.txtToPay.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtToPay);
            // txtTotalCase
            this.txtTotalCase.Name = "txtTotalCase";
            this.txtTotalCase.Location = new System.Drawing.Point(108, 510);
            this.txtTotalCase.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtTotalCase);
            // txtTotalWeight
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Location = new System.Drawing.Point(400, 510);
            this.txtTotalWeight.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtTotalWeight);
            // txtVasuli
            this.txtVasuli.Name = "txtVasuli";
            this.txtVasuli.Location = new System.Drawing.Point(984, 138);
            this.txtVasuli.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtVasuli);
            // txtVehicleNo
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Location = new System.Drawing.Point(692, 34);
            this.txtVehicleNo.Size = new System.Drawing.Size(185, 22);
            this.Controls.Add(this.txtVehicleNo);
            // txtWeightVeh
            this.txtWeightVeh.Name = "txtWeightVeh";
            this.txtWeightVeh.Location = new System.Drawing.Point(69, 50);
            this.txtWeightVeh.Size = new System.Drawing.Size(125, 22);
            this.grpFreightDetailsVeh.Controls.Add(this.txtWeightVeh);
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
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(65, 3);
            this.ClientSize = new System.Drawing.Size(1180, 675);
            this.KeyPreview = true;
            this.Name = "frmTptDocketChallan";
            this.Text = "Docket Challan";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
