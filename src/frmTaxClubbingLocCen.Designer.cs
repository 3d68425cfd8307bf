namespace DRATAVIO
{
    partial class frmTaxClubbingLocCen : System.Windows.Forms.Form, ICommon
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Button btnExportToExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTaxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTaxableAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSgstAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcCgstAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcIgstAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcCess;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTaxTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTaxPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSaleOrPurchase;
        private System.Windows.Forms.CheckedListBox chlSeriesPurchase;
        private System.Windows.Forms.Label lblSeriesPurchase;
        private System.Windows.Forms.CheckedListBox chlSeries;
        private System.Windows.Forms.Label lblSeries;

    }
}
