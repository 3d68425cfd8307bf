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
