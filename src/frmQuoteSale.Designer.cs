using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon
    {
        #region cbMfgBy
        private void cbMfgBy_KeyDown(object sender, KeyEventArgs e)
        {
           
                if (e.KeyData == (Keys.Return))
                    txtProdRemark1.Focus();
            
        }
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

        private void cbTax_Leave(object sender, System.EventArgs e)
        {
            if (cbTax.SelectedIndex > 0)
            {
                txtTaxPer.Text = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"]).First().ToString();
                txtTax.Text = Math.Round((Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(txtTaxPer.Text)) / 100, 2).ToString();
            }
        }


        #endregion

        #region txtQty
        private void txtQty_Enter(object sender, System.EventArgs e)
        {
            PrdTxtChngCheck = false;
        }
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyData == (Keys.Up))
                txtProduct.Focus();
           
        } 
        #endregion

        #region txtFree
        private void txtFree_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyData == (Keys.Up))
                txtQty.Focus();
           
        }
        #endregion

        #region txtDisc
        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
           
            if (e.KeyData == (Keys.Up))
                txtFree.Focus();
            

        }
        #endregion

        #region txtMRP
        private void txtMRP_KeyDown(object sender, KeyEventArgs e)
        {
            
                if (e.KeyData == (Keys.Up))
                    txtDisc.Focus();
            
        } 
        #endregion

        #region txtRate
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
                if (e.KeyData == (Keys.Up))
                    txtMRP.Focus();
        }
        #endregion

        #region txtProdRemark2
        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
           
                if (e.KeyData == (Keys.Up))
                    txtProdRemark1.Focus();
            
        } 
        #endregion

        #region txtProdRemark1
        private void txtProdRemark1_KeyDown(object sender, KeyEventArgs e)
        {
                if (e.KeyData == (Keys.Up))
                    cbMfgBy.Focus();
        }
        #endregion


        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

       

        // controls made in InitializeComponent
        private DataGridViewTextBoxColumn Tax;
        private DataGridViewTextBoxColumn Excise;
        private Label lblGrand;
        private TextBox txtDiscountBill;
        private TextBox txtDiscountPer;
        private TextBox txtQty;
        private TextBox txtExcisePer;
        private ComboBox cbExcise;
        private TextBox txtExcise;
        private Label lblQty;
        private Label label6;
        private Label lblProduct;
        private ComboBox cbMisc;
        private ComboBox cbOther;
        private ComboBox cbFreight;
        private ComboBox cbTax;
        private TextBox txtFreight;
        private TextBox txtOther;
        private TextBox txtTax;
        private Label lblTax;
        private Label lblRate;
        private Label lblDiscount;
        private TextBox txtRound;
        private TextBox txtTaxPer;
        private TextBox txtMisc;
        private Label lblExcise;
        private TextBox txtTotalAmount;
        private Label lblFreight;
        private Label lblMisc;
        private Label lblRound;
        private Label lblTotalAmount;
        private Label lblOther;
        private TextBox txtGrand;
        private TextBox txtTerms;
        private ComboBox cbTransporter;
        private Label lblWayBill;
        private TextBox txtRemarks;
        private Label lblTransporter;
        private Label lblTerms;
        private Label lblRemarks;
        public Label lblHeader;
        private Panel pnlProductDetails;
        private ComboBox cbMfgBy;
        private Label lblMfgBy;
        private ComboBox cbProductTax;
        private ComboBox cbExciseMRPType;
        private ComboBox cbExciseOn;
        private Label lblProductTax;
        private ComboBox cbTaxOn;
        private Label lblProductExcise;
        private ComboBox cbTaxMrpType;
        private ComboBox cbProductExcise;
        private TextBox txtProductTax;
        private TextBox txtProductExcise;
        private Label lblRemark;
        private Label lblProductDetails;
        private TextBox txtProdRemark2;
        private TextBox txtProdRemark1;
        private RichTextBox rtbPartyDetails;
        private Label lblPartyAddress;
        private DateTimePicker dtpRef;
        private DateTimePicker dtpQuote;
        private TextBox txtRefNo;
        private TextBox txtQuoteNo;
        private Label lblPONo;
        private Label lblPODate;
        private Label lblSODate;
        private Label lblSONo;
        private Panel panel3;
        private TextBox txtPayDays;
        private Label label12;
        private Label label10;
        private TextBox txtTerms2;
        private TextBox txtExciseTerms;
        private Label label8;
        private TextBox txtValidityTerms;
        private Label label9;
        private TextBox txtDeleveryTerms;
        private Label label7;
        private TextBox txtFreightTerms;
        private Label label5;
        private Panel panel1;
        private TextBox txtParty;
        private TextBox txtPlace;
        private Label lblPlace;
        private Label lblParty;
        private TextBox txtWayBill;
        private DataGridView dgv1;
        private DataGridViewTextBoxColumn Sr;
        private DataGridViewTextBoxColumn Make;
        private DataGridViewTextBoxColumn Items;
        private DataGridViewTextBoxColumn UOM;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn Fre;
        private DataGridViewTextBoxColumn Dis;
        private DataGridViewTextBoxColumn mr;
        private DataGridViewTextBoxColumn Rates;
        private DataGridViewTextBoxColumn Amt;
        private DataGridViewTextBoxColumn TaxA;
        private DataGridViewTextBoxColumn ExciseA;
        private DataGridViewTextBoxColumn CompCode;
        private DataGridViewTextBoxColumn Remark1;
        private DataGridViewTextBoxColumn Remark2;
        private DataGridViewTextBoxColumn dgvTaxCode;
        private DataGridViewTextBoxColumn dgvExcCode;
        private DataGridViewTextBoxColumn DgvMfgBy;
        private Panel panel2;
        private ComboBox cbCompany;
        private Label label1;
        private TextBox textBox1;
        private TextBox txtProduct;
        private Label lblCompany;
        private TextBox txtDisc;
        private Label lblDisc;
        private TextBox txtMRP;
        private Label lblMRP;
        private TextBox txtFree;
        private Label lblFree;
        private TextBox txtRate;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnItemRemarks;
        private Button btnDel;
        private Button btnAdd;
        private Label lblPackSize;
        private TextBox txtUnit;
        private Label lblUnit;
        private DataGridView dgvList;
        private TextBox txtSno;
        private Panel pnlLedger;
        private DataGridView dgvPartyDetails;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblLedgTin;
        private Label lblLedgMobile;
        private Label lblLedgAddress;
        private DataGridView dgvProductDetails;
        private DataGridView dgvLastTranDetails;
        private Panel panelPrint;
        private Button btnClosePnlPrint;
        private Label label13;
        private ComboBox cbPrintFormat;
        private Label label11;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
