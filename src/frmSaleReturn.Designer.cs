namespace DRATAVIO
{
public partial class frmSaleReturn : System.Windows.Forms.Form, ICommon
{
	#region Fields
	 private System.Windows.Forms.Label lblHeader;
	 private System.Windows.Forms.DataGridView dgv1;
	 private System.Windows.Forms.Panel pnlParty;
	 private System.Windows.Forms.DateTimePicker dtpSaleRetDate;
	 private System.Windows.Forms.TextBox txtSaleRetNo;
	 private System.Windows.Forms.Label lblSaleRetDate;
	 private System.Windows.Forms.Label lblSaleRetNo;
	 private System.Windows.Forms.ComboBox cbAgainstInvoice;
	 private System.Windows.Forms.Label lblAgainstInvoice;
	 private System.Windows.Forms.Label lblPartyAddress;
	 private System.Windows.Forms.TextBox txtSno;
	 private System.Windows.Forms.TextBox txtPlace;
	 private System.Windows.Forms.Label lblPlace;
	 private System.Windows.Forms.Label City;
	 private System.Windows.Forms.Label lblPartyName;
	 private System.Windows.Forms.Label lblRemarks;
	 private System.Windows.Forms.TextBox txtRemarks;
	 private System.Windows.Forms.Label lblWayBill;
	 private System.Windows.Forms.TextBox txtWayBill;
	 private System.Windows.Forms.DateTimePicker dtpLRDate;
	 private System.Windows.Forms.DateTimePicker dtpChallanDate;
	 private System.Windows.Forms.Label lblChallanNo;
	 private System.Windows.Forms.Label lblChallanDate;
	 private System.Windows.Forms.TextBox txtChallanNo;
	 private System.Windows.Forms.Label lblLRNo;
	 private System.Windows.Forms.Label lblLRDate;
	 private System.Windows.Forms.TextBox txtLRNo;
	 private System.Windows.Forms.TextBox txtWeight;
	 private System.Windows.Forms.Label lblWeight;
	 private System.Windows.Forms.TextBox txtCase;
	 private System.Windows.Forms.Label lblCase;
	 private System.Windows.Forms.ComboBox cbTransporter;
	 private System.Windows.Forms.Label lblTransporter;
	 private System.Windows.Forms.Label lblGrand;
	 private System.Windows.Forms.TextBox txtDiscountBill;
	 private System.Windows.Forms.TextBox txtDiscountPer;
	 private System.Windows.Forms.TextBox txtExcisePer;
	 private System.Windows.Forms.ComboBox cbExcise;
	 private System.Windows.Forms.TextBox txtExcise;
	 private System.Windows.Forms.ComboBox cbMisc;
	 private System.Windows.Forms.ComboBox cbOther;
	 private System.Windows.Forms.ComboBox cbFreight;
	 private System.Windows.Forms.Label lblDiscount;
	 private System.Windows.Forms.TextBox txtRound;
	 private System.Windows.Forms.TextBox txtTaxPer;
	 private System.Windows.Forms.ComboBox cbTax;
	 private System.Windows.Forms.TextBox txtMisc;
	 private System.Windows.Forms.Label lblExcise;
	 private System.Windows.Forms.TextBox txtFreight;
	 private System.Windows.Forms.TextBox txtOther;
	 private System.Windows.Forms.TextBox txtTax;
	 private System.Windows.Forms.Label lblTax;
	 private System.Windows.Forms.TextBox txtTotalAmount;
	 private System.Windows.Forms.Label lblFreight;
	 private System.Windows.Forms.Label lblMisc;
	 private System.Windows.Forms.Label lblRound;
	 private System.Windows.Forms.Label lblTotalAmount;
	 private System.Windows.Forms.Label lblOther;
	 private System.Windows.Forms.TextBox txtGrand;
	 private System.Windows.Forms.Panel pnlMain;
	 private System.Windows.Forms.TextBox txtParty;
	 private System.Windows.Forms.RichTextBox rtbPartyDetails;
	 private System.Windows.Forms.DataGridView dgvExciseDetails;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExcName;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExcAmt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExcValue;
	 private System.Windows.Forms.DataGridView dgvTaxDetails;
	 private System.Windows.Forms.DataGridViewTextBoxColumn TaxName;
	 private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmount;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Value;
	 private System.Windows.Forms.ComboBox cbInvoiceType;
	 private System.Windows.Forms.Label lblSaleType;
	 private System.Windows.Forms.Label lblPayment;
	 private System.Windows.Forms.ComboBox cbPayType;
	 private System.Windows.Forms.Panel pnlCashDetail;
	 private System.Windows.Forms.TextBox txtCashAddress;
	 private System.Windows.Forms.TextBox txtCashParty;
	 private System.Windows.Forms.DataGridView dgvList;
	 private System.Windows.Forms.TextBox txtInvoiceNo;
	 private System.Windows.Forms.Panel pnlLedger;
	 private System.Windows.Forms.Label label1;
	 private System.Windows.Forms.Label label2;
	 private System.Windows.Forms.Label label3;
	 private System.Windows.Forms.Label lblLedgTin;
	 private System.Windows.Forms.Label lblLedgMobile;
	 private System.Windows.Forms.Label lblLedgAddress;
	 private System.Windows.Forms.DataGridView dgvPartyDetails;
	 private System.Windows.Forms.Panel pnlStoreSelection;
	 private System.Windows.Forms.ComboBox cbStoreSelection;
	 private System.Windows.Forms.Label lblStoreSelect;
	 private System.Windows.Forms.Button btnBillDetails;
	 private System.Windows.Forms.Panel pnlBillDetails;
	 private System.Windows.Forms.Label label4;
	 private System.Windows.Forms.Label label6;
	 private System.Windows.Forms.ComboBox cbMR;
	 private System.Windows.Forms.Label lblMR;
	 private System.Windows.Forms.Panel pnlDuesAdjustment;
	 private System.Windows.Forms.Label label7;
	 private System.Windows.Forms.Button btnSave;
	 private System.Windows.Forms.DataGridView dgvDuesList;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BillNo;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BillRecDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DueDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BillAmt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Bal;
	 private System.Windows.Forms.DataGridViewComboBoxColumn AmtType;
	 private System.Windows.Forms.DataGridViewTextBoxColumn InwardNo;
	 private PMGrid dgvDueAdjustList;
	 private System.Windows.Forms.DataGridViewComboBoxColumn Ref1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Particulars1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DueDate1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Amountt;
	 private System.Windows.Forms.DataGridViewComboBoxColumn Type1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Balance1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Make;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Items;
	 private System.Windows.Forms.DataGridViewTextBoxColumn UOM;
	 private System.Windows.Forms.DataGridViewTextBoxColumn BatchNo;
	 private System.Windows.Forms.DataGridViewTextBoxColumn MfgDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExpDate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
	 private System.Windows.Forms.DataGridViewTextBoxColumn RetQty;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Fre;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Dis;
	 private System.Windows.Forms.DataGridViewTextBoxColumn mr;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Rates;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Amt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DcExcise;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ExciseA;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DcTax;
	 private System.Windows.Forms.DataGridViewTextBoxColumn TaxA;
	 private System.Windows.Forms.DataGridViewTextBoxColumn ProdCode;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Remark1;
	 private System.Windows.Forms.DataGridViewTextBoxColumn Remark2;
	 private System.Windows.Forms.DataGridViewTextBoxColumn WoTaxAmt;
	 private System.Windows.Forms.DataGridViewTextBoxColumn WoExcAmt;
	 private System.Windows.Forms.DataGridViewComboBoxColumn SaleRetType;
	 private System.Windows.Forms.DataGridViewTextBoxColumn DcStore;
	 private System.Windows.Forms.DataGridViewTextBoxColumn PurRate;
	 private System.Windows.Forms.DataGridViewTextBoxColumn PurCost;
	 private System.Windows.Forms.DataGridViewTextBoxColumn MfgBy;
	 private System.Windows.Forms.Panel panelPrint;
	 private System.Windows.Forms.Button btnClosePnlPrint;
	 private System.Windows.Forms.Label label13;
	 private System.Windows.Forms.ComboBox cbPrintFormat;
	 private System.Windows.Forms.Label label11;
	 private System.Windows.Forms.PrintDialog printDialog1;
	 private System.Drawing.Printing.PrintDocument printDocument1;
	 private string[,] Taxes;
	 private string[,] Excises;
	 private string CashCode;
	 #endregion

	 #region Methods
	 protected override void Dispose( bool disposing )
	 {
	  if (disposing && components != null)
	  {
	   components.Dispose();
	  }
	  base.Dispose(disposing);
	 }

	 #endregion

	}
}
