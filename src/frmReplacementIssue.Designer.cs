namespace DRATAVIO
{
    partial class frmReplacementIssue : System.Windows.Forms.Form, ICommon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.Label lblPartyAddress;
        private System.Windows.Forms.Label lblPartyName;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgTin;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblTaxType;
        private System.Windows.Forms.CheckBox chbAgOrder;
        private System.Windows.Forms.DateTimePicker dtpBill;
        private System.Windows.Forms.DateTimePicker dtpRep;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.TextBox txtRepNo;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.Label lblInwardDate;
        private System.Windows.Forms.Label lblInwardNo;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Panel pnlStoreSelection;
        private System.Windows.Forms.ComboBox cbStoreSelection;
        private System.Windows.Forms.Label lblStoreSelect;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Panel pnlBillDetails;
        private System.Windows.Forms.DateTimePicker dtpLRDate;
        private System.Windows.Forms.DateTimePicker dtpChallanDate;
        private System.Windows.Forms.Label lblCase;
        private System.Windows.Forms.TextBox txtCase;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.DateTimePicker dtpOrderDate;
        private System.Windows.Forms.Label lblTransporter;
        private System.Windows.Forms.TextBox txtWayBill;
        private System.Windows.Forms.Label lblLRDate;
        private System.Windows.Forms.Label lblChallanNo;
        private System.Windows.Forms.Label lblLRNo;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblWayBill;
        private System.Windows.Forms.TextBox txtLRNo;
        private System.Windows.Forms.Label lblChallanDate;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.ComboBox cbTransporter;
        private System.Windows.Forms.Label lblOrderDate;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Button btnBillDetails;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.TextBox txtDiscountBill;
        private System.Windows.Forms.TextBox txtGrand;
        private System.Windows.Forms.TextBox txtDiscountPer;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.TextBox txtExcisePer;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.ComboBox cbExcise;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.TextBox txtExcise;
        private System.Windows.Forms.Label lblMisc;
        private System.Windows.Forms.ComboBox cbMisc;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.ComboBox cbOther;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.ComboBox cbFreight;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.TextBox txtRound;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.TextBox txtTaxPer;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.Label lblExcise;
        private System.Windows.Forms.TextBox txtMisc;
        private System.Windows.Forms.Panel pnlCashDetail;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.ComboBox cbDoctor;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.TextBox txtCashAddress;
        private System.Windows.Forms.TextBox txtCashParty;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label lblProductRemarkFromPur;
        private System.Windows.Forms.Panel pnlProductDetails;
        private System.Windows.Forms.TextBox txtRemarksPnl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAgainstBatchNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAgainstProduct;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcMfg;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExp;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProdCode;
        private System.Windows.Forms.DataGridViewComboBoxColumn ProductSelect;
        private System.Windows.Forms.DataGridViewComboBoxColumn BatchSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcMfgSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExpSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProdCodeSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks;
        private System.Windows.Forms.DataGridViewButtonColumn DcAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcAgRepNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DcSameBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemark1FromRecv;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemark2FromRecv;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcDateOfSaleFromRecv;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridView dgvProductDetails;
        private System.Windows.Forms.DataGridView dgvBatchDetails;
        private System.Windows.Forms.TextBox txtSnoPnl;
        private System.Windows.Forms.TextBox txtExp;
        private System.Windows.Forms.TextBox txtMfg;
        private System.Windows.Forms.TextBox txtPackSize;
        private int RetCustCode;
    }
}
