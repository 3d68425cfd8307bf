namespace DRATAVIO
{
    public partial class frmMessageBox : System.Windows.Forms.Form, ICommon
    {
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.TextBox txtCashReceived;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCreditBalance;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbPgConfirmation;
        private System.Windows.Forms.TabPage tbPgCashRecvd;
        private System.Windows.Forms.TabPage tbPgReplaceRecdFromCust;
        private System.Windows.Forms.TextBox txtReceiverName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDepositorName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chbBatteryTestReport;
        private System.Windows.Forms.CheckBox chbDisttBillCopy;
        private System.Windows.Forms.CheckBox chbServiceBuyReport;
        private System.Windows.Forms.CheckBox chbBillCopy;
        private System.Windows.Forms.CheckBox chbWarrantyCard;
        private System.Windows.Forms.TabPage tbPgStudio;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnSelfPD;
        private System.Windows.Forms.RadioButton rbtnCustomerPD;
        private System.Windows.Forms.CheckBox chbOtherDataSource;
        private System.Windows.Forms.CheckBox chbPaperDataSource;
        private System.Windows.Forms.CheckBox chbMailDataSource;
        private System.Windows.Forms.CheckBox chbWhatsAppDataSource;
        private System.Windows.Forms.CheckBox chbOtherOutPut;
        private System.Windows.Forms.CheckBox chbDvdAndPdOutPut;
        private System.Windows.Forms.CheckBox chbOnlyPdOutPut;
        private System.Windows.Forms.CheckBox chbHdAndDvdOutPut;
        private System.Windows.Forms.CheckBox chbDvdOutPut;
        private System.Windows.Forms.CheckBox chbHdOutput;
        private System.Windows.Forms.CheckBox chbDirectWorkOrder;
        private System.Windows.Forms.CheckBox chbHighlightWorkOrder;
        private System.Windows.Forms.CheckBox chbCastingWorkOrder;
        private System.Windows.Forms.CheckBox chbDubbingWorkOrder;
        private System.Windows.Forms.CheckBox chbRepairDataType;
        private System.Windows.Forms.CheckBox chbCardAndDvcDataType;
        private System.Windows.Forms.CheckBox chbDvcDataType;
        private System.Windows.Forms.CheckBox chbCardDataType;
        private System.Windows.Forms.Button btnOkStudio;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tbPgTptChallanFuelLeder;
        private System.Windows.Forms.ComboBox cbFuelLedger;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFuelAmount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tbPgTptGrPrinting;
        private System.Windows.Forms.Button btnEmailToPartyGrPrinting;
        private System.Windows.Forms.Button btnCreatePdfGrPrinting;
        private System.Windows.Forms.Button btnSinglePreviewGrPrinting;
        private System.Windows.Forms.Button btnPrint1CopyGrPrinting;
        private System.Windows.Forms.Button btnPrint2CopyGrPrinting;
        private System.Windows.Forms.Button btnPrint3CopyGrPrinting;
        private System.Windows.Forms.Button btnPrint4CopyGrPrinting;
        private System.Windows.Forms.Button btnPrint5CopyGrPrinting;
        private System.Windows.Forms.Button btnPrint6CopyGrPrinting;
        private System.Windows.Forms.Button btnPreviewGrPrinting;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TabPage tbPgGrAddCategories;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label lblChargedWeight;
        private System.Windows.Forms.TextBox txtChargedWeight;
        private System.Windows.Forms.Label lblParticulars;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.TextBox txtNoOfCase;
        private System.Windows.Forms.Label lblActualWeight;
        private System.Windows.Forms.TextBox txtActualWeight;
        private System.Windows.Forms.Label lblNoOfCase;
        private System.Windows.Forms.Button btnProceedGrCategoriesAdd;
        private System.Windows.Forms.DataGridView dgv1GrCategoriesAdd;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtBookingNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBookingNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcNoOfBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcActualWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcChargedWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcCategoryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcUnitCode;
        private System.Windows.Forms.TabPage tbPgSalePrinting;
        private System.Windows.Forms.Button btnOriginalSalePrint;
        private System.Windows.Forms.Button btnSinglePreviewSalePrint;
        private System.Windows.Forms.ComboBox cbPrintStyle;
        private System.Windows.Forms.Button btnPreviewSalePrint;
        private System.Windows.Forms.Button btnEmailToPartySalePrint;
        private System.Windows.Forms.Button btnPdfCreateSalePrint;
        private System.Windows.Forms.Button btnTriplicateSalePrint;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnDuplicateSalePrint;
        private System.Windows.Forms.Button btnHsnWiseDetailseSalePrint;
        private System.Windows.Forms.Button btnPackingLabelSalePrint;
        private System.Windows.Forms.Button btnThreeCopySalePrint;
        private System.Windows.Forms.Button btnTwoCopySalePrint;
        private System.Windows.Forms.TabPage tbPgSaleIncentive;
        private System.Windows.Forms.TextBox txtIncentivePer;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbStaff;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtIncentiveAmount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridView dgvIncentive;
        private System.Windows.Forms.Button btnProceedSaleInc;
        private System.Windows.Forms.TextBox txtTotalIncentive;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtGrandTotalInc;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcStaff;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcIncentivePer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcIncentiveAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcLdgCode;
        private CrystalDecisions.CrystalReports.Engine.Database crSubDB;
        private CrystalDecisions.CrystalReports.Engine.Tables crTables;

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
namespace DRATAVIO
{
    partial class frmMessageBox
    {
        /// <summary>
        /// The form's controls: the message above the tab pages, each page holding the boxes and
        /// buttons its call type uses (the Load keeps only the page of the call).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.txtCashReceived = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCreditBalance = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbPgConfirmation = new System.Windows.Forms.TabPage();
            this.tbPgCashRecvd = new System.Windows.Forms.TabPage();
            this.tbPgReplaceRecdFromCust = new System.Windows.Forms.TabPage();
            this.txtReceiverName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDepositorName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chbBatteryTestReport = new System.Windows.Forms.CheckBox();
            this.chbDisttBillCopy = new System.Windows.Forms.CheckBox();
            this.chbServiceBuyReport = new System.Windows.Forms.CheckBox();
            this.chbBillCopy = new System.Windows.Forms.CheckBox();
            this.chbWarrantyCard = new System.Windows.Forms.CheckBox();
            this.tbPgStudio = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnSelfPD = new System.Windows.Forms.RadioButton();
            this.rbtnCustomerPD = new System.Windows.Forms.RadioButton();
            this.chbOtherDataSource = new System.Windows.Forms.CheckBox();
            this.chbPaperDataSource = new System.Windows.Forms.CheckBox();
            this.chbMailDataSource = new System.Windows.Forms.CheckBox();
            this.chbWhatsAppDataSource = new System.Windows.Forms.CheckBox();
            this.chbOtherOutPut = new System.Windows.Forms.CheckBox();
            this.chbDvdAndPdOutPut = new System.Windows.Forms.CheckBox();
            this.chbOnlyPdOutPut = new System.Windows.Forms.CheckBox();
            this.chbHdAndDvdOutPut = new System.Windows.Forms.CheckBox();
            this.chbDvdOutPut = new System.Windows.Forms.CheckBox();
            this.chbHdOutput = new System.Windows.Forms.CheckBox();
            this.chbDirectWorkOrder = new System.Windows.Forms.CheckBox();
            this.chbHighlightWorkOrder = new System.Windows.Forms.CheckBox();
            this.chbCastingWorkOrder = new System.Windows.Forms.CheckBox();
            this.chbDubbingWorkOrder = new System.Windows.Forms.CheckBox();
            this.chbRepairDataType = new System.Windows.Forms.CheckBox();
            this.chbCardAndDvcDataType = new System.Windows.Forms.CheckBox();
            this.chbDvcDataType = new System.Windows.Forms.CheckBox();
            this.chbCardDataType = new System.Windows.Forms.CheckBox();
            this.btnOkStudio = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPgTptChallanFuelLeder = new System.Windows.Forms.TabPage();
            this.cbFuelLedger = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFuelAmount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPgTptGrPrinting = new System.Windows.Forms.TabPage();
            this.btnEmailToPartyGrPrinting = new System.Windows.Forms.Button();
            this.btnCreatePdfGrPrinting = new System.Windows.Forms.Button();
            this.btnSinglePreviewGrPrinting = new System.Windows.Forms.Button();
            this.btnPrint1CopyGrPrinting = new System.Windows.Forms.Button();
            this.btnPrint2CopyGrPrinting = new System.Windows.Forms.Button();
            this.btnPrint3CopyGrPrinting = new System.Windows.Forms.Button();
            this.btnPrint4CopyGrPrinting = new System.Windows.Forms.Button();
            this.btnPrint5CopyGrPrinting = new System.Windows.Forms.Button();
            this.btnPrint6CopyGrPrinting = new System.Windows.Forms.Button();
            this.btnPreviewGrPrinting = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.tbPgGrAddCategories = new System.Windows.Forms.TabPage();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.lblChargedWeight = new System.Windows.Forms.Label();
            this.txtChargedWeight = new System.Windows.Forms.TextBox();
            this.lblParticulars = new System.Windows.Forms.Label();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.txtNoOfCase = new System.Windows.Forms.TextBox();
            this.lblActualWeight = new System.Windows.Forms.Label();
            this.txtActualWeight = new System.Windows.Forms.TextBox();
            this.lblNoOfCase = new System.Windows.Forms.Label();
            this.btnProceedGrCategoriesAdd = new System.Windows.Forms.Button();
            this.dgv1GrCategoriesAdd = new System.Windows.Forms.DataGridView();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBookingNo = new System.Windows.Forms.TextBox();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBookingNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcNoOfBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcActualWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcChargedWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCategoryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcUnitCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPgSalePrinting = new System.Windows.Forms.TabPage();
            this.btnOriginalSalePrint = new System.Windows.Forms.Button();
            this.btnSinglePreviewSalePrint = new System.Windows.Forms.Button();
            this.cbPrintStyle = new System.Windows.Forms.ComboBox();
            this.btnPreviewSalePrint = new System.Windows.Forms.Button();
            this.btnEmailToPartySalePrint = new System.Windows.Forms.Button();
            this.btnPdfCreateSalePrint = new System.Windows.Forms.Button();
            this.btnTriplicateSalePrint = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.btnDuplicateSalePrint = new System.Windows.Forms.Button();
            this.btnHsnWiseDetailseSalePrint = new System.Windows.Forms.Button();
            this.btnPackingLabelSalePrint = new System.Windows.Forms.Button();
            this.btnThreeCopySalePrint = new System.Windows.Forms.Button();
            this.btnTwoCopySalePrint = new System.Windows.Forms.Button();
            this.tbPgSaleIncentive = new System.Windows.Forms.TabPage();
            this.txtIncentivePer = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbStaff = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtIncentiveAmount = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dgvIncentive = new System.Windows.Forms.DataGridView();
            this.btnProceedSaleInc = new System.Windows.Forms.Button();
            this.txtTotalIncentive = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtGrandTotalInc = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.DcSrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcIncentivePer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcIncentiveAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblUnit = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tbPgConfirmation.SuspendLayout();
            this.tbPgCashRecvd.SuspendLayout();
            this.tbPgReplaceRecdFromCust.SuspendLayout();
            this.tbPgStudio.SuspendLayout();
            this.tbPgTptChallanFuelLeder.SuspendLayout();
            this.tbPgTptGrPrinting.SuspendLayout();
            this.tbPgGrAddCategories.SuspendLayout();
            this.tbPgSalePrinting.SuspendLayout();
            this.tbPgSaleIncentive.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1GrCategoriesAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncentive)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 8);
            this.lblMessage.Size = new System.Drawing.Size(616, 26);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Message";
            this.lblMessage.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(this.lblMessage);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 40);
            this.tabControl1.Size = new System.Drawing.Size(616, 292);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 1;
            this.Controls.Add(this.tabControl1);
            // 
            // tbPgConfirmation
            // 
            this.tbPgConfirmation.Name = "tbPgConfirmation";
            this.tbPgConfirmation.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgConfirmation.UseVisualStyleBackColor = true;
            this.tbPgConfirmation.Text = "Confirmation";
            this.tabControl1.Controls.Add(this.tbPgConfirmation);
            // 
            // tbPgCashRecvd
            // 
            this.tbPgCashRecvd.Name = "tbPgCashRecvd";
            this.tbPgCashRecvd.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgCashRecvd.UseVisualStyleBackColor = true;
            this.tbPgCashRecvd.Text = "Cash Received";
            this.tabControl1.Controls.Add(this.tbPgCashRecvd);
            // 
            // tbPgReplaceRecdFromCust
            // 
            this.tbPgReplaceRecdFromCust.Name = "tbPgReplaceRecdFromCust";
            this.tbPgReplaceRecdFromCust.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgReplaceRecdFromCust.UseVisualStyleBackColor = true;
            this.tbPgReplaceRecdFromCust.Text = "Replacement Received From Customer";
            this.tabControl1.Controls.Add(this.tbPgReplaceRecdFromCust);
            // 
            // tbPgStudio
            // 
            this.tbPgStudio.Name = "tbPgStudio";
            this.tbPgStudio.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgStudio.UseVisualStyleBackColor = true;
            this.tbPgStudio.Text = "Studio";
            this.tabControl1.Controls.Add(this.tbPgStudio);
            // 
            // tbPgTptChallanFuelLeder
            // 
            this.tbPgTptChallanFuelLeder.Name = "tbPgTptChallanFuelLeder";
            this.tbPgTptChallanFuelLeder.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgTptChallanFuelLeder.UseVisualStyleBackColor = true;
            this.tbPgTptChallanFuelLeder.Text = "Fuel Ledger";
            this.tabControl1.Controls.Add(this.tbPgTptChallanFuelLeder);
            // 
            // tbPgTptGrPrinting
            // 
            this.tbPgTptGrPrinting.Name = "tbPgTptGrPrinting";
            this.tbPgTptGrPrinting.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgTptGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Text = "G.R. Printing";
            this.tabControl1.Controls.Add(this.tbPgTptGrPrinting);
            // 
            // tbPgGrAddCategories
            // 
            this.tbPgGrAddCategories.Name = "tbPgGrAddCategories";
            this.tbPgGrAddCategories.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgGrAddCategories.UseVisualStyleBackColor = true;
            this.tbPgGrAddCategories.Text = "G.R. Categories";
            this.tabControl1.Controls.Add(this.tbPgGrAddCategories);
            // 
            // tbPgSalePrinting
            // 
            this.tbPgSalePrinting.Name = "tbPgSalePrinting";
            this.tbPgSalePrinting.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgSalePrinting.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Text = "Sale Bill Printing";
            this.tabControl1.Controls.Add(this.tbPgSalePrinting);
            // 
            // tbPgSaleIncentive
            // 
            this.tbPgSaleIncentive.Name = "tbPgSaleIncentive";
            this.tbPgSaleIncentive.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgSaleIncentive.UseVisualStyleBackColor = true;
            this.tbPgSaleIncentive.Text = "Sale Incentive";
            this.tabControl1.Controls.Add(this.tbPgSaleIncentive);
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(170, 100);
            this.btnYes.Size = new System.Drawing.Size(110, 32);
            this.btnYes.Name = "btnYes";
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.tbPgConfirmation.Controls.Add(this.btnYes);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(320, 100);
            this.btnNo.Size = new System.Drawing.Size(110, 32);
            this.btnNo.Name = "btnNo";
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.tbPgConfirmation.Controls.Add(this.btnNo);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 43);
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Grand Total";
            this.tbPgCashRecvd.Controls.Add(this.label1);
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Location = new System.Drawing.Point(170, 40);
            this.txtGrandTotal.Size = new System.Drawing.Size(160, 20);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.TabIndex = 1;
            this.tbPgCashRecvd.Controls.Add(this.txtGrandTotal);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(40, 83);
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Cash Received";
            this.tbPgCashRecvd.Controls.Add(this.label2);
            // 
            // txtCashReceived
            // 
            this.txtCashReceived.Location = new System.Drawing.Point(170, 80);
            this.txtCashReceived.Size = new System.Drawing.Size(160, 20);
            this.txtCashReceived.Name = "txtCashReceived";
            this.txtCashReceived.TabIndex = 3;
            this.tbPgCashRecvd.Controls.Add(this.txtCashReceived);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(40, 123);
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Credit Balance";
            this.tbPgCashRecvd.Controls.Add(this.label3);
            // 
            // txtCreditBalance
            // 
            this.txtCreditBalance.Location = new System.Drawing.Point(170, 120);
            this.txtCreditBalance.Size = new System.Drawing.Size(160, 20);
            this.txtCreditBalance.Name = "txtCreditBalance";
            this.txtCreditBalance.TabIndex = 5;
            this.tbPgCashRecvd.Controls.Add(this.txtCreditBalance);
            // 
            // chbWarrantyCard
            // 
            this.chbWarrantyCard.Location = new System.Drawing.Point(30, 20);
            this.chbWarrantyCard.Size = new System.Drawing.Size(180, 24);
            this.chbWarrantyCard.Name = "chbWarrantyCard";
            this.chbWarrantyCard.TabIndex = 0;
            this.chbWarrantyCard.Text = "Warranty Card";
            this.tbPgReplaceRecdFromCust.Controls.Add(this.chbWarrantyCard);
            // 
            // chbBillCopy
            // 
            this.chbBillCopy.Location = new System.Drawing.Point(30, 50);
            this.chbBillCopy.Size = new System.Drawing.Size(180, 24);
            this.chbBillCopy.Name = "chbBillCopy";
            this.chbBillCopy.TabIndex = 1;
            this.chbBillCopy.Text = "Bill Copy";
            this.tbPgReplaceRecdFromCust.Controls.Add(this.chbBillCopy);
            // 
            // chbServiceBuyReport
            // 
            this.chbServiceBuyReport.Location = new System.Drawing.Point(30, 80);
            this.chbServiceBuyReport.Size = new System.Drawing.Size(180, 24);
            this.chbServiceBuyReport.Name = "chbServiceBuyReport";
            this.chbServiceBuyReport.TabIndex = 2;
            this.chbServiceBuyReport.Text = "Service Buy Report";
            this.tbPgReplaceRecdFromCust.Controls.Add(this.chbServiceBuyReport);
            // 
            // chbDisttBillCopy
            // 
            this.chbDisttBillCopy.Location = new System.Drawing.Point(30, 110);
            this.chbDisttBillCopy.Size = new System.Drawing.Size(180, 24);
            this.chbDisttBillCopy.Name = "chbDisttBillCopy";
            this.chbDisttBillCopy.TabIndex = 3;
            this.chbDisttBillCopy.Text = "Distt Bill Copy";
            this.tbPgReplaceRecdFromCust.Controls.Add(this.chbDisttBillCopy);
            // 
            // chbBatteryTestReport
            // 
            this.chbBatteryTestReport.Location = new System.Drawing.Point(30, 140);
            this.chbBatteryTestReport.Size = new System.Drawing.Size(180, 24);
            this.chbBatteryTestReport.Name = "chbBatteryTestReport";
            this.chbBatteryTestReport.TabIndex = 4;
            this.chbBatteryTestReport.Text = "Battery Test Report";
            this.tbPgReplaceRecdFromCust.Controls.Add(this.chbBatteryTestReport);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(240, 23);
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.Name = "label4";
            this.label4.TabIndex = 5;
            this.label4.Text = "Depositor Name";
            this.tbPgReplaceRecdFromCust.Controls.Add(this.label4);
            // 
            // txtDepositorName
            // 
            this.txtDepositorName.Location = new System.Drawing.Point(365, 20);
            this.txtDepositorName.Size = new System.Drawing.Size(220, 20);
            this.txtDepositorName.Name = "txtDepositorName";
            this.txtDepositorName.TabIndex = 6;
            this.tbPgReplaceRecdFromCust.Controls.Add(this.txtDepositorName);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(240, 58);
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.Name = "label5";
            this.label5.TabIndex = 7;
            this.label5.Text = "Receiver Name";
            this.tbPgReplaceRecdFromCust.Controls.Add(this.label5);
            // 
            // txtReceiverName
            // 
            this.txtReceiverName.Location = new System.Drawing.Point(365, 55);
            this.txtReceiverName.Size = new System.Drawing.Size(220, 20);
            this.txtReceiverName.Name = "txtReceiverName";
            this.txtReceiverName.TabIndex = 8;
            this.tbPgReplaceRecdFromCust.Controls.Add(this.txtReceiverName);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 8);
            this.label6.Size = new System.Drawing.Size(140, 18);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Data Type";
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbPgStudio.Controls.Add(this.label6);
            // 
            // chbCardDataType
            // 
            this.chbCardDataType.Location = new System.Drawing.Point(12, 30);
            this.chbCardDataType.Size = new System.Drawing.Size(140, 22);
            this.chbCardDataType.Name = "chbCardDataType";
            this.chbCardDataType.TabIndex = 1;
            this.chbCardDataType.Text = "Card";
            this.tbPgStudio.Controls.Add(this.chbCardDataType);
            // 
            // chbDvcDataType
            // 
            this.chbDvcDataType.Location = new System.Drawing.Point(12, 54);
            this.chbDvcDataType.Size = new System.Drawing.Size(140, 22);
            this.chbDvcDataType.Name = "chbDvcDataType";
            this.chbDvcDataType.TabIndex = 2;
            this.chbDvcDataType.Text = "DVC";
            this.tbPgStudio.Controls.Add(this.chbDvcDataType);
            // 
            // chbCardAndDvcDataType
            // 
            this.chbCardAndDvcDataType.Location = new System.Drawing.Point(12, 78);
            this.chbCardAndDvcDataType.Size = new System.Drawing.Size(140, 22);
            this.chbCardAndDvcDataType.Name = "chbCardAndDvcDataType";
            this.chbCardAndDvcDataType.TabIndex = 3;
            this.chbCardAndDvcDataType.Text = "Card And DVC";
            this.tbPgStudio.Controls.Add(this.chbCardAndDvcDataType);
            // 
            // chbRepairDataType
            // 
            this.chbRepairDataType.Location = new System.Drawing.Point(12, 102);
            this.chbRepairDataType.Size = new System.Drawing.Size(140, 22);
            this.chbRepairDataType.Name = "chbRepairDataType";
            this.chbRepairDataType.TabIndex = 4;
            this.chbRepairDataType.Text = "Repair";
            this.tbPgStudio.Controls.Add(this.chbRepairDataType);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(160, 8);
            this.label7.Size = new System.Drawing.Size(140, 18);
            this.label7.Name = "label7";
            this.label7.TabIndex = 5;
            this.label7.Text = "Work Order";
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbPgStudio.Controls.Add(this.label7);
            // 
            // chbDubbingWorkOrder
            // 
            this.chbDubbingWorkOrder.Location = new System.Drawing.Point(160, 30);
            this.chbDubbingWorkOrder.Size = new System.Drawing.Size(140, 22);
            this.chbDubbingWorkOrder.Name = "chbDubbingWorkOrder";
            this.chbDubbingWorkOrder.TabIndex = 6;
            this.chbDubbingWorkOrder.Text = "Dubbing";
            this.tbPgStudio.Controls.Add(this.chbDubbingWorkOrder);
            // 
            // chbCastingWorkOrder
            // 
            this.chbCastingWorkOrder.Location = new System.Drawing.Point(160, 54);
            this.chbCastingWorkOrder.Size = new System.Drawing.Size(140, 22);
            this.chbCastingWorkOrder.Name = "chbCastingWorkOrder";
            this.chbCastingWorkOrder.TabIndex = 7;
            this.chbCastingWorkOrder.Text = "Casting";
            this.tbPgStudio.Controls.Add(this.chbCastingWorkOrder);
            // 
            // chbHighlightWorkOrder
            // 
            this.chbHighlightWorkOrder.Location = new System.Drawing.Point(160, 78);
            this.chbHighlightWorkOrder.Size = new System.Drawing.Size(140, 22);
            this.chbHighlightWorkOrder.Name = "chbHighlightWorkOrder";
            this.chbHighlightWorkOrder.TabIndex = 8;
            this.chbHighlightWorkOrder.Text = "Highlight";
            this.tbPgStudio.Controls.Add(this.chbHighlightWorkOrder);
            // 
            // chbDirectWorkOrder
            // 
            this.chbDirectWorkOrder.Location = new System.Drawing.Point(160, 102);
            this.chbDirectWorkOrder.Size = new System.Drawing.Size(140, 22);
            this.chbDirectWorkOrder.Name = "chbDirectWorkOrder";
            this.chbDirectWorkOrder.TabIndex = 9;
            this.chbDirectWorkOrder.Text = "Direct";
            this.tbPgStudio.Controls.Add(this.chbDirectWorkOrder);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(308, 8);
            this.label8.Size = new System.Drawing.Size(140, 18);
            this.label8.Name = "label8";
            this.label8.TabIndex = 10;
            this.label8.Text = "Output";
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbPgStudio.Controls.Add(this.label8);
            // 
            // chbHdOutput
            // 
            this.chbHdOutput.Location = new System.Drawing.Point(308, 30);
            this.chbHdOutput.Size = new System.Drawing.Size(140, 22);
            this.chbHdOutput.Name = "chbHdOutput";
            this.chbHdOutput.TabIndex = 11;
            this.chbHdOutput.Text = "HD";
            this.tbPgStudio.Controls.Add(this.chbHdOutput);
            // 
            // chbDvdOutPut
            // 
            this.chbDvdOutPut.Location = new System.Drawing.Point(308, 54);
            this.chbDvdOutPut.Size = new System.Drawing.Size(140, 22);
            this.chbDvdOutPut.Name = "chbDvdOutPut";
            this.chbDvdOutPut.TabIndex = 12;
            this.chbDvdOutPut.Text = "DVD";
            this.tbPgStudio.Controls.Add(this.chbDvdOutPut);
            // 
            // chbHdAndDvdOutPut
            // 
            this.chbHdAndDvdOutPut.Location = new System.Drawing.Point(308, 78);
            this.chbHdAndDvdOutPut.Size = new System.Drawing.Size(140, 22);
            this.chbHdAndDvdOutPut.Name = "chbHdAndDvdOutPut";
            this.chbHdAndDvdOutPut.TabIndex = 13;
            this.chbHdAndDvdOutPut.Text = "HD And DVD";
            this.tbPgStudio.Controls.Add(this.chbHdAndDvdOutPut);
            // 
            // chbOnlyPdOutPut
            // 
            this.chbOnlyPdOutPut.Location = new System.Drawing.Point(308, 102);
            this.chbOnlyPdOutPut.Size = new System.Drawing.Size(140, 22);
            this.chbOnlyPdOutPut.Name = "chbOnlyPdOutPut";
            this.chbOnlyPdOutPut.TabIndex = 14;
            this.chbOnlyPdOutPut.Text = "Only PD";
            this.tbPgStudio.Controls.Add(this.chbOnlyPdOutPut);
            // 
            // chbDvdAndPdOutPut
            // 
            this.chbDvdAndPdOutPut.Location = new System.Drawing.Point(308, 126);
            this.chbDvdAndPdOutPut.Size = new System.Drawing.Size(140, 22);
            this.chbDvdAndPdOutPut.Name = "chbDvdAndPdOutPut";
            this.chbDvdAndPdOutPut.TabIndex = 15;
            this.chbDvdAndPdOutPut.Text = "DVD And PD";
            this.tbPgStudio.Controls.Add(this.chbDvdAndPdOutPut);
            // 
            // chbOtherOutPut
            // 
            this.chbOtherOutPut.Location = new System.Drawing.Point(308, 150);
            this.chbOtherOutPut.Size = new System.Drawing.Size(140, 22);
            this.chbOtherOutPut.Name = "chbOtherOutPut";
            this.chbOtherOutPut.TabIndex = 16;
            this.chbOtherOutPut.Text = "Other";
            this.tbPgStudio.Controls.Add(this.chbOtherOutPut);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(456, 8);
            this.label10.Size = new System.Drawing.Size(140, 18);
            this.label10.Name = "label10";
            this.label10.TabIndex = 17;
            this.label10.Text = "Data Source";
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbPgStudio.Controls.Add(this.label10);
            // 
            // chbWhatsAppDataSource
            // 
            this.chbWhatsAppDataSource.Location = new System.Drawing.Point(456, 30);
            this.chbWhatsAppDataSource.Size = new System.Drawing.Size(140, 22);
            this.chbWhatsAppDataSource.Name = "chbWhatsAppDataSource";
            this.chbWhatsAppDataSource.TabIndex = 18;
            this.chbWhatsAppDataSource.Text = "WhatsApp";
            this.tbPgStudio.Controls.Add(this.chbWhatsAppDataSource);
            // 
            // chbMailDataSource
            // 
            this.chbMailDataSource.Location = new System.Drawing.Point(456, 54);
            this.chbMailDataSource.Size = new System.Drawing.Size(140, 22);
            this.chbMailDataSource.Name = "chbMailDataSource";
            this.chbMailDataSource.TabIndex = 19;
            this.chbMailDataSource.Text = "Mail";
            this.tbPgStudio.Controls.Add(this.chbMailDataSource);
            // 
            // chbPaperDataSource
            // 
            this.chbPaperDataSource.Location = new System.Drawing.Point(456, 78);
            this.chbPaperDataSource.Size = new System.Drawing.Size(140, 22);
            this.chbPaperDataSource.Name = "chbPaperDataSource";
            this.chbPaperDataSource.TabIndex = 20;
            this.chbPaperDataSource.Text = "Paper";
            this.tbPgStudio.Controls.Add(this.chbPaperDataSource);
            // 
            // chbOtherDataSource
            // 
            this.chbOtherDataSource.Location = new System.Drawing.Point(456, 102);
            this.chbOtherDataSource.Size = new System.Drawing.Size(140, 22);
            this.chbOtherDataSource.Name = "chbOtherDataSource";
            this.chbOtherDataSource.TabIndex = 21;
            this.chbOtherDataSource.Text = "Other";
            this.tbPgStudio.Controls.Add(this.chbOtherDataSource);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 182);
            this.groupBox1.Size = new System.Drawing.Size(300, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 22;
            this.groupBox1.Text = "Data Collection By";
            this.tbPgStudio.Controls.Add(this.groupBox1);
            // 
            // rbtnSelfPD
            // 
            this.rbtnSelfPD.Location = new System.Drawing.Point(15, 22);
            this.rbtnSelfPD.Size = new System.Drawing.Size(120, 22);
            this.rbtnSelfPD.Name = "rbtnSelfPD";
            this.rbtnSelfPD.TabIndex = 0;
            this.rbtnSelfPD.Text = "Self PD";
            this.groupBox1.Controls.Add(this.rbtnSelfPD);
            // 
            // rbtnCustomerPD
            // 
            this.rbtnCustomerPD.Location = new System.Drawing.Point(150, 22);
            this.rbtnCustomerPD.Size = new System.Drawing.Size(130, 22);
            this.rbtnCustomerPD.Name = "rbtnCustomerPD";
            this.rbtnCustomerPD.TabIndex = 1;
            this.rbtnCustomerPD.Text = "Customer PD";
            this.groupBox1.Controls.Add(this.rbtnCustomerPD);
            // 
            // btnOkStudio
            // 
            this.btnOkStudio.Location = new System.Drawing.Point(470, 200);
            this.btnOkStudio.Size = new System.Drawing.Size(120, 32);
            this.btnOkStudio.Name = "btnOkStudio";
            this.btnOkStudio.TabIndex = 23;
            this.btnOkStudio.Text = "OK";
            this.btnOkStudio.UseVisualStyleBackColor = true;
            this.tbPgStudio.Controls.Add(this.btnOkStudio);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(30, 43);
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Fuel Ledger";
            this.tbPgTptChallanFuelLeder.Controls.Add(this.label11);
            // 
            // cbFuelLedger
            // 
            this.cbFuelLedger.Location = new System.Drawing.Point(145, 40);
            this.cbFuelLedger.Size = new System.Drawing.Size(320, 21);
            this.cbFuelLedger.Name = "cbFuelLedger";
            this.cbFuelLedger.TabIndex = 1;
            this.tbPgTptChallanFuelLeder.Controls.Add(this.cbFuelLedger);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(30, 83);
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "Fuel Amount";
            this.tbPgTptChallanFuelLeder.Controls.Add(this.label9);
            // 
            // txtFuelAmount
            // 
            this.txtFuelAmount.Location = new System.Drawing.Point(145, 80);
            this.txtFuelAmount.Size = new System.Drawing.Size(140, 20);
            this.txtFuelAmount.Name = "txtFuelAmount";
            this.txtFuelAmount.TabIndex = 3;
            this.tbPgTptChallanFuelLeder.Controls.Add(this.txtFuelAmount);
            // 
            // btnPreviewGrPrinting
            // 
            this.btnPreviewGrPrinting.Location = new System.Drawing.Point(15, 20);
            this.btnPreviewGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnPreviewGrPrinting.Name = "btnPreviewGrPrinting";
            this.btnPreviewGrPrinting.TabIndex = 0;
            this.btnPreviewGrPrinting.Text = "Preview";
            this.btnPreviewGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnPreviewGrPrinting);
            // 
            // btnSinglePreviewGrPrinting
            // 
            this.btnSinglePreviewGrPrinting.Location = new System.Drawing.Point(160, 20);
            this.btnSinglePreviewGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnSinglePreviewGrPrinting.Name = "btnSinglePreviewGrPrinting";
            this.btnSinglePreviewGrPrinting.TabIndex = 1;
            this.btnSinglePreviewGrPrinting.Text = "Single Preview";
            this.btnSinglePreviewGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnSinglePreviewGrPrinting);
            // 
            // btnCreatePdfGrPrinting
            // 
            this.btnCreatePdfGrPrinting.Location = new System.Drawing.Point(305, 20);
            this.btnCreatePdfGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnCreatePdfGrPrinting.Name = "btnCreatePdfGrPrinting";
            this.btnCreatePdfGrPrinting.TabIndex = 2;
            this.btnCreatePdfGrPrinting.Text = "Create PDF";
            this.btnCreatePdfGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnCreatePdfGrPrinting);
            // 
            // btnEmailToPartyGrPrinting
            // 
            this.btnEmailToPartyGrPrinting.Location = new System.Drawing.Point(450, 20);
            this.btnEmailToPartyGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnEmailToPartyGrPrinting.Name = "btnEmailToPartyGrPrinting";
            this.btnEmailToPartyGrPrinting.TabIndex = 3;
            this.btnEmailToPartyGrPrinting.Text = "Email To Party";
            this.btnEmailToPartyGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnEmailToPartyGrPrinting);
            // 
            // btnPrint1CopyGrPrinting
            // 
            this.btnPrint1CopyGrPrinting.Location = new System.Drawing.Point(15, 80);
            this.btnPrint1CopyGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnPrint1CopyGrPrinting.Name = "btnPrint1CopyGrPrinting";
            this.btnPrint1CopyGrPrinting.TabIndex = 4;
            this.btnPrint1CopyGrPrinting.Text = "Print 1 Copy";
            this.btnPrint1CopyGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnPrint1CopyGrPrinting);
            // 
            // btnPrint2CopyGrPrinting
            // 
            this.btnPrint2CopyGrPrinting.Location = new System.Drawing.Point(160, 80);
            this.btnPrint2CopyGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnPrint2CopyGrPrinting.Name = "btnPrint2CopyGrPrinting";
            this.btnPrint2CopyGrPrinting.TabIndex = 5;
            this.btnPrint2CopyGrPrinting.Text = "Print 2 Copies";
            this.btnPrint2CopyGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnPrint2CopyGrPrinting);
            // 
            // btnPrint3CopyGrPrinting
            // 
            this.btnPrint3CopyGrPrinting.Location = new System.Drawing.Point(305, 80);
            this.btnPrint3CopyGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnPrint3CopyGrPrinting.Name = "btnPrint3CopyGrPrinting";
            this.btnPrint3CopyGrPrinting.TabIndex = 6;
            this.btnPrint3CopyGrPrinting.Text = "Print 3 Copies";
            this.btnPrint3CopyGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnPrint3CopyGrPrinting);
            // 
            // btnPrint4CopyGrPrinting
            // 
            this.btnPrint4CopyGrPrinting.Location = new System.Drawing.Point(15, 125);
            this.btnPrint4CopyGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnPrint4CopyGrPrinting.Name = "btnPrint4CopyGrPrinting";
            this.btnPrint4CopyGrPrinting.TabIndex = 7;
            this.btnPrint4CopyGrPrinting.Text = "Print 4 Copies";
            this.btnPrint4CopyGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnPrint4CopyGrPrinting);
            // 
            // btnPrint5CopyGrPrinting
            // 
            this.btnPrint5CopyGrPrinting.Location = new System.Drawing.Point(160, 125);
            this.btnPrint5CopyGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnPrint5CopyGrPrinting.Name = "btnPrint5CopyGrPrinting";
            this.btnPrint5CopyGrPrinting.TabIndex = 8;
            this.btnPrint5CopyGrPrinting.Text = "Print 5 Copies";
            this.btnPrint5CopyGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnPrint5CopyGrPrinting);
            // 
            // btnPrint6CopyGrPrinting
            // 
            this.btnPrint6CopyGrPrinting.Location = new System.Drawing.Point(305, 125);
            this.btnPrint6CopyGrPrinting.Size = new System.Drawing.Size(135, 34);
            this.btnPrint6CopyGrPrinting.Name = "btnPrint6CopyGrPrinting";
            this.btnPrint6CopyGrPrinting.TabIndex = 9;
            this.btnPrint6CopyGrPrinting.Text = "Print 6 Copies";
            this.btnPrint6CopyGrPrinting.UseVisualStyleBackColor = true;
            this.tbPgTptGrPrinting.Controls.Add(this.btnPrint6CopyGrPrinting);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 13);
            this.label12.Size = new System.Drawing.Size(90, 20);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "Booking No.";
            this.tbPgGrAddCategories.Controls.Add(this.label12);
            // 
            // txtBookingNo
            // 
            this.txtBookingNo.Location = new System.Drawing.Point(105, 10);
            this.txtBookingNo.Size = new System.Drawing.Size(150, 20);
            this.txtBookingNo.Name = "txtBookingNo";
            this.txtBookingNo.TabIndex = 1;
            this.tbPgGrAddCategories.Controls.Add(this.txtBookingNo);
            // 
            // lblParticulars
            // 
            this.lblParticulars.Location = new System.Drawing.Point(10, 40);
            this.lblParticulars.Size = new System.Drawing.Size(170, 18);
            this.lblParticulars.Name = "lblParticulars";
            this.lblParticulars.TabIndex = 2;
            this.lblParticulars.Text = "Particulars";
            this.tbPgGrAddCategories.Controls.Add(this.lblParticulars);
            // 
            // cbCategory
            // 
            this.cbCategory.Location = new System.Drawing.Point(10, 60);
            this.cbCategory.Size = new System.Drawing.Size(170, 21);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.TabIndex = 3;
            this.tbPgGrAddCategories.Controls.Add(this.cbCategory);
            // 
            // lblNoOfCase
            // 
            this.lblNoOfCase.Location = new System.Drawing.Point(185, 40);
            this.lblNoOfCase.Size = new System.Drawing.Size(90, 18);
            this.lblNoOfCase.Name = "lblNoOfCase";
            this.lblNoOfCase.TabIndex = 4;
            this.lblNoOfCase.Text = "No. Of Case";
            this.tbPgGrAddCategories.Controls.Add(this.lblNoOfCase);
            // 
            // txtNoOfCase
            // 
            this.txtNoOfCase.Location = new System.Drawing.Point(185, 60);
            this.txtNoOfCase.Size = new System.Drawing.Size(90, 20);
            this.txtNoOfCase.Name = "txtNoOfCase";
            this.txtNoOfCase.TabIndex = 5;
            this.tbPgGrAddCategories.Controls.Add(this.txtNoOfCase);
            // 
            // lblActualWeight
            // 
            this.lblActualWeight.Location = new System.Drawing.Point(280, 40);
            this.lblActualWeight.Size = new System.Drawing.Size(100, 18);
            this.lblActualWeight.Name = "lblActualWeight";
            this.lblActualWeight.TabIndex = 6;
            this.lblActualWeight.Text = "Actual Weight";
            this.tbPgGrAddCategories.Controls.Add(this.lblActualWeight);
            // 
            // txtActualWeight
            // 
            this.txtActualWeight.Location = new System.Drawing.Point(280, 60);
            this.txtActualWeight.Size = new System.Drawing.Size(100, 20);
            this.txtActualWeight.Name = "txtActualWeight";
            this.txtActualWeight.TabIndex = 7;
            this.tbPgGrAddCategories.Controls.Add(this.txtActualWeight);
            // 
            // lblChargedWeight
            // 
            this.lblChargedWeight.Location = new System.Drawing.Point(385, 40);
            this.lblChargedWeight.Size = new System.Drawing.Size(110, 18);
            this.lblChargedWeight.Name = "lblChargedWeight";
            this.lblChargedWeight.TabIndex = 8;
            this.lblChargedWeight.Text = "Charged Weight";
            this.tbPgGrAddCategories.Controls.Add(this.lblChargedWeight);
            // 
            // txtChargedWeight
            // 
            this.txtChargedWeight.Location = new System.Drawing.Point(385, 60);
            this.txtChargedWeight.Size = new System.Drawing.Size(110, 20);
            this.txtChargedWeight.Name = "txtChargedWeight";
            this.txtChargedWeight.TabIndex = 9;
            this.tbPgGrAddCategories.Controls.Add(this.txtChargedWeight);
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(500, 40);
            this.lblUnit.Size = new System.Drawing.Size(95, 18);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.TabIndex = 10;
            this.lblUnit.Text = "Unit";
            this.tbPgGrAddCategories.Controls.Add(this.lblUnit);
            // 
            // cbUnit
            // 
            this.cbUnit.Location = new System.Drawing.Point(500, 60);
            this.cbUnit.Size = new System.Drawing.Size(95, 21);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.TabIndex = 11;
            this.tbPgGrAddCategories.Controls.Add(this.cbUnit);
            // 
            // dgv1GrCategoriesAdd
            // 
            this.dgv1GrCategoriesAdd.Location = new System.Drawing.Point(10, 90);
            this.dgv1GrCategoriesAdd.Size = new System.Drawing.Size(585, 120);
            this.dgv1GrCategoriesAdd.Name = "dgv1GrCategoriesAdd";
            this.dgv1GrCategoriesAdd.TabIndex = 12;
            this.dgv1GrCategoriesAdd.AllowUserToAddRows = false;
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcSr);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcBookingNo);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcCategory);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcNoOfBox);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcActualWeight);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcChargedWeight);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcUnit);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcCategoryCode);
            this.dgv1GrCategoriesAdd.Columns.Add(this.DcUnitCode);
            this.tbPgGrAddCategories.Controls.Add(this.dgv1GrCategoriesAdd);
            // 
            // btnProceedGrCategoriesAdd
            // 
            this.btnProceedGrCategoriesAdd.Location = new System.Drawing.Point(475, 216);
            this.btnProceedGrCategoriesAdd.Size = new System.Drawing.Size(120, 30);
            this.btnProceedGrCategoriesAdd.Name = "btnProceedGrCategoriesAdd";
            this.btnProceedGrCategoriesAdd.TabIndex = 13;
            this.btnProceedGrCategoriesAdd.Text = "Proceed";
            this.btnProceedGrCategoriesAdd.UseVisualStyleBackColor = true;
            this.tbPgGrAddCategories.Controls.Add(this.btnProceedGrCategoriesAdd);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(15, 18);
            this.label13.Size = new System.Drawing.Size(80, 20);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Print Style";
            this.tbPgSalePrinting.Controls.Add(this.label13);
            // 
            // cbPrintStyle
            // 
            this.cbPrintStyle.Location = new System.Drawing.Point(100, 15);
            this.cbPrintStyle.Size = new System.Drawing.Size(150, 21);
            this.cbPrintStyle.Name = "cbPrintStyle";
            this.cbPrintStyle.TabIndex = 1;
            this.cbPrintStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintStyle.Items.AddRange(new object[] { "STYLE 1", "STYLE 2", "STYLE 3" });
            this.tbPgSalePrinting.Controls.Add(this.cbPrintStyle);
            // 
            // btnSinglePreviewSalePrint
            // 
            this.btnSinglePreviewSalePrint.Location = new System.Drawing.Point(265, 12);
            this.btnSinglePreviewSalePrint.Size = new System.Drawing.Size(150, 28);
            this.btnSinglePreviewSalePrint.Name = "btnSinglePreviewSalePrint";
            this.btnSinglePreviewSalePrint.TabIndex = 2;
            this.btnSinglePreviewSalePrint.Text = "Single Preview";
            this.btnSinglePreviewSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnSinglePreviewSalePrint);
            // 
            // btnPreviewSalePrint
            // 
            this.btnPreviewSalePrint.Location = new System.Drawing.Point(425, 12);
            this.btnPreviewSalePrint.Size = new System.Drawing.Size(150, 28);
            this.btnPreviewSalePrint.Name = "btnPreviewSalePrint";
            this.btnPreviewSalePrint.TabIndex = 3;
            this.btnPreviewSalePrint.Text = "Preview";
            this.btnPreviewSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnPreviewSalePrint);
            // 
            // btnOriginalSalePrint
            // 
            this.btnOriginalSalePrint.Location = new System.Drawing.Point(15, 60);
            this.btnOriginalSalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnOriginalSalePrint.Name = "btnOriginalSalePrint";
            this.btnOriginalSalePrint.TabIndex = 4;
            this.btnOriginalSalePrint.Text = "Original (O)";
            this.btnOriginalSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnOriginalSalePrint);
            // 
            // btnDuplicateSalePrint
            // 
            this.btnDuplicateSalePrint.Location = new System.Drawing.Point(210, 60);
            this.btnDuplicateSalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnDuplicateSalePrint.Name = "btnDuplicateSalePrint";
            this.btnDuplicateSalePrint.TabIndex = 5;
            this.btnDuplicateSalePrint.Text = "Duplicate (D)";
            this.btnDuplicateSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnDuplicateSalePrint);
            // 
            // btnTriplicateSalePrint
            // 
            this.btnTriplicateSalePrint.Location = new System.Drawing.Point(405, 60);
            this.btnTriplicateSalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnTriplicateSalePrint.Name = "btnTriplicateSalePrint";
            this.btnTriplicateSalePrint.TabIndex = 6;
            this.btnTriplicateSalePrint.Text = "Triplicate (T)";
            this.btnTriplicateSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnTriplicateSalePrint);
            // 
            // btnTwoCopySalePrint
            // 
            this.btnTwoCopySalePrint.Location = new System.Drawing.Point(15, 105);
            this.btnTwoCopySalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnTwoCopySalePrint.Name = "btnTwoCopySalePrint";
            this.btnTwoCopySalePrint.TabIndex = 7;
            this.btnTwoCopySalePrint.Text = "Two Copies";
            this.btnTwoCopySalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnTwoCopySalePrint);
            // 
            // btnThreeCopySalePrint
            // 
            this.btnThreeCopySalePrint.Location = new System.Drawing.Point(210, 105);
            this.btnThreeCopySalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnThreeCopySalePrint.Name = "btnThreeCopySalePrint";
            this.btnThreeCopySalePrint.TabIndex = 8;
            this.btnThreeCopySalePrint.Text = "Three Copies";
            this.btnThreeCopySalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnThreeCopySalePrint);
            // 
            // btnPackingLabelSalePrint
            // 
            this.btnPackingLabelSalePrint.Location = new System.Drawing.Point(405, 105);
            this.btnPackingLabelSalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnPackingLabelSalePrint.Name = "btnPackingLabelSalePrint";
            this.btnPackingLabelSalePrint.TabIndex = 9;
            this.btnPackingLabelSalePrint.Text = "Packing Label";
            this.btnPackingLabelSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnPackingLabelSalePrint);
            // 
            // btnPdfCreateSalePrint
            // 
            this.btnPdfCreateSalePrint.Location = new System.Drawing.Point(15, 150);
            this.btnPdfCreateSalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnPdfCreateSalePrint.Name = "btnPdfCreateSalePrint";
            this.btnPdfCreateSalePrint.TabIndex = 10;
            this.btnPdfCreateSalePrint.Text = "Create PDF";
            this.btnPdfCreateSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnPdfCreateSalePrint);
            // 
            // btnEmailToPartySalePrint
            // 
            this.btnEmailToPartySalePrint.Location = new System.Drawing.Point(210, 150);
            this.btnEmailToPartySalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnEmailToPartySalePrint.Name = "btnEmailToPartySalePrint";
            this.btnEmailToPartySalePrint.TabIndex = 11;
            this.btnEmailToPartySalePrint.Text = "Email To Party";
            this.btnEmailToPartySalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnEmailToPartySalePrint);
            // 
            // btnHsnWiseDetailseSalePrint
            // 
            this.btnHsnWiseDetailseSalePrint.Location = new System.Drawing.Point(405, 150);
            this.btnHsnWiseDetailseSalePrint.Size = new System.Drawing.Size(185, 34);
            this.btnHsnWiseDetailseSalePrint.Name = "btnHsnWiseDetailseSalePrint";
            this.btnHsnWiseDetailseSalePrint.TabIndex = 12;
            this.btnHsnWiseDetailseSalePrint.Text = "HSN Wise Details";
            this.btnHsnWiseDetailseSalePrint.UseVisualStyleBackColor = true;
            this.tbPgSalePrinting.Controls.Add(this.btnHsnWiseDetailseSalePrint);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 18);
            this.label14.Size = new System.Drawing.Size(40, 20);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Staff";
            this.tbPgSaleIncentive.Controls.Add(this.label14);
            // 
            // cbStaff
            // 
            this.cbStaff.Location = new System.Drawing.Point(50, 15);
            this.cbStaff.Size = new System.Drawing.Size(170, 21);
            this.cbStaff.Name = "cbStaff";
            this.cbStaff.TabIndex = 1;
            this.tbPgSaleIncentive.Controls.Add(this.cbStaff);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(228, 18);
            this.label16.Size = new System.Drawing.Size(80, 20);
            this.label16.Name = "label16";
            this.label16.TabIndex = 2;
            this.label16.Text = "Incentive %";
            this.tbPgSaleIncentive.Controls.Add(this.label16);
            // 
            // txtIncentivePer
            // 
            this.txtIncentivePer.Location = new System.Drawing.Point(308, 15);
            this.txtIncentivePer.Size = new System.Drawing.Size(70, 20);
            this.txtIncentivePer.Name = "txtIncentivePer";
            this.txtIncentivePer.TabIndex = 3;
            this.tbPgSaleIncentive.Controls.Add(this.txtIncentivePer);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(385, 18);
            this.label15.Size = new System.Drawing.Size(110, 20);
            this.label15.Name = "label15";
            this.label15.TabIndex = 4;
            this.label15.Text = "Incentive Amount";
            this.tbPgSaleIncentive.Controls.Add(this.label15);
            // 
            // txtIncentiveAmount
            // 
            this.txtIncentiveAmount.Location = new System.Drawing.Point(495, 15);
            this.txtIncentiveAmount.Size = new System.Drawing.Size(100, 20);
            this.txtIncentiveAmount.Name = "txtIncentiveAmount";
            this.txtIncentiveAmount.TabIndex = 5;
            this.tbPgSaleIncentive.Controls.Add(this.txtIncentiveAmount);
            // 
            // dgvIncentive
            // 
            this.dgvIncentive.Location = new System.Drawing.Point(10, 48);
            this.dgvIncentive.Size = new System.Drawing.Size(585, 150);
            this.dgvIncentive.Name = "dgvIncentive";
            this.dgvIncentive.TabIndex = 6;
            this.dgvIncentive.AllowUserToAddRows = false;
            this.dgvIncentive.Columns.Add(this.DcSrNo);
            this.dgvIncentive.Columns.Add(this.DcStaff);
            this.dgvIncentive.Columns.Add(this.DcIncentivePer);
            this.dgvIncentive.Columns.Add(this.DcIncentiveAmount);
            this.dgvIncentive.Columns.Add(this.DcLdgCode);
            this.tbPgSaleIncentive.Controls.Add(this.dgvIncentive);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 213);
            this.label17.Size = new System.Drawing.Size(80, 20);
            this.label17.Name = "label17";
            this.label17.TabIndex = 7;
            this.label17.Text = "Grand Total";
            this.tbPgSaleIncentive.Controls.Add(this.label17);
            // 
            // txtGrandTotalInc
            // 
            this.txtGrandTotalInc.Location = new System.Drawing.Point(90, 210);
            this.txtGrandTotalInc.Size = new System.Drawing.Size(110, 20);
            this.txtGrandTotalInc.Name = "txtGrandTotalInc";
            this.txtGrandTotalInc.TabIndex = 8;
            this.tbPgSaleIncentive.Controls.Add(this.txtGrandTotalInc);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(210, 213);
            this.label18.Size = new System.Drawing.Size(95, 20);
            this.label18.Name = "label18";
            this.label18.TabIndex = 9;
            this.label18.Text = "Total Incentive";
            this.tbPgSaleIncentive.Controls.Add(this.label18);
            // 
            // txtTotalIncentive
            // 
            this.txtTotalIncentive.Location = new System.Drawing.Point(305, 210);
            this.txtTotalIncentive.Size = new System.Drawing.Size(110, 20);
            this.txtTotalIncentive.Name = "txtTotalIncentive";
            this.txtTotalIncentive.TabIndex = 10;
            this.tbPgSaleIncentive.Controls.Add(this.txtTotalIncentive);
            // 
            // btnProceedSaleInc
            // 
            this.btnProceedSaleInc.Location = new System.Drawing.Point(475, 205);
            this.btnProceedSaleInc.Size = new System.Drawing.Size(120, 30);
            this.btnProceedSaleInc.Name = "btnProceedSaleInc";
            this.btnProceedSaleInc.TabIndex = 11;
            this.btnProceedSaleInc.Text = "Proceed";
            this.btnProceedSaleInc.UseVisualStyleBackColor = true;
            this.tbPgSaleIncentive.Controls.Add(this.btnProceedSaleInc);
            // The last page starts selected: each page the Load removes before it (or the page itself) moves
            // the selection onto the page that stays, so the call's own page is the one shown.
            this.tabControl1.SelectedIndex = 8;
            this.tabControl1.TabStop = false;
            // 
            this.DcSr.Name = "DcSr";
            this.DcSr.HeaderText = "Sr";
            this.DcBookingNo.Name = "DcBookingNo";
            this.DcBookingNo.HeaderText = "Booking No";
            this.DcCategory.Name = "DcCategory";
            this.DcCategory.HeaderText = "Category";
            this.DcNoOfBox.Name = "DcNoOfBox";
            this.DcNoOfBox.HeaderText = "No Of Box";
            this.DcActualWeight.Name = "DcActualWeight";
            this.DcActualWeight.HeaderText = "Actual Weight";
            this.DcChargedWeight.Name = "DcChargedWeight";
            this.DcChargedWeight.HeaderText = "Charged Weight";
            this.DcUnit.Name = "DcUnit";
            this.DcUnit.HeaderText = "Unit";
            this.DcCategoryCode.Name = "DcCategoryCode";
            this.DcCategoryCode.HeaderText = "Category Code";
            this.DcUnitCode.Name = "DcUnitCode";
            this.DcUnitCode.HeaderText = "Unit Code";
            this.DcSrNo.Name = "DcSrNo";
            this.DcSrNo.HeaderText = "Sr No";
            this.DcStaff.Name = "DcStaff";
            this.DcStaff.HeaderText = "Staff";
            this.DcIncentivePer.Name = "DcIncentivePer";
            this.DcIncentivePer.HeaderText = "Incentive Per";
            this.DcIncentiveAmount.Name = "DcIncentiveAmount";
            this.DcIncentiveAmount.HeaderText = "Incentive Amount";
            this.DcLdgCode.Name = "DcLdgCode";
            this.DcLdgCode.HeaderText = "Ldg Code";
            this.Load += this.frmMessageBox_Load;
            this.btnYes.Click += this.btnYes_Click;
            this.btnNo.Click += this.btnNo_Click;
            this.txtCashReceived.TextChanged += this.txtCashReceived_TextChanged;
            this.txtCashReceived.KeyDown += this.txtCashReceived_KeyDown;
            this.txtReceiverName.KeyDown += this.txtReceiverName_KeyDown;
            this.btnOkStudio.Click += this.btnOkStudio_Click;
            this.cbFuelLedger.KeyDown += this.cbFuelLedger_KeyDown;
            this.btnPreviewGrPrinting.Click += this.btnPreviewGrPrinting_Click;
            this.btnPrint5CopyGrPrinting.Click += this.btnPrint5CopyGrPrinting_Click;
            this.btnPrint1CopyGrPrinting.Click += this.btnPrint1CopyGrPrinting_Click;
            this.btnPrint2CopyGrPrinting.Click += this.btnPrint2CopyGrPrinting_Click;
            this.btnPrint3CopyGrPrinting.Click += this.btnPrint3CopyGrPrinting_Click;
            this.btnPrint4CopyGrPrinting.Click += this.btnPrint4CopyGrPrinting_Click;
            this.btnPrint6CopyGrPrinting.Click += this.btnPrint6CopyGrPrinting_Click;
            this.btnCreatePdfGrPrinting.Click += this.btnCreatePdfGrPrinting_Click;
            this.btnEmailToPartyGrPrinting.Click += this.btnEmailToPartyGrPrinting_Click;
            this.btnSinglePreviewGrPrinting.Click += this.btnSinglePreviewGrPrinting_Click;
            this.cbUnit.KeyDown += this.cbUnit_KeyDown;
            this.btnProceedGrCategoriesAdd.Click += this.btnProceedGrCategoriesAdd_Click;
            this.cbCategory.KeyDown += this.cbCategory_KeyDown;
            this.txtNoOfCase.KeyDown += this.txtNoOfCase_KeyDown;
            this.txtActualWeight.KeyDown += this.txtActualWeight_KeyDown;
            this.txtChargedWeight.KeyDown += this.txtChargedWeight_KeyDown;
            this.chbWarrantyCard.Enter += this.chbWarrantyCard_Enter;
            this.chbWarrantyCard.Leave += this.chbWarrantyCard_Leave;
            this.chbBillCopy.Enter += this.chbBillCopy_Enter;
            this.chbBillCopy.Leave += this.chbBillCopy_Leave;
            this.chbServiceBuyReport.Enter += this.chbServiceBuyReport_Enter;
            this.chbServiceBuyReport.Leave += this.chbServiceBuyReport_Leave;
            this.chbDisttBillCopy.Enter += this.chbDisttBillCopy_Enter;
            this.chbDisttBillCopy.Leave += this.chbDisttBillCopy_Leave;
            this.chbBatteryTestReport.Enter += this.chbBatteryTestReport_Enter;
            this.chbBatteryTestReport.Leave += this.chbBatteryTestReport_Leave;
            this.chbWarrantyCard.KeyDown += this.chbWarrantyCard_KeyDown;
            this.chbBillCopy.KeyDown += this.chbBillCopy_KeyDown;
            this.chbServiceBuyReport.KeyDown += this.chbServiceBuyReport_KeyDown;
            this.chbDisttBillCopy.KeyDown += this.chbDisttBillCopy_KeyDown;
            this.chbBatteryTestReport.KeyDown += this.chbBatteryTestReport_KeyDown;
            this.txtDepositorName.KeyDown += this.txtDepositorName_KeyDown;
            this.btnPreviewSalePrint.Click += this.btnPreviewSalePrint_Click;
            this.btnSinglePreviewSalePrint.Click += this.btnSinglePreviewSalePrint_Click;
            this.btnOriginalSalePrint.Click += this.btnOriginalSalePrint_Click;
            this.btnDuplicateSalePrint.Click += this.btnDuplicateSalePrint_Click;
            this.btnTriplicateSalePrint.Click += this.btnTriplicateSalePrint_Click;
            this.btnPdfCreateSalePrint.Click += this.btnPdfCreateSalePrint_Click;
            this.btnEmailToPartySalePrint.Click += this.btnEmailToPartySalePrint_Click;
            this.btnTwoCopySalePrint.Click += this.btnTwoCopySalePrint_Click;
            this.btnThreeCopySalePrint.Click += this.btnThreeCopySalePrint_Click;
            this.btnPackingLabelSalePrint.Click += this.btnPackingLabelSalePrint_Click;
            this.cbPrintStyle.KeyDown += this.cbPrintStyle_KeyDown;
            this.btnProceedSaleInc.Click += this.btnProceedSaleInc_Click;
            this.txtIncentiveAmount.KeyDown += this.txtIncentiveAmount_KeyDown;
            this.txtIncentivePer.TextChanged += this.txtIncentivePer_TextChanged;
            this.txtIncentiveAmount.TextChanged += this.txtIncentiveAmount_TextChanged;
            this.cbStaff.KeyDown += this.cbStaff_KeyDown;
            this.txtIncentivePer.KeyDown += this.txtIncentivePer_KeyDown;
            this.dgvIncentive.KeyDown += this.dgvIncentive_KeyDown;
            this.tbPgSalePrinting.PreviewKeyDown += this.tbPgSalePrinting_PreviewKeyDown;
            this.btnHsnWiseDetailseSalePrint.Click += this.btnHsnWiseDetailseSaleBillPrint_Click;
            // 
            // frmMessageBox
            // 
            this.ClientSize = new System.Drawing.Size(640, 344);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message Box";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1GrCategoriesAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncentive)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tbPgConfirmation.ResumeLayout(false);
            this.tbPgCashRecvd.ResumeLayout(false);
            this.tbPgReplaceRecdFromCust.ResumeLayout(false);
            this.tbPgStudio.ResumeLayout(false);
            this.tbPgTptChallanFuelLeder.ResumeLayout(false);
            this.tbPgTptGrPrinting.ResumeLayout(false);
            this.tbPgGrAddCategories.ResumeLayout(false);
            this.tbPgSalePrinting.ResumeLayout(false);
            this.tbPgSaleIncentive.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblUnit;
    }
}
